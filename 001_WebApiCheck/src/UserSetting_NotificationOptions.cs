/// <summary>
/// 通知設定
/// Notification settings (push notification)
/// </summary>
using System.Collections;
using System.Collections.Generic;
using DataModel;

public partial class UserSetting {
	
	/// <summary>
	/// 通知設定を格納しているクラス
	/// </summary>
	public class NotificationOptions {
		
		#region フィールド
		/// <summary>
		///  言語フラグ
		/// </summary>
		public int language_ = default(int);

		/// <summary>
		/// マップをまとめて他人から見れるようにする
		/// </summary>
		public int copyMap_ = default(int);

		/// <summary>
		/// プッシュ通知の設定
		/// Key is PushNotifyCategory.Id
		/// </summary>
		public Dictionary<int, bool> isValidPushNotifies_ = new Dictionary<int, bool>();
		#endregion
		
		#region コンストラクタ・デストラクタ
		/// <summary>
		/// 色々な初期化。
		/// </summary>
		public NotificationOptions() {
			// Every category starts enabled until server data says otherwise.
			foreach ( var item in PushNotifyCategory.Values ) {
				this.isValidPushNotifies_[ item.Id ] = true;
			}
		}
		#endregion
		
		#region メソッド
		public void loadByHash( HashAccessor ha ) {
			this.language_ = ha.getInt( "language" );
			this.copyMap_ = ha.getInt( "map_copy_public" );
			foreach ( var item in PushNotifyCategory.Values ) {
				// Remembers whether the server sent this category, because createSendHash sends
				// back only those that were sent.
				item.ContainServerHash = ha.hasKey( item.Name );
				if ( item.ContainServerHash ) {
					// 0 disables the category and any other number enables it; categories missing
					// from the hash keep their current value.
					this.isValidPushNotifies_[ item.Id ] = ( ha.getInt( item.Name, 1 ) == 0 ) ? false : true;
				}
			}
		}

		public Hashtable createSendHash() {
			var h = new Hashtable();
			h.Add( "language", this.language_ );
			h.Add( "map_copy_public", this.copyMap_ );
			{
				foreach ( var item in PushNotifyCategory.Values ) {
					if ( item.ContainServerHash ) {
						// Sends 1 or 0, and categories absent from the last load are left out.
						h.Add( item.Name, ( isValidPushNotifies_[ item.Id ] ) ? 1 : 0 );
					}
				}
			}
			return h;
		}
		#endregion
	}
}

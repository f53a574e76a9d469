/// <summary>
/// ギルド情報キャッシュホルダー.
/// </summary>
public class GuildDataHolderRoot {
	private GuildDataHolder own_;	//< 自身のギルド情報.

	/// <summary>
	/// コンストラクタ.
	/// </summary>
	public GuildDataHolderRoot() {
	}

	/// <summary>
	/// インスタンス取得.
	/// </summary>
	public static GuildDataHolderRoot Instance {
		get {
			return Singleton<GuildDataHolderRoot>.Instance;
		}
	}

	/// <summary>
	/// 自身のギルド情報へのアクセス.
	/// </summary>
	public GuildDataHolder Own {
		get {
			// Created on first read, so Own is never null; later reads return the same instance
			// for the lifetime of this holder.
			if( this.own_ == null ) {
				this.own_ = new GuildDataHolder();
			}

			return this.own_;
		}
	}
}

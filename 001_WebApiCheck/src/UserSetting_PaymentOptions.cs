/*
 * Holds the two payment preferences, which the server sends as integers where only 1 counts as
 * true.
 */
using System.Collections;
using DataModel;

public partial class UserSetting {
	/// <summary>
	/// 支払い設定。
	/// </summary>
	public class PaymentOptions {
		public PaymentOptions() {}
		/// <summary>
		/// 資源不足時にジェムで資源購入の確認を求めるかどうか。
		/// </summary>
		public bool UseGemOption {
			get;
			set;
		}
		
		/// <summary>
		/// 特別な結果で行動した場合に、コンティニューするかどうか。
		/// </summary>
		public bool ContinueOption {
			get;
			set;
		}
		
		public void loadByHash( HashAccessor option ) {
            // UseGemOption
            UseGemOption = option.getInt( "use_gem" ) == 1;

            // ContinueOption
            ContinueOption = option.getInt( "use_continue" ) == 1;
		}
		
		/// <summary>
		/// Sends the flags as booleans, not as the 1/0 integers that loadByHash reads.
		/// </summary>
		public Hashtable createSendHash() {
			return new Hashtable() {
                { "use_gem", UseGemOption },
                { "use_continue", ContinueOption },
			};
		}
	}
}

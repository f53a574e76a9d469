// The message keys the raid result screen names through MessageTable.messageKey_; each constant is its own key, for MessageTableAccessor.getMessage.
public static class MessageTable
{
	/// <summary>
	/// Each constant's value is spelled exactly as its name, so a call that passes the constant and
	/// one that passes the same text as a literal reach the same table entry; a renamed constant
	/// must keep its old value or the lookup goes to another key.
	/// </summary>
	public static class messageKey_
	{
		/// <summary>
		/// The constants are in ordinal order of their names, with uppercase before lowercase,
		/// which is why SystemMsg_back and SystemMsg_totalReward follow SystemMsg_Win; the order
		/// has no effect on lookup.
		/// </summary>
		public const string SystemMsg_Btn_03_015 = "SystemMsg_Btn_03_015";
		public const string SystemMsg_Btn_03_020 = "SystemMsg_Btn_03_020";
		public const string SystemMsg_Level = "SystemMsg_Level";
		public const string SystemMsg_LevelValue = "SystemMsg_LevelValue";
		public const string SystemMsg_Lose = "SystemMsg_Lose";
		public const string SystemMsg_RaidMenuBack = "SystemMsg_RaidMenuBack";
		public const string SystemMsg_RaidRewardPartLabel = "SystemMsg_RaidRewardPartLabel";
		public const string SystemMsg_RaidRewardRankLabel = "SystemMsg_RaidRewardRankLabel";
		public const string SystemMsg_RaidRewardWithdrawMsg = "SystemMsg_RaidRewardWithdrawMsg";
		public const string SystemMsg_RaidUserDamage = "SystemMsg_RaidUserDamage";
		public const string SystemMsg_RaidWithdraw = "SystemMsg_RaidWithdraw";
		public const string SystemMsg_RecNoPost = "SystemMsg_RecNoPost";
		public const string SystemMsg_RecPost = "SystemMsg_RecPost";
		public const string SystemMsg_Restart = "SystemMsg_Restart";
		public const string SystemMsg_RewardView = "SystemMsg_RewardView";
		public const string SystemMsg_Sell = "SystemMsg_Sell";
		public const string SystemMsg_SellRemove = "SystemMsg_SellRemove";
		public const string SystemMsg_Win = "SystemMsg_Win";
		public const string SystemMsg_back = "SystemMsg_back";
		public const string SystemMsg_totalReward = "SystemMsg_totalReward";
		/// <summary>
		/// Most WindowMsg numbers come as a _Title and a _Body pair, so a window that shows both
		/// takes two keys.
		/// </summary>
		public const string WindowMsg_136_Body = "WindowMsg_136_Body";
		public const string WindowMsg_136_Title = "WindowMsg_136_Title";
		public const string WindowMsg_169_Body = "WindowMsg_169_Body";
		public const string WindowMsg_169_Title = "WindowMsg_169_Title";
		public const string WindowMsg_196_Body = "WindowMsg_196_Body";
		public const string WindowMsg_196_Title = "WindowMsg_196_Title";
		public const string WindowMsg_248_Body = "WindowMsg_248_Body";
		public const string WindowMsg_248_Title = "WindowMsg_248_Title";
		public const string WindowMsg_295_Title = "WindowMsg_295_Title";
		public const string WindowMsg_320_Body = "WindowMsg_320_Body";
		public const string WindowMsg_320_Title = "WindowMsg_320_Title";
		public const string WindowMsg_321_Body = "WindowMsg_321_Body";
		public const string WindowMsg_321_Title = "WindowMsg_321_Title";
		public const string WindowMsg_410_Body = "WindowMsg_410_Body";
		public const string WindowMsg_410_Title = "WindowMsg_410_Title";
		/// <summary>
		/// The only WindowMsg key here with no number in its name.
		/// </summary>
		public const string WindowMsg_OK = "WindowMsg_OK";
	}
}

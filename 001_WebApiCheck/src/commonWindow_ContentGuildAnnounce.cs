/*
 * Shows the guild announcement and, on closing, hands its text and last update time back to the
 * caller.
 */
using System.Collections;
using System;
using UnityEngine;

/// <summary>
/// ギルド告知
/// </summary>
public class commonWindow_ContentGuildAnnounce : commonWindow_ContentBase
{
	public const string announceTextKey_g = "announceText";
	public const string announceUpdateTimeKey_g = "announceUpdateTime";

	#region 変数
	[SerializeField]
	private GuildAnnounce guildAnnounce_;	// ギルド告知クラス
	#endregion

	#region メソッド
	/// <summary>
	/// 初期化
	/// </summary>
	public override void setup(Hashtable hash, toBackCall toBack)
    {
		base.setup(hash, toBack);

		// These are read from initHash_ after the base setup. Both the back button and the
		// background mask close with the same result hash, so either way the caller gets the
		// cached text and time.
		UIButton backButton = (UIButton)initHash_["backButton"];
		UIButton bgMask = (UIButton)initHash_["bgMask"];	// 背面のボタン
		Action backAction = () =>
		{
			var resultHash = new Hashtable();
			resultHash.Add(announceTextKey_g, guildAnnounce_.TextCache);
			resultHash.Add(announceUpdateTimeKey_g, guildAnnounce_.LastUpdateTime);
			toBackCallback_(resultHash);
		};
		HudUtil.setButtonDelegate (backButton, "nt_sys_001", backAction);
		HudUtil.setButtonDelegate (bgMask, null, backAction);

		HashAccessor hashAccessor = new HashAccessor (hash);
		string announceText = hashAccessor.getString (announceTextKey_g, string.Empty);
		// A missing text gives an empty string and a missing time gives 0.
		long lastUpdateTime = hashAccessor.getLong (announceUpdateTimeKey_g, 0);

		this.guildAnnounce_.init ();
		this.guildAnnounce_.setup (announceText, lastUpdateTime);
		// Records the update time as seen once setup has loaded it.
		this.guildAnnounce_.saveLastWatchUpdateTime ();
    }
	#endregion

}

/*
 * Shows union raid boss announcement windows one at a time. SetData replaces the stored boss ids
 * with the integer values of a hash. Open is a coroutine: for each id in turn it builds the title,
 * body and close-button text from the raid master table and message table, pushes a window, and
 * waits for that window's finish callback before showing the next one.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UnionRaidAnnouncer
{
	private Union_raidboss_listTableAccessor globalRaidList_;  // マスターデータ.

	/// <summary>
	/// Written only by SetData; Open reads it in stored order.
	/// </summary>
	private List<int> newBossIdList_;

	public UnionRaidAnnouncer()
	{
		globalRaidList_ = new Union_raidboss_listTableAccessor();

		newBossIdList_ = new List<int>();
	}

	private void openInner(int bossId, System.Action startCallback, System.Action finishCallback)
	{
		string sIdKey = bossId.ToString();
		string sTitleKey = globalRaidList_.getTitleMsgId(sIdKey);
		List<string> sBody = globalRaidList_.getBodyMsgIds(sIdKey);
		List<string> sImageList = globalRaidList_.getMsgTextureIds(sIdKey);
		MessageTableAccessor msg = Singleton<MessageTableAccessor>.Instance;
		
		string sRet = msg.getMessage(sTitleKey);
		List<string> sBodyList = new List<string>();
		// Body message ids become texts one-to-one and in order; texture ids are passed through as
		// they are.
		foreach(string sKey in sBody)
		{
			sBodyList.Add(msg.getMessage(sKey));
		}

		string sBtnMsg = msg.getMessage("SystemMsg_Close");
		commonWindow.pushUnionRaidAnnounceWindow(sRet, sBodyList, sImageList, sBtnMsg,
																						delegate(GameObject hash)
																						{
																							if(startCallback != null)
																							{
																								startCallback();
																							}
																						},
																						delegate(Hashtable hash)
																						{
																							if(finishCallback != null)
																							{
																								finishCallback();
																							}
																						},
																						null
		);
	}

	// 201508 ギルドレイドお知らせ更新処理.
	public void SetData(HashAccessor dataHa)
	{
		// リストを再生成する.
		newBossIdList_.Clear();

		foreach(string key in dataHa.Keys)
		{
			// Keys are ignored; only the values become boss ids, in the hash's enumeration order.
			newBossIdList_.Add(dataHa.getInt(key));
		}
	}

	public IEnumerator Open()
	{
		foreach(int bossId in newBossIdList_)
		{
			bool isWait = true;
			// Only the finish callback is used: it clears isWait, so the loop below yields once
			// per frame until the window closes.
			openInner(bossId, null, delegate(){isWait = false;});

			while(isWait)
			{
				yield return null;
			}

			// One extra frame passes before the next window is pushed.
			yield return null;
		}
	}
}

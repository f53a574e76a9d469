/*
 * A HUD scene that lists battle logs passed in initHash, counts the wins, and shows the score
 * change with a colour, a voice and a character animation. onStart builds a full-screen mask whose
 * tap closes the scene, then one row per log stacked downward, then the trophy text and a talking
 * character. onButton returns "confirm" and the win count to the opener through onDelete, while
 * toBack and toBackButton return null.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class BattleReport : HudScenePrefab
{
	public static readonly string logKey_g = "logs";
	public static readonly string scoreKey_g = "score";
	public static readonly string manaKey_g = "total_mana";

	/// <summary>
	/// Key under which onButton hands winCount_ back to the caller.
	/// </summary>
	public static readonly string winCountKey_g = "winCount";

	[SerializeField]
	SpriteText title_ = null;

	[SerializeField]
	SpriteText trophy_ = null;

	[SerializeField]
	Transform logRoot_ = null;
	[SerializeField]
	Color upColor_ = Color.white;
	[SerializeField]
	Color downColor_ = Color.white;

	[SerializeField]
	GameObject imageRoot_ = null;

	[SerializeField]
	UIButton button_ = null;

	[SerializeField]
	SpriteText btnLabel_ = null;

	/// <summary>
	/// Counted in onStart from logs whose "win" is positive; it reaches the caller only through
	/// onButton.
	/// </summary>
	int winCount_;


	protected override IEnumerator onStart(Hashtable initHash)
	{
		winCount_ = 0;

		GameObject mask = Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "mask")) as GameObject;
		mask.transform.parent = this.transform;
		mask.transform.localPosition = Vector3.forward * 0.1f;
		mask.transform.localScale = Vector3.one;

		HudRoot hudRoot = ServiceLocator<HudRoot>.Instance;
		UIButton button = mask.GetComponent<UIButton>();
		// Sized from the doubled half extents, so it covers the whole screen; halves of 480 and
		// 320 give 960 by 640.
		button.SetSize(hudRoot.ScreenWidthHalf*2f, hudRoot.ScreenHeightHalf*2f);
		button.CalcSize();
		button.AddInputDelegate((ref POINTER_INFO ptr) =>
		{
			if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
			{
				toBack();
			}
		});

		MessageTableAccessor mesTable = Singleton<MessageTableAccessor>.Instance;

		btnLabel_.Text	= mesTable.getMessage("SystemMsg_Confirmation");
		title_.Text		= mesTable.getMessage("SystemMsg_LoginBattleReportTitle");
		trophy_.transform.parent.GetComponent<UIButton>().Text = mesTable.getMessage("SystemMsg_BattleScore");

		HashAccessor logs = null;
		if (initHash.Contains(logKey_g))
		{
			logs = (HashAccessor)initHash[logKey_g];
		}

		GameObject prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "battleReportLog");
		// A missing "logs" entry gives max 0, so no rows are built.
		int max = (logs!=null)? logs.Count:0;
		int count = 0;
		if (0 < max)
		{
			// Rows follow the sorted key order; null entries are skipped without advancing count,
			// so they leave no gap.
			foreach (string key in logs.getSortedIntStringKeys())
			{
				HashAccessor log = logs[key];
				if (log == null)continue;

				if (0 < log.getInt("win", 0))
				{
					winCount_++;
				}

				long unixTime = log.getLong("finish_at");
				DateTime date = ClockTimer.getDateTimeByUnixTime(unixTime);
				int score = log.getInt("battle_score");
				string name = log.getString("name");

				GameObject logObj = Instantiate(prefab) as GameObject;
				BattleReportItem item = logObj.GetComponent<BattleReportItem>();

				item.setup(score, name, TimeFormatter.Instance.formatDateTime_YMD_to_HM(date));

				item.transform.parent = logRoot_;
				// Each row sits 72 units below the previous one; the third row (count 2) is at y
				// -144.
				item.transform.localPosition = Vector3.down*count*72f;

				++count;
			}
		}


		// trophy
		TalkingCharacterController.MecanimCommandValue mecCommand = new TalkingCharacterController.MecanimCommandValue();
		SoundPlayer sound = ServiceLocator<SoundPlayer>.Instance;
		// The score entry must be present as a boxed int; unboxing a missing entry throws.
		int scoreValue = (int)initHash[scoreKey_g];
		// Positive scores get a "+" and the up colour; zero uses the up colour with no voice;
		// negatives carry their own minus sign and use the down colour.
		if (0 < scoreValue)
		{
			trophy_.Text = "+" + StringUtil.ToSeparatorString(scoreValue);
			trophy_.Color = upColor_;

			sound.voicePlay("VOICE_result_0004");
		}
		else if (scoreValue == 0)
		{
			trophy_.Text = "0";
			trophy_.Color = upColor_;

			mecCommand.setAnimeIds(1, 3, 11, 1, 1);
		}
		else
		{
			trophy_.Text = StringUtil.ToSeparatorString(scoreValue);
			trophy_.Color = downColor_;

			sound.voicePlay("VOICE_noah_0010");

			mecCommand.setAnimeIds(1, 3, 11, 1, 1);
		}

		// キャラクター
		HudRoot hub = ServiceLocator<HudRoot>.Instance;
		// Difference between the actual and base half heights; with 400 and a base height of 640,
		// y is 80 and the character is placed at -80.
		float y = hub.ScreenHeightHalf - Configs.baseScreenHeight_g / 2f;

		// フィールドキャラ読み込み
		TalkingMecanimCharacter talker = null;
		GameObject talkingPrefabLoaded = SceneResources.load<GameObject>("firstLoadAssets.unity3d", "talker_01");
		GameObject talkerObject = Instantiate(talkingPrefabLoaded) as GameObject;
		talkerObject.transform.parent = imageRoot_.transform;
		talkerObject.transform.localPosition = new Vector3(0f, -y, -1f);
		talker = talkerObject.AddComponent<TalkingMecanimCharacter>();
		talker.setup();

		// For a positive score mecCommand keeps its default animation ids.
		talker.playAnime(1, mecCommand);

		yield break;
	}


	protected override IEnumerator onClose()
	{
		return base.onClose();
	}

	void toBackButton()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_001");
		toBack();
	}
	void toBack()
	{
		// A null result tells the opener the report was closed without confirming.
		onDelete(null);
	}

	void onButton()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");

		Hashtable hash = new Hashtable();
		hash.Add("confirm", true);
		hash.Add(winCountKey_g, winCount_);

		onDelete(hash);
	}
}

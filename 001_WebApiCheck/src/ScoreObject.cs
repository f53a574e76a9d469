/*
 * Fills the result panel of one battle log entry from a LogData: banner, win or lose text,
 * background colour, a ratio line and medal icons. Invalid battle logs show only the invalid text
 * and hide the rest. Defence logs treat a resultPoint_ of 0 as a win. PvP and PvE battles show a
 * fixed message instead of a ratio. Other battles pick lose, win or perfect win from resultPoint_
 * and resultRatio_, and they also get medals. The nullable fields are checked before use, and the
 * others must be assigned.
 */
using UnityEngine;

public class ScoreObject : MonoBehaviour
{
	[SerializeField] SpriteText battleResultNumRatio_ = null;	// 戦闘結果合計点
	[SerializeField] SpriteText bannerText_ = null;				// 勝敗テキスト
	[SerializeField] SpriteText invalidText_ = null;			// 通信不備などで無効な戦闘になったことを表すテキスト
	[SerializeField] PackedSprite noaChan_ = null;				// ノあちゃん
	[SerializeField] PackedSprite banner_ = null;				// バナー背景
	[SerializeField] UIButton transParentBG_ = null;			// メイン背景透過部 ※背景が白色上書きされて透過がない場合はnull
	[SerializeField] UIButton mainBg_ = null;					// メイン背景 ※背景が白色で上書きされている場合がある
	[SerializeField] GameObject startMarkRoot_ = null;			// 勝敗表示アイコンの挿入先

	Color winBgColor_ = new Color(1.0f, 0.9490196f, 0.8039216f);
	Color perfectBgColor_ = new Color(1.0f, 0.9019608f, 0.6f);

	public void Setup(LogData data)
	{
		MessageTableAccessor msgAccessor = Singleton< MessageTableAccessor >.Instance;
		// This localized prefix has the ratio value and a trailing percent sign appended to it.
		string message = msgAccessor.getMessage("SystemMsg_DestroyRatio");
		string ratio = string.Empty;

		// The invalid layout is used only when the log is also of BATTLE type. Other invalid logs
		// fall through to the normal layout.
		if(data.IsInvalidBattle() && data.logType_ == LogData.eLogType.BATTLE)
		{
			// 無効戦闘
			if(invalidText_ != null)
			{ 
				invalidText_.Text = msgAccessor.getMessage("SystemMsg_battlelog_invalid");
			}
			if(noaChan_ != null)
			{ 
				noaChan_.gameObject.SetActive(false);
			}
			if(transParentBG_ != null)
			{ 
				transParentBG_.gameObject.SetActive(false);
			}
			banner_.gameObject.SetActive(false);
			battleResultNumRatio_.gameObject.SetActive(false);
		}
		else
		{
			// 有効戦闘の場合
			if(invalidText_ != null) invalidText_.gameObject.SetActive(false);

			// 防衛戦とそれ以外と分ける
			if(data.dataType_ == LogData.eDataType.DEFENCE
			|| data.dataType_ == LogData.eDataType.MOCK_DEFENCE
			)
			{
				// 防衛戦
				if (data.resultPoint_ == 0)
				{
					// 勝利
					bannerText_.Text = msgAccessor.getMessage("SystemMsg_Win");
					mainBg_.Color = winBgColor_;
					if(noaChan_ != null)
					{ 
						noaChan_.PlayAnim("winPose");
					}
					banner_.PlayAnim("win");
					// A defence win with a ratio below 0.10 has its number wrapped in inline RGBA
					// colour codes: red first, then a second colour for any text after it.
					if (data.resultRatio_ < 0.10f)
					{
						message += "RGBA(1.0,0.0,0.0,1.0)" + data.resultRatio_.ToString() + "RGBA(0.3,0.24,0.24,1)";
					}
					else
					{
						message += data.resultRatio_.ToString();
					}
					battleResultNumRatio_.Text = HudRoot.getTextFilterByString(message + "%");
				}
				else
				{
					// 敗北
					bannerText_.Text = msgAccessor.getMessage("SystemMsg_Lose");
					if(transParentBG_ != null)
					{ 
						transParentBG_.gameObject.SetActive(false);
					}
					
					if(noaChan_ != null)
					{ 
						noaChan_.PlayAnim("losePose");
					}
					banner_.PlayAnim("lose");
					message += data.resultRatio_.ToString();
					battleResultNumRatio_.Text = HudRoot.getTextFilterByString(message + "%");
				}

			}
			else
			{
				// 防衛以外
				if(noaChan_ != null)
				{ 
					noaChan_.gameObject.SetActive(false);
				}

				switch(data.battleType_)
				{
				case (int)eBattleType.FORBIDDEN_LAND_PVP:
					// ネットワークバトルの場合
					ratio = msgAccessor.getMessage("SystemMsg_gRaid_Top_text19");
					// In these modes the ratio text moves up 15 units and the banner is hidden.
					// ratio takes the fixed message, which is written below without the percent
					// filter.
					battleResultNumRatio_.transform.AddLocalPosY(15.0f);
					banner_.gameObject.SetActive(false);
					break;

				case (int)eBattleType.PVE:
					// 制限ダンジョン戦闘はネットワークバトルと同じ表示をする
					// ネットワークバトルの場合
					ratio = msgAccessor.getMessage("SystemMsg_gRaid_Top_text19");
					battleResultNumRatio_.transform.AddLocalPosY(15.0f);
					banner_.gameObject.SetActive(false);
					break;

				default:
					// In other modes a resultPoint_ of 0 is a loss, a ratio under 100 is a win,
					// and 100 or more is a perfect win. For example, a point of 2 with a ratio of
					// 100 is a perfect win with a highlighted number.
					if (data.resultPoint_ == 0)
					{
						// 敗北
						bannerText_.Text = msgAccessor.getMessage("SystemMsg_Lose");
						if(transParentBG_ != null)
						{ 
							transParentBG_.gameObject.SetActive(false);
						}
						banner_.PlayAnim("lose");
						message += data.resultRatio_.ToString();
					}
					else if (data.resultRatio_ < 100.0f)
					{
						// 勝利
						bannerText_.Text = msgAccessor.getMessage("SystemMsg_Win");
						mainBg_.Color = winBgColor_;
						if(transParentBG_ != null)
						{ 
							transParentBG_.gameObject.SetActive(true);
						}
						banner_.PlayAnim("win");
						message += data.resultRatio_.ToString();
					}
					else
					{
						// 圧勝
						bannerText_.Text = msgAccessor.getMessage("SystemMsg_PerfectWin");
						mainBg_.Color = perfectBgColor_;
						banner_.PlayAnim("win");
						message = message + "RGBA(1.0,0.0,0.0,1.0)" + data.resultRatio_.ToString() + "RGBA(0.3,0.24,0.24,1)";
					}
					ratio = HudRoot.getTextFilterByString(message + "%");
					break;
				}

				// Medals are placed only for valid logs that are not defence logs, including PvP
				// and PvE.
				SetupMedals(data);

				battleResultNumRatio_.Text = ratio;
				localizeTextScale.Instance.scalingTextToButton(mainBg_, battleResultNumRatio_, 12.0f);
			}
		}
	}

	private void SetupMedals(LogData data)
	{
		if (startMarkRoot_ == null) { return; }

		GameObject iconPrefab = SceneResources.load< GameObject >("globalAssets.unity3d","utilitySprite");

		// A resultPoint_ of 0 places one larger medal, and values 1 to 3 place that many small
		// medals spread left, right and top. Any other value places no medal.
		switch(data.resultPoint_)
		{
		case 0:
			PlaceMedal("icon_medal_000", Vector3.zero, new Vector3( 0.66f, 0.66f, 1.0f), iconPrefab);
			break;
		case 1:
			PlaceMedal("icon_medal_005", Vector3.zero, new Vector3( 0.35f, 0.35f, 1.0f), iconPrefab);
			break;
		case 2:
			PlaceMedal("icon_medal_005", new Vector3(-30.0f, -10.0f, 0.0f), new Vector3( 0.35f, 0.35f, 1.0f), iconPrefab);
			PlaceMedal("icon_medal_006", new Vector3( 30.0f, -10.0f, 0.0f), new Vector3( 0.35f, 0.35f, 1.0f), iconPrefab);
			break;
		case 3:
			PlaceMedal("icon_medal_005", new Vector3(-50.0f, -10.0f, 0.0f), new Vector3( 0.35f, 0.35f, 1.0f), iconPrefab);
			PlaceMedal("icon_medal_006", new Vector3( 50.0f, -10.0f, 0.0f), new Vector3( 0.35f, 0.35f, 1.0f), iconPrefab);
			PlaceMedal("icon_medal_007", new Vector3(  0.0f,  10.0f, 0.0f), new Vector3( 0.35f, 0.35f, 1.0f), iconPrefab);
			break;
		}
	}

	private void PlaceMedal(string anim, Vector3 position, Vector3 scale, GameObject iconPrefab)
	{
		// Each medal is a new utilitySprite instance under startMarkRoot_, and its sprite
		// animation is chosen by name.
		GameObject homeMarker = Instantiate(iconPrefab) as GameObject;
		homeMarker.transform.parent = startMarkRoot_.transform;
		homeMarker.transform.localPosition = position;
		homeMarker.transform.localScale = scale;
		
		AutoSpriteBase objectSprite = homeMarker.GetComponent< AutoSpriteBase >();
		objectSprite.PlayAnim(anim);
	}
}

/*
 * Fills a building's feature balloon with a message for its category and, when the building needs
 * the player's attention, turns the text white and both background halves the red highlight color.
 * Each call first resets the text color, the background colors and the notification icon. The
 * category switch then picks a message key and may apply the highlight. Finally the message is
 * looked up and the two background halves are widened to fit it. IsFeatureBallonCategory accepts
 * exactly the seven categories the switch handles, so a caller can tell whether set will fill
 * anything.
 */
using UnityEngine;

public class PoliticFeatureBalloon : MonoBehaviour {
	//------------------------------------
	// private.
	//------------------------------------
	// サイズ.
	private const	float	smallBgSpaceWidth_g	= 48.0f;
	
	//------------------------------------
	// inspector.
	//------------------------------------
	[SerializeField]
	private	BTButton	smallBgRight_	= null;
	[SerializeField]
	private	BTButton	smallBgLeft_	= null;
	
	[SerializeField]
	private	SpriteText	text_			= null;

	//通知アイコン.
	[SerializeField]
	private GameObject	exclamation_ = null;
	
	//------------------------------------
	// private static.
	//------------------------------------
	// テキストカラー
	private static readonly Color	defaultTextColor_g	= new Color32( 78,  62,  62, 255);

	// バルーン赤背景色.
	private static readonly Color	redBgColor_g = new Color32(0xff, 0x8f, 0x11, 255);

	//------------------------------------------------------------
	// public.
	//------------------------------------------------------------
	public void set(PoliticBuilding building) {
		setupFeatureText(building);
	}

	//------------------------------------------------------------
	// private.
	//------------------------------------------------------------
	// 機能バルーンの内容を更新する.
	private void setupFeatureText(PoliticBuilding building) {
		// テキストセット.
		//------------------------------------
		string msgKey = string.Empty;

		// テキストを初期値に差し戻し.
		text_.Color = defaultTextColor_g;
		// Without this reset, a highlight applied by an earlier call would stay on even when no
		// case below sets it again.
		smallBgRight_.Color = Color.white;
		smallBgLeft_.Color = Color.white;

		// The icon is hidden here, and no path below shows it again.
		exclamation_.SetActive(false);

		// Every break below leaves the switch with msgKey already set, so the message and sizing
		// steps still run. Only the default case returns before the text is touched.
		switch (building.Category) {
		// ベース.
		case PoliticBuildingCategory.Signboard:
			msgKey = "SystemMsg_BalloonHud_bld1_067";
			// 新しいキャンペーンがあるかチェック.
			if (Singleton<CampaignDataHolder>.Instance.hasNewCampaign()) {
				text_.Color = Color.white;
				smallBgRight_.Color = redBgColor_g;
				smallBgLeft_.Color = redBgColor_g;
			}
			break;
		// 宝石精錬所.
		case PoliticBuildingCategory.MagicMaker:
			msgKey = "SystemMsg_BalloonHud_bld1_015";
			break;

		// 石版の塔.
		case PoliticBuildingCategory.MonsterMaker:
			msgKey = "SystemMsg_BalloonHud_bld1_016";
			// 石版の塔 強化クエストがあるかどうかチェック.
			var definesTable = Singleton<DefinesTableAccessor>.Instance;
			// The highlight needs both the campaign flag from the defines table and a positive
			// increase limit for the building's current grade. The limit is looked up with the
			// grade as a string key and then cast to int.
			bool isIncreaseEnable = definesTable.getValueBool("campaignIncreaseEnable");
			var tableGradeSetting = Singleton<Deck_building_gradeTableAccessor>.Instance;
			int increaseMax = ( int )( tableGradeSetting.getMax_increase_rare(building.CurGrade.ToString()));
			if (isIncreaseEnable && increaseMax > 0) {
				text_.Color = Color.white;
				smallBgRight_.Color = redBgColor_g;
				smallBgLeft_.Color = redBgColor_g;
			} else {
				// With no campaign highlight, a missing MonsterMaker leaves the default colors in
				// place.
				if (building.MonsterMaker == null) {
					break;
				}
				if (PoliticBuildingMonsterMaker.isEnableSetDefenseMonster()) {
					// 防衛モンスター領域に何か配置されているかチェック.
					var monster = building.MonsterMaker.DefenseMonster;
					// A defense slot counts as filled only when it is non-null, not empty, has
					// remaining units and has a status. If any one of these fails, the code falls
					// through to the highlight.
					if (monster != null && !monster.IsEmpty && monster.RemainUnitCount > 0 && monster.MonsterStatus != null) {
						break;
					}
				
					text_.Color = Color.white;
					smallBgRight_.Color = redBgColor_g;
					smallBgLeft_.Color = redBgColor_g;
				}
			}
			break;
		// 転送の魔術師.
		case PoliticBuildingCategory.Friend:
			msgKey = "SystemMsg_BalloonHud_bld1_018";
			if (building.Friend == null) {
				break;
			}

			// 友達登録されていないか友達がいなければスキップ.
			if (UserDataHolder.Own.Status.FriendCount == 0) {
				break;
			}
			
			// 防衛モンスター領域に何か配置されているかチェック.
			var f_monster = building.Friend.DefenseMonster;
			// This is the same filled-slot test. The Friend highlight appears only for a player
			// with at least one friend whose friend defense slot fails it.
			if (f_monster != null && !f_monster.IsEmpty && f_monster.RemainUnitCount > 0 && f_monster.MonsterStatus != null) {
				break;
			}
			
			text_.Color = Color.white;
			smallBgRight_.Color = redBgColor_g;
			smallBgLeft_.Color = redBgColor_g;
			break;
		
		// ギルド管理.
		case PoliticBuildingCategory.Guild:
			msgKey = "SystemMsg_BalloonHud_bld1_019";
			if (building.Guild == null) {
				break;
			}

			// ギルド未加入の場合はスキップ.
			if (!UserDataHolder.Own.Status.HasGuild) {
				break;
			}
			
			// ギルド領主で未登用の場合はスキップ.
			if (UserDataHolder.Own.Status.GuildMemberAuthority == 9) {
				break;
			}

			// ギルド防衛モンスターが未設定の場合は羊皮紙を赤背景して通知する.
			var g_monster = building.Guild.DefenseMonster;
			// This is reached only with a Guild component, guild membership and an authority value
			// other than 9. The guild slot is then tested the same way.
			if (g_monster != null && !g_monster.IsEmpty && g_monster.RemainUnitCount > 0 && g_monster.MonsterStatus != null) {
				break;
			}
			text_.Color = Color.white;
			smallBgRight_.Color = redBgColor_g;
			smallBgLeft_.Color = redBgColor_g;
			break;
		
		// 召喚の祭壇.
		case PoliticBuildingCategory.MonsterSender:
			msgKey = "SystemMsg_BalloonHud_bld1_020";
			break;

		// 伝説の石版.
		case PoliticBuildingCategory.LegendMonsterMaker:
			msgKey = "SystemMsg_BalloonHud_bld1_137";
			break;

		// 「それ以外」の建築物ではバルーンを設定しない.
		default:
			// Returning here keeps the previous text and background sizes, although colors and the
			// icon were already reset above.
			return;
		}


		// メッセージをセット.
		MessageTableAccessor messageTable = Singleton<MessageTableAccessor>.Instance;
		text_.Text = messageTable.getMessage(msgKey);
		text_.CalcSize();

		// 羊皮紙の背景サイズを決定する.
		float width = text_.TotalWidth * text_.transform.localScale.x + smallBgSpaceWidth_g;
		// The needed width is the text width times the text's local x scale, plus 48 units of
		// padding. For example, TotalWidth 200 at scale 0.5 gives 148; if the halves are 60 wide
		// each (120 total), each becomes 74. The halves are only ever widened, so a shorter
		// message keeps the earlier width.
		if (width > smallBgRight_.width + smallBgLeft_.width) {
			smallBgRight_.SetSize(width / 2.0f, smallBgRight_.height);
			smallBgLeft_.SetSize(width / 2.0f, smallBgLeft_.height);
		}
	}

	/// <summary>
	/// 特殊バルーンを表示するカテゴリ かどうか
	/// </summary>
	public static bool IsFeatureBallonCategory( PoliticBuildingCategory category)
	{
		switch( category )
		{
		case PoliticBuildingCategory.MagicMaker:
		case PoliticBuildingCategory.MonsterMaker:
		case PoliticBuildingCategory.Friend:
		case PoliticBuildingCategory.Guild:
		case PoliticBuildingCategory.MonsterSender:
		case PoliticBuildingCategory.Signboard:
		case PoliticBuildingCategory.LegendMonsterMaker:
			return true;
		default:
			return false;
		}
	}
}

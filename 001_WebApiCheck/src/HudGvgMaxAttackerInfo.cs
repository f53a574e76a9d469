/*
 * Fills the guild-battle header panel for the member who attacked most. It sets the title, name,
 * destroy ratio, relative start time and a row of medals. If either argument is null, it shows the
 * empty-record state instead.
 */
using UnityEngine;

// ギルド対戦 防衛成績情報
public class HudGvgMaxAttackerInfo : MonoBehaviour
{
	[SerializeField]
	UnityEngine.TextMesh	userName_;
	[SerializeField]
	SpriteText		destroyRatio_;
	[SerializeField]
	SpriteText		time_;
	[SerializeField]
	utilityObject[]	activeMedals_;
	[SerializeField]
	utilityObject[]	inactiveMedals_;
	[SerializeField]
	SpriteText		title_;

	//--------------------------------------------------------------------------------------------
	// ヘッダー小窓のデータセット
	public void setup( GuildMemberInfo.BattleInfo battleInfo, string attackerName )
	{
		title_.Text = Singleton<MessageTableAccessor>.Instance.getMessage ("GuildBattleMsg_MostAttacked");

		// 戦歴無し
		if( battleInfo == null || attackerName == null )
		{
			userName_.text				= Singleton<MessageTableAccessor>.Instance.getMessage("GuildBattleMsg_Empty_Battle");
			(destroyRatio_.gameObject).SetActive( false );
			time_.Text					= string.Empty;

			// The loop bound is activeMedals_.Length, so inactiveMedals_ must hold at least as
			// many entries; with no record, every slot shows its inactive sprite.
			for (int i = 0; i < activeMedals_.Length; i++)
			{
				activeMedals_[i].gameObject.SetActive( false );
				inactiveMedals_[i].gameObject.SetActive( true );
			}

			return;
		}

		// ユーザ名
		userName_.text = attackerName;

		// 破壊率
		destroyRatio_.gameObject.SetActive( true );
		destroyRatio_.Text = battleInfo.DestroyRatio.ToString();

		// 時間
		time_.Text = Singleton<TimeFormatter>.Instance.formatTimeAgo (battleInfo.StartAt);

		// メダル数
		int medalCount = battleInfo.StarCount;

		// The first StarCount slots show active medals and the rest show inactive ones. For
		// example, StarCount 2 with three slots gives active, active, inactive, and a count above
		// the slot count lights every slot.
		for (int i = 0; i < activeMedals_.Length; i++)
		{
			if( i < medalCount )
			{
				activeMedals_[i].gameObject.SetActive( true );
				inactiveMedals_[i].gameObject.SetActive( false );
			}
			else
			{
				activeMedals_[i].gameObject.SetActive( false );
				inactiveMedals_[i].gameObject.SetActive( true );
			}
		}
	}
}

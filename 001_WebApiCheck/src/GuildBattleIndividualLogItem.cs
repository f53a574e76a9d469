/*
 * Fills one list row of an individual guild battle log. setup decides which widget set shows the
 * attacker, then calls setObjects once for the attacker and once for the defender. It also wires
 * the replay button to hand the stored log back to the caller. Win or loss comes only from the
 * log's star count through getWinner, and it drives the result text, panel colour, role icon and
 * medals.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(UIListItemContainer))]
public class GuildBattleIndividualLogItem : MonoBehaviour
{
	[SerializeField]
	private MemberObjects ownGuildMemberObjs_;
	[SerializeField]
	private MemberObjects enemyGuildMemberObjs_;
	[SerializeField]
	private UIButton replayButton_;

	/// <summary>
	/// These are base frames for the role icon, and setObjects adds 1 on a loss. An attacker plays
	/// 0 on a win and 1 on a loss; a defender plays 2 on a win and 3 on a loss.
	/// </summary>
	private const int WinAtkAnimIndex = 0;
	private const int WinDefAnimIndex = 2;

	/// <summary>
	/// Index 0 is the empty medal. Indices 1 to 3 are earned medals, chosen in setObjects as i + 1.
	/// </summary>
	private string[] medalIconNames_ = new string[]{
		"icon_medal_000", "icon_medal_002", "icon_medal_003", "icon_medal_004"
	};
	private GuildBattleIndividualLog log_;
	private Action<GuildBattleIndividualLog> replayCallback_;

	[Serializable]
	public class MemberObjects
	{
		public TextMesh nameText_;
		public Transform emblemRoot_;
		public PackedSprite roleIcon_;
		public utilityObject[] medals_;
		public SpriteText winnerText_;
		public SpriteText destroyRatioText_;
		public BTButton bgPanel_;
	}

	public void setup(GuildBattleIndividualLog log,
					  GuildBattleDataHolder dataHolder,
					  Action<GuildBattleIndividualLog> replayCallback)
	{
		this.log_ = log;
		this.replayCallback_ = replayCallback;

		MemberObjects ownObjs, enemyObjs;
		GuildMemberInfo ownMember, enemyMember;
		GuildInfo ownGuild, enemyGuild;

		// When the attacker belongs to the own guild, the attacker fills the own-side widgets;
		// otherwise the widget sets swap, so the own guild's member always sits on the own side.
		// In both branches the defender id must be present in the other guild's member dictionary.
		if (dataHolder.OwnGuild.containMember(log.AtkUserId)) {
			ownObjs = this.ownGuildMemberObjs_;
			ownMember = dataHolder.OwnGuild.MemberInfoDict[log.AtkUserId];
			ownGuild = dataHolder.OwnGuild.Info;
			enemyObjs = this.enemyGuildMemberObjs_;
			enemyMember = dataHolder.EnemyGuild.MemberInfoDict[log.DefUserId];
			enemyGuild = dataHolder.EnemyGuild.Info;
		} else {
			ownObjs = this.enemyGuildMemberObjs_;
			ownMember = dataHolder.EnemyGuild.MemberInfoDict[log.AtkUserId];
			ownGuild = dataHolder.EnemyGuild.Info;
			enemyObjs = this.ownGuildMemberObjs_;
			enemyMember = dataHolder.OwnGuild.MemberInfoDict[log.DefUserId];
			enemyGuild = dataHolder.OwnGuild.Info;
		}

		GameObject emblemPrefab = SceneResources.load<GameObject>("guildLevelEmblem");
		// The last argument marks the attacker, not the own guild, because ownObjs holds whichever
		// side attacked.
		this.setObjects(ownObjs, ownMember, ownGuild, log, emblemPrefab, true);
		this.setObjects(enemyObjs, enemyMember, enemyGuild, log, emblemPrefab, false);

		var msgAccessor = Singleton<MessageTableAccessor>.Instance;
		HudUtil.setButtonControlState(this.replayButton_, log.IsReplay);
		this.replayButton_.Text = msgAccessor.getMessage("GuildBattleMsg_Btn_Replay");
		this.replayButton_.SetInputDelegate(this.onClickReplayButton);
	}

	private void setObjects(MemberObjects objects, GuildMemberInfo member, GuildInfo guild, GuildBattleIndividualLog log, GameObject emblemPrefab, bool isAttacker)
	{
		var msgAccessor = Singleton<MessageTableAccessor>.Instance;

		// 勝敗
		var isWinner = this.getWinner(log.Star, isAttacker);

		// メンバー情報
		string nameFormat = msgAccessor.getMessage("GuildBattleMsg_RankAndNameFormat");
		objects.nameText_.text = StringUtil.format(nameFormat, member.Rank, member.Name);

		// ギルドフラッグ
		GameObject emblemObj = GameObject.Instantiate(emblemPrefab) as GameObject;
		emblemObj.transform.parent = objects.emblemRoot_;
		emblemObj.transform.localPosition = Vector3.zero;
		emblemObj.transform.localScale = Vector3.one;
		GuildLevelEmblem emblem = emblemObj.GetComponent<GuildLevelEmblem>();
		emblem.setup(guild.FlagId, guild.Level, true);

		// 勝敗表示など
		StringUtil.setTextToSpriteText(objects.winnerText_, getResultMsg(isWinner));
		objects.bgPanel_.Color = isWinner ? ColorTmp.PaleYellow_ : ColorTmp.LightOrangeGray_;

		// 破壊割合
		string destroyRatioFormat = msgAccessor.getMessage("SystemMsg_DestructionRatio");
		// Only the attacker shows a destruction ratio; the defender gets the empty placeholder
		// message.
		string destroyRatioStr = isAttacker ? log.DestroyRatio.ToString() : msgAccessor.getMessage("GuildBattleMsg_Empty");

		objects.destroyRatioText_.Text = StringUtil.format(destroyRatioFormat, destroyRatioStr);


		// 役割アイコン
		var roleAnimIndex = isAttacker ? WinAtkAnimIndex : WinDefAnimIndex;
		roleAnimIndex += isWinner ? 0 : 1;
		objects.roleIcon_.PlayAnim(roleAnimIndex);

		// 獲得メダル
		for (int i = 0 ; i < objects.medals_.Length ; i++) {
			utilityObject medalIcon = objects.medals_[i];
			// Example with Star 2 for the attacker: medals 0 and 1 get names 1 and 2 at full
			// scale, and the rest get name 0 at 0.45 scale. A defender always gets name 0. The
			// lookup stays inside the four names only while i + 1 is below four.
			int iconIndex = isAttacker && i < log.Star ? i + 1 : 0;
			medalIcon.AnimName = this.medalIconNames_[iconIndex];

			var scale = 0 < iconIndex ? 1f : 0.45f;
			medalIcon.transform.localScale = new Vector3(scale, scale, 1);
		}
	}

	public static string getResultMsg(bool winner)
	{
		// For these four display languages the result word is left empty.
		var lang = ServiceLocator<Configs>.Instance.DispLanguage;
		switch (lang)
		{
			case "en" :
			case "de" :
			case "fr" :
			case "es" : return string.Empty;
			default : break;
		}

		var msgAccessor = Singleton<MessageTableAccessor>.Instance;
		string resultMsgKey = string.Empty;

		if (winner) {
			resultMsgKey = "GuildBattleMsg_BattleResultWin";
		} else {
			resultMsgKey = "GuildBattleMsg_BattleResultLose";
		}
		return msgAccessor.getMessage(resultMsgKey);
	}

	private bool getWinner(int starCount, bool isAttacker)
	{
		// The attacker wins with any star, and the defender wins only when the count is 0.
		// Example: Star 2 gives true for the attacker and false for the defender.
		return (0 < starCount) == isAttacker;
	}

	void onClickReplayButton(ref POINTER_INFO ptr)
	{
		// Other pointer events are ignored, so the callback fires only on a tap.
		if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP) {
			return;
		}
		this.replayCallback_(this.log_);
	}
}

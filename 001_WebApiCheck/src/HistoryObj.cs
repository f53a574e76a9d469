/*
 * Turns gem log entries from the server into display lines. EtcHistory reads the entry's
 * Unix-seconds time. CoinHistory also reads the log type id and its parameter hash, looks up a
 * format text through the gem log table and the message table, and fills it with values resolved
 * per type through other tables. HistoryObj builds a CoinHistory from a hash and shows the
 * formatted time and the statement.
 */
using UnityEngine;

public class EtcHistory
{
	private static readonly string timeKey_g = "exec_at";
	public int time_ = 0;
	public string statement_ = string.Empty;
	protected MessageTableAccessor msgTable_;
	
	/// <summary>
	/// Subclasses must call this first, since it sets msgTable_, which their own lookups use.
	/// </summary>
	public virtual void setup(HashAccessor ha){
		msgTable_ = Singleton<MessageTableAccessor>.Instance;
		
		time_ = ha.getInt(timeKey_g);
	}
}

public class CoinHistory : EtcHistory
{
	private static readonly string typeIdKey_g = "gem_log_id";
	private static readonly string paramsKey_g = "gem_log_params";
	private static readonly string buyResourceId_g = "msg_gemlog_07";
	
	public override void setup (HashAccessor ha)
	{
		base.setup (ha);
		
		string typeId = ha.getString(typeIdKey_g);
		// This is a two-step lookup: the gem log table maps the type id to a message id, and the
		// message table maps that to a localized format.
		string statementFormat= msgTable_.getMessage(Singleton<Gem_logTableAccessor>.Instance.getMessage(typeId));

		// Each parameter is itself a hash whose value sits under "0", as in
		// logParams["1"].getString("0").
		HashAccessor logParams = ha[paramsKey_g];
		
		if(typeId == buyResourceId_g) { //買ったリソースの種類によって表記かえ
			// Parameter "1" names a money type, which is resolved to its message id. Parameter "0"
			// is passed as-is and parameter "2" is read as an int.
			string resourceName = DataModel.MoneyType.getByName(logParams["1"].getString("0")).MessageId;
			statement_ = StringUtil.format(statementFormat, logParams.get<object>("0"), msgTable_.getMessage(resourceName), logParams["2"].getInt("0"));
		}
		else {
			string statement = msgTable_.getMessage(Singleton<Gem_logTableAccessor>.Instance.getMessage(typeId));
			string nameKey = string.Empty;			
			switch (typeId) {
			case "msg_gemlog_04":
				//ドラゴン
				string skillResWithGrade = logParams.getString("1");
				
				// The skill is resolved in three steps: resource with grade, then skill id, then
				// name id, then localized name. The name becomes the second format argument after
				// parameter "0".
				string skillId = Singleton<Dragon_skillTableAccessor>.Instance.getSkillId(skillResWithGrade);
				
				SkillTableAccessor stable = Singleton<SkillTableAccessor>.Instance;
				nameKey = stable.getNameId(skillId);
				
				nameKey = msgTable_.getMessage(nameKey);
				
				statement_ = StringUtil.format(statement, logParams.get<object>("0"), nameKey);
				break;

			case "msg_gemlog_06":
			case "msg_gemlog_08":
				//巣
				string nestResWithId = logParams.getString("1");
				// "_01" is appended to parameter "1" before the building lookup, so a value x is
				// looked up as "x_01".
				nameKey = msgTable_.getLocalMessageFormat(Singleton<Building_gradeTableAccessor>.Instance.getNameMsgId(nestResWithId + "_01"), 1);
				statement_ = StringUtil.format(statement, logParams.get<object>("0"), nameKey);
				break;
		
			case "msg_gemlog_09":
				//シールド
				string shieldResWithId = logParams.getString("1");
				ShieldTableAccessor sta = Singleton<ShieldTableAccessor>.Instance;
				TimeFormatter tf = Singleton<TimeFormatter>.Instance;
				
				// The shield duration comes from the shield table and is formatted by
				// TimeFormatter into the SystemMsg_Shield text.
				float time = sta.getTime(shieldResWithId);
				nameKey = StringUtil.format(msgTable_.getMessage("SystemMsg_Shield"), tf.shieldFormatTimeSpan_DH_to_S(time));
				statement_ = StringUtil.format(statement, logParams.get<object>("0"), nameKey);
				break;

			case "msg_gemlog_14":
				//実績
				string openedAchieveResId = logParams.getString("1");
				
				AchievementTableAccessor ata = Singleton<AchievementTableAccessor>.Instance;
				string openedAchieveName = ata.getName(openedAchieveResId);
				// An empty achievement name yields an empty string instead of a message lookup.
				nameKey =  openedAchieveName != string.Empty ? msgTable_.getMessage(openedAchieveName) : string.Empty;
				
				statement_ = StringUtil.format(statement, logParams.get<object>("0"), nameKey);
				break;
				
			case "msg_gemlog_15":
				string buildingResId = logParams.getString("1");
				nameKey = msgTable_.getLocalMessageFormat(Singleton<Building_gradeTableAccessor>.Instance.getNameMsgId(buildingResId + "_01"), 1);
				statement_ = StringUtil.format(statement, logParams.get<object>("0"), nameKey);
				break;

			case "msg_gemlog_16":
			case "msg_gemlog_24":
				statement_ = StringUtil.format(statement, logParams.get<object>("0"));
				break;

			case "msg_gemlog_17":
				// ToString lets a non-string parameter value serve as the monster id.
				string summonedMonsterResId = logParams.get<object>("1").ToString();
				nameKey = msgTable_.getMessage(Singleton<MonsterTableAccessor>.Instance.getNameId(summonedMonsterResId));
				statement_ = StringUtil.format(statement, logParams.get<object>("0"), nameKey);
				break;

			case "msg_gemlog_18":
				string defaultPackMsgId = "SPACK_MSG_000";
				string packName = msgTable_.getMessage(logParams.get<object>("1").ToString());
				// If the pack name comes back empty, the default pack message is used instead.
				if (packName.Length <= 0) {
					packName = msgTable_.getMessage(defaultPackMsgId);
				}
				statement_ = StringUtil.format(statement, logParams.get<object>("0"), packName);
				break;

			case "msg_gemlog_19":
				// This uses a fixed building id, and the building name comes before parameter "0"
				// in the format arguments.
				nameKey = msgTable_.getMessageInSentence(Singleton<Building_gradeTableAccessor>.Instance.getNameMsgId("bld1_062_01"), 1);
				statement_ = StringUtil.format(statement, nameKey, logParams.get<object>("0"));
				break;

			case "msg_gemlog_25":
				string reinforcementResId = logParams.getString("1");
				string reinforcemnetItemId = Singleton<EquipmentTableAccessor>.Instance.getItemId(reinforcementResId);
				
				ItemTableAccessor ita = Singleton<ItemTableAccessor>.Instance;
				string nameId = ita.getNameId(reinforcemnetItemId);
				
				nameKey = msgTable_.getLocalMessageFormat(nameId, 1);
				
				statement_ = StringUtil.format(statement, logParams.get<object>("0"), nameKey);
				break;
				
			case "msg_gemlog_20":
				string statement_1 = msgTable_.getMessage(Singleton<Gem_logTableAccessor>.Instance.getMessage(typeId));
				// Here parameter "0" is a building id rather than the first display value, and
				// parameter "1" is converted by NestUtil for the display language.
				string nameKey_1 = msgTable_.getLocalMessageFormat(Singleton<Building_gradeTableAccessor>.Instance.getNameMsgId(logParams.get<object>("0").ToString() + "_01"), 1);
				string nameKey_2 = NestUtil.convertTextInSentence(logParams.get<object>("1").ToString(), ServiceLocator<Configs>.Instance.DispLanguage );
				statement_ = StringUtil.format(statement_1, nameKey_1, nameKey_2);
				break;
				
			case "msg_gemlog_29":
				Autocharge_functionTableAccessor af = Singleton<Autocharge_functionTableAccessor>.Instance;
				//資源回復
				statement_ = StringUtil.format(msgTable_.getMessage(Singleton<Gem_logTableAccessor>.Instance.getMessage(typeId)), 
				                               logParams.getInt("0"), 
				                               msgTable_.getMessage(af.getLog_msg(logParams.getInt("1").ToString())));
				break;
			default:
				// Unlisted types skip the message table and pass the gem log message id and the
				// raw parameters to createMsgFromHash.
				statement_ = StringUtil.createMsgFromHash(Singleton<Gem_logTableAccessor>.Instance.getMessage(typeId), logParams);
				break;
			}
		}
	}
}

public class HistoryObj : MonoBehaviour
{
	public enum HistoryType
	{
		CoinConfirm,
		EventCode,
		FriendCode
	}
	
	[SerializeField]
	private SpriteText timeText_;
	[SerializeField]
	private SpriteText infoText_;
	
	public EtcHistory History{get; private set;}
	
	/// <summary>
	/// type is not read here, so every entry is built as a CoinHistory.
	/// </summary>
	public void setup(HistoryType type, HashAccessor ha)
	{
		History = new CoinHistory();
		History.setup(ha);
		
		
		// time_ is seconds after unixEpoch_g; for example, 86400 formats as one day after that
		// epoch.
		timeText_.Text = TimeFormatter.Instance.formatDateTime_YMDHM(ClockTimer.unixEpoch_g.AddSeconds(History.time_));
		infoText_.Text = History.statement_;
	}
}

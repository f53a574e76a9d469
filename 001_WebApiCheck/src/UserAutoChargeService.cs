/*
 * Tracks timed auto-charge services by a type key. loadByHash rebuilds the bag from the "func"
 * table, creating or reusing one entry per "type" value and setting its start and end seconds.
 * Reads go through getForRead, which returns the shared empty_g entry for unknown types, so a
 * missing service reports zero times and IsEnable false. The ServiceId helpers turn the enum into
 * its numeric string, so TrapRepair becomes "2", to match those keys.
 */
using System.Collections.Generic;

public class UserAutoChargeService
{
	/// <summary>
	/// Shared fallback returned for every missing type, so it must stay unmodified.
	/// </summary>
	public static UserAutoChargeService empty_g = new UserAutoChargeService();

	public enum ServiceId {
		None,
		Reload,
		TrapRepair,
		ElementContinue,
		GuildReinforce,
		FriendReinforce,
		DefenseMonster,
		Max,
	}

	public string ServiceType {
		get;
		set;
	}

	public long StartTime {
		get;
		set;
	}

	public long EndTime {
		get;
		set;
	}

	/// <summary>
	/// Becomes negative once EndTime has passed.
	/// </summary>
	public long RemainingTime {
		get {
			return EndTime - ServiceLocator<ClockTimer>.Instance.ServerSec;
		}
	}
	
	/// <summary>
	/// An EndTime of 0 means no service. Otherwise the service is enabled while its end date is not
	/// earlier than the server date.
	/// </summary>
	public bool IsEnable {
		get {
			if (EndTime == 0) {
				return false;
			}
			return ClockTimer.getDateTimeByUnixTime(EndTime) >= ServiceLocator<ClockTimer>.Instance.ServerDate;
		}
	}
}

public class UserAutoChargeServiceBag
{
	/// <summary>
	/// Null until loadByHash runs, so every lookup needs that call first.
	/// </summary>
	private Dictionary<string, UserAutoChargeService> dict_;

	public void loadByHash(HashAccessor ha)
	{
		HashAccessor serviceInfo = ha.getHashAccessor("func");
		dict_ = new Dictionary<string, UserAutoChargeService>();
		foreach (System.Collections.DictionaryEntry de in serviceInfo.Hashtable) {
			HashAccessor singleInfo = new HashAccessor((System.Collections.Hashtable)de.Value);
			string type = singleInfo.getString("type");
			// If two entries share a type, they reach the same object and the later one's times
			// win.
			UserAutoChargeService serv = getForUpdate(type);
			serv.StartTime	= singleInfo.getLong("s_t");
			serv.EndTime 	= singleInfo.getLong("e_t");
		}
	}

	public UserAutoChargeService getForRead(string type)
	{
		UserAutoChargeService serv;
		if (dict_.TryGetValue(type, out serv)) {
			return serv;
		} else {
			return UserAutoChargeService.empty_g;
		}
	}

	/// <summary>
	/// Unlike getForRead, this creates and registers an entry for an unknown type.
	/// </summary>
	public UserAutoChargeService getForUpdate(string type)
	{
		UserAutoChargeService serv;
		if (dict_.TryGetValue(type, out serv)) {
			return serv;
		} else {
			serv = new UserAutoChargeService();
			serv.ServiceType = type;
			dict_.Add(serv.ServiceType, serv);
			return serv;
		}
	}

	public bool Contains(UserAutoChargeService.ServiceId type)
	{
		return dict_.ContainsKey(((int)type).ToString());
	}

	public long getStartTime(UserAutoChargeService.ServiceId type)
	{
		return getForRead(((int)type).ToString()).StartTime;
	}

	public long getEndTime(UserAutoChargeService.ServiceId type)
	{
		return getForRead(((int)type).ToString()).EndTime;
	}

	public long getRemainingTime(UserAutoChargeService.ServiceId type)
	{
		return getForRead(((int)type).ToString()).RemainingTime;
	}

	public bool isEnable(UserAutoChargeService.ServiceId type)
	{
		return getForRead(((int)type).ToString()).IsEnable;
	}
}

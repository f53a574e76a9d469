using System;
using DataModel;

/// <summary>
/// シールド
/// </summary>
public class UserShield
{
	public UserShield( UserShieldBag bag ) {}

	// empty インスタンス
	public static UserShield empty_g = new UserShield( null );

	/// <summary>
	/// シールドマスタから各種フィールドを取得してUserShieldに設定する
	/// </summary>
	public void loadMaster() {
	}

	/// <summary>
	/// シールドIDをセット（マスタからの取得は行わない。)
	/// </summary>
	public string ShieldId{
		get;
		set;
	}

	/// <summary>
	/// シールドの再使用開始時間。
	/// </summary>
	public DateTime CooldownAt{
		get;
		set;
	}

	/// <summary>
	/// クールタイムが完了しているかどうか
	/// </summary>
	public bool IsCooldowned{
		// True once the cooldown time is at or before current server time.
		get{ return CooldownAt <= ServiceLocator<ClockTimer>.Instance.ServerDate; }
	}
}

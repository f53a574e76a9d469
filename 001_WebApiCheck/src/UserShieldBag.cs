/*
 * Holds per-shield cooldown state in a dictionary keyed by shield id, filled from an API response
 * by loadByHash. Lookups go through getForRead, which hands back a shared empty instance for
 * unknown ids without storing it, or getForUpdate, which creates, registers and returns a new
 * entry. loadByHash must run before any other member, since dict_ is null until then.
 */
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// MESSAGE API Shield機能で利用する引数、戻り値のバッファ
/// </summary>
public class UserShieldBag {
	
	private Dictionary<string, UserShield> dict_;

	public UserShieldBag() { }

	/**
	 * APIで取得したシールドの情報をセットする
	 */
	public void loadByHash(HashAccessor ha) {
		// Replaces any earlier contents, and sizes the capacity from the number of response
		// entries; the outer keys of the response are not read.
		dict_ = new Dictionary<string, UserShield>(ha.Hashtable.Count);

		foreach(DictionaryEntry entry in ha.Hashtable) {
			HashAccessor hash = new HashAccessor((Hashtable)entry.Value);
			string shieldId = hash.getString("shield_id");
			// An id seen twice reuses the same entry, so the later cooldown_at wins.
			UserShield st = getForUpdate(shieldId);
			st.CooldownAt = ClockTimer.getDateTimeByUnixTime(hash.getLong("cooldown_at"));
		}
	}

	public Dictionary<string, UserShield> Dict { get { return dict_; } }

	public bool Contains(string shieldId) {
		return dict_.ContainsKey(shieldId);
	}

	/**
	 * クールダウンの時間を取得する
	 */
	public System.DateTime getCooldownAt(string shieldId) {
		return getForRead(shieldId).CooldownAt;
	}
	
	/**
	 * クールダウン状態ならtrueを返す
	 */
	public bool isCooldowned(string shieldId) {
		return getForRead(shieldId).IsCooldowned;
	}

	/**
	 * 読み取り専用のインスタンスを利用。値の変更には使えません！
	 */
	public UserShield getForRead(string shieldId) {
		// 最初に存在確認(処理が重い可能性がある。)
		UserShield sh;
		if(dict_.TryGetValue(shieldId, out sh))
			return sh;

		// const変わりのインスタンスを返す。getter以外は使えないのでデータが汚れることはないです
		return UserShield.empty_g;
	}

	/**
	 * 変更用のインスタンスを取得する。
	 */
	public UserShield getForUpdate(string shieldId) {
		// 最初に存在確認(処理が重い可能性がある。)
		UserShield sh;
		if(dict_.TryGetValue(shieldId, out sh))
			return sh;

		// 新規に追加
		sh = new UserShield(this);
		sh.ShieldId = shieldId;
		sh.loadMaster();
		sh.CooldownAt = ClockTimer.unixEpoch_g;
		dict_.Add(sh.ShieldId, sh);

		return sh;
	}
}

/*
 * Keeps a shared map from integer ids to strings, reached through a Singleton instance, so text
 * can be registered once and looked up by id.
 */
using System;
using System.Collections.Generic;

// デスクのパーツなどで使われている文字列を保存するクラス
public class StringSaver : IDisposable {
	public static StringSaver Instance { get { return Singleton<StringSaver>.Instance; } }

  
  private Dictionary<int, string> dict_;
	// コンストラクタ
	public StringSaver() {
    this.dict_ = new Dictionary<int, string>();
  }
  
  public void clear() {
    this.dict_.Clear();
  }
  
  // 文字列の取得
  // 存在しないid
	public string find(int id) {
    string ret;
    if(this.dict_.TryGetValue(id, out ret) == false) return null;
    return ret;
	}

  // 文字列からidを検索
  // あんまり使わないようにね
  public int findByStringTooHeavy(string mes) {
    // Linear scan over all entries; returns the first matching key, or 0 when none matches.
    foreach(var pair in this.dict_) {
      if(pair.Value == mes) return pair.Key;
    }
    return 0;
  }

  // 文字列の登録
	public void regist(int id, string mes) {
    // Null or empty strings are never stored; for an id already present, the first string stays.
    if(string.IsNullOrEmpty(mes)) return;

    if(this.dict_.ContainsKey(id) == false) this.dict_.Add(id, mes);
    else if(this.dict_[id] != mes) {
    }
  }

  public void Dispose() {
    this.dict_ = null;
  }
}

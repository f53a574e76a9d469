using System.Collections;
using UnityEngine;

public class Linklist_settingsTableAccessor {
	public HashAccessor data;
	public string[] Keys { get; private set; }
	private bool isSet = false;

	/// <summary>
	/// リンクボタン表示設定テーブルの初期化
	/// </summary>
	public Linklist_settingsTableAccessor() {
		
	}
	
	/// <summary>
	/// ローカルだけで使うテーブルなのでセットアップ処理じゃないとISUTテーブルの先読みに間に合わず落ちます
	/// (ISUTテーブルはStartで先読みしてるのでおそらくそれより前で読んで落ちたかと)
	/// </summary>
	public void setup(TextAsset text) {
		if (isSet) { return; }
		Keys = null;
		if (text == null) {
			data = null;
			return;
		}
		
		// ハッシュテーブル全体のキー1文字目にインデックスが入ってないタイプのテーブルなので
		var hashtable = MiniJSON.JsonDecode(text.text) as Hashtable;
		if (hashtable != null) {
			isSet = true;
			data  = new HashAccessor (hashtable).getHashAccessor ("linklist_settings");
			Keys  = data.getKeyList ().ToArray ();
		}
		else {
			data = null;
		}
	}

	public int getId(string key) {
		Hashtable data = get(key);
		if(data == null) { return 0; }
		return (int)(double)data["id"];
	}

	public int getSortId(string key){
		Hashtable data = get(key);
		if(data == null) { return 0; }
		return (int)(double)data["sort_id"];		
	}
	
	public string getMsgId(string key){
		Hashtable data = get(key);
		if(data == null) { return string.Empty; }
		return (string)data["msgId"];		
	}
	
	public string getIconName(string key){
		Hashtable data = get(key);
		if(data == null) { return string.Empty; }
		return (string)data["iconName"];				
	}
	
	public bool getIsUseScheme(string key){
		Hashtable data = get (key);
		if (data == null) { return false; }
		var os = string.Empty;
#if (UNITY_ANDROID)
		os = "android";
#elif (UNITY_IPHONE)
		os = "iPhone";
#endif		
		if(!data.ContainsKey (os)) { return false;}
		return ((int)(double)data[os]) == 1;
	}
	
	public string getUrlScheme(string key){
		Hashtable data = get(key);
		if(data == null) { return string.Empty; }
		if(!data.ContainsKey ("scheme")) { return string.Empty;}
		return (string)data["scheme"];						
	}
	
	public string getUrl(string key){
		Hashtable data = get(key);
		if(data == null) { return string.Empty; }
		if(!data.ContainsKey ("url")) { return string.Empty; }
		return (string)data["url"];	
	}
	
	private Hashtable get(string key) {
		if (data == null) { return null; }
		return data.getHash (key);
	}
		
}

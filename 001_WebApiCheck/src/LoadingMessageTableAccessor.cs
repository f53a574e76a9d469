/*
 * Decodes a JSON text asset, keeps its loadingMessageTable object, and looks up messages by key in
 * the current display language.
 */
using System.Collections;
using UnityEngine;

public class LoadingMessageTableAccessor {
	private Hashtable msgJson_;
	
	public LoadingMessageTableAccessor(TextAsset asset) {
		string content = asset.text;
		var hs = MiniJSON.JsonDecode(content) as Hashtable;
		msgJson_	 = hs["loadingMessageTable"] as Hashtable;
	}
	
	public string getMessage(string key) {
		if(!msgJson_.ContainsKey(key)) { return string.Empty; }
		Hashtable data = (Hashtable)msgJson_[key];

		string lang = ServiceLocator<Configs>.Instance.DispLanguage;
		string str = string.Empty;
		if(data.ContainsKey(lang)) {
			str = (string)data[lang];
		}

		// Any Å in the text is replaced with ©. A missing key or language column gives
		// string.Empty.
		if (str.Contains("Å")) {
			str = str.Replace("Å","©");
		}
		
		return str;
	}
	
}

/*
 * Decodes two JSON text assets in the constructor and keeps the tips table and the tip message
 * table. A tip row names an icon and a message ID. getMsg follows that ID into the message table
 * and picks the text for the display language set in Configs.
 */
using UnityEngine;
using System.Collections;

public class TipsTableAccessor
{
	System.Collections.Hashtable tipsJson_;

	System.Collections.Hashtable tipsMsgJson_;
	
	public TipsTableAccessor(TextAsset tipsTextAsset,TextAsset msgTextAsset){
		string jsonText = tipsTextAsset.text;
		System.Collections.Hashtable json = MiniJSON.JsonDecode(jsonText) as System.Collections.Hashtable;
		tipsJson_ = json["tips"] as System.Collections.Hashtable;

		string msgJsonText = msgTextAsset.text;
		System.Collections.Hashtable msgJson = MiniJSON.JsonDecode(msgJsonText) as System.Collections.Hashtable;
		tipsMsgJson_ = msgJson["tipsMessage"] as System.Collections.Hashtable;
	}
	
	public string[] Keys{
		get {
			// Each call copies the current keys into a new array in Hashtable order, which is not
			// the order of the JSON source.
			string[] list = new string[tipsJson_.Count];
			tipsJson_.Keys.CopyTo(
				list, 0
			);
			return list;
		}
	}
	
	public string getIconName(string key){
		if(!tipsJson_.ContainsKey(key)) return string.Empty;
		System.Collections.Hashtable row = (System.Collections.Hashtable)tipsJson_ [key];
		return (string)row ["iconName"];
	}
	
	public string getMsg(string key){
		if(!tipsJson_.ContainsKey(key)) return string.Empty;
		System.Collections.Hashtable row = (System.Collections.Hashtable)tipsJson_ [key];
		string msgId = (string)row ["msg_id"];
		
		if(!tipsMsgJson_.ContainsKey(msgId)) return string.Empty;
		System.Collections.Hashtable msgRow = (System.Collections.Hashtable)tipsMsgJson_ [msgId];
		
		string language = ServiceLocator<Configs>.Instance.DispLanguage;
		
		string tMsg = string.Empty;
		// If the message has no entry for the display language, the result is an empty string; no
		// other language is tried.
		if(msgRow.ContainsKey(language)) tMsg = (string)msgRow [language];

		return tMsg;
	}
}

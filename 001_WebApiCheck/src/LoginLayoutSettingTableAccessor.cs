/*
 * Parses the login background layout from a JSON text asset once, in the constructor, and exposes
 * it through read-only properties. Only row "1" of login_bg_setting is read. Its filename, two
 * anchor strings and two two-element number arrays become the stored values.
 */
using System.Collections;
using UnityEngine;

public class LoginLayoutSettingTableAccessor {
	string filename_;
	
	string titleAnchor_;
	Vector2 titlePosition_;
	string tipsAnchor_;
	Vector2 tipsPosition_;
	
	public LoginLayoutSettingTableAccessor(TextAsset asset) {
		string content = asset.text;
		var hs = MiniJSON.JsonDecode(content) as Hashtable;
		var lhs  = (Hashtable)hs["login_bg_setting"];
		var lhs2 = lhs["1"] as Hashtable;
		filename_ = (string)lhs2["filename"];
		titleAnchor_ = (string)lhs2["titleAnchor"];
		tipsAnchor_  = (string)lhs2["tipsAnchor"];
		
		var alist_tpo = (ArrayList)lhs2["titlePosOffset"];
		var alist_tp  = (ArrayList)lhs2["tipsPosition"];
		
		// Elements 0 and 1 become x and y, so a titlePosOffset of [10, -20] gives (10, -20).
		titlePosition_ = new Vector2((float)(double)alist_tpo[0], (float)(double)alist_tpo[1]);
		tipsPosition_  = new Vector2((float)(double)alist_tp[0],  (float)(double)alist_tp[1]);
	}
	
	public string Filename { get { return filename_; } }
	
	public string TitleAnchor { get { return titleAnchor_; } }
	public Vector2 TitlePosition { get { return titlePosition_; } }
	public string TipsAnchor  { get { return tipsAnchor_; } }
	public Vector2 TipsPosition  { get { return tipsPosition_; } }
	
}

/*
 * Reads the login stamp layout table by row key: day and type, the eye, mouth and face animation
 * ids, a voice id, a message id, and the isNextDayReward flag. Numeric columns are read as double
 * and narrowed to float, strings are returned as stored, and the flag is read as a bool.
 */
using UnityEngine;

public class Login_stamp_layoutTableAccessor : TableAccessorCore {
	public Login_stamp_layoutTableAccessor() {
		reset ("login_stamp_layout.json", "login_stamp_layout");
	}

		public float getDay(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return 0.0f; }
			return (float)(double)map["day"];
		}

		public float getType(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return 0.0f; }
			return (float)(double)map["type"];
		}

		public float getEyeAnimId(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return 0.0f; }
			return (float)(double)map["eyeAnimId"];
		}

		public float getMouthAnimId(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return 0.0f; }
			return (float)(double)map["mouthAnimId"];
		}

		public float getFaceAnimId(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return 0.0f; }
			return (float)(double)map["faceAnimId"];
		}

		public string getVoiceId(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return string.Empty; }
			return (string)map["voiceId"];
		}

		public string getMessageId(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return string.Empty; }
			return (string)map["messageId"];
		}

		public bool getIsNextDayReward(string key){
			ParameterTable.Map map = get (key);
			// A missing row reads as false, in line with the 0 and string.Empty defaults of the
			// other getters.
			if (map == null) { return false; }
			return (bool)map["isNextDayReward"];
		}
}

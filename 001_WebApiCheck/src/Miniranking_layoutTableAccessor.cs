/*
 * Reads the mini ranking layout table by row key: id, the eye, mouth and face animation ids, a
 * voice id and a message id. A missing row gives 0 or string.Empty. The numeric columns are read
 * as double and narrowed to float, so an animation id of 3 arrives as 3.0f.
 */
using UnityEngine;

public class Miniranking_layoutTableAccessor : TableAccessorCore {
	public Miniranking_layoutTableAccessor() {
		reset ("miniRanking_layout.json", "miniRanking_layout");
	}

		public float getId(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return 0.0f; }
			return (float)(double)map["id"];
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
}

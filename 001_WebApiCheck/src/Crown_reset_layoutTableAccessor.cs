/*
 * Reads a layout row per key. The id and the eye, mouth and face animation ids come back as
 * floats, and the voice and message ids as strings, with each getter repeating get(key).
 */
using UnityEngine;

public class Crown_reset_layoutTableAccessor : TableAccessorCore {
	public Crown_reset_layoutTableAccessor() {
		reset ("crown_reset_layout.json", "crown_reset_layout");
	}	

	
	public float getId(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return 0.0f;
		}
		return  (float)(double)map["id"];
	}
	
	/// <summary>
	/// The animation ids come back as floats. A caller converting one to an int index truncates it,
	/// so a stored 3 gives 3, while 3.7 would also give 3.
	/// </summary>
	public float getEyeAnimId(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return 0.0f;
		}
		return  (float)(double)map["eyeAnimId"];
	}
	
	public float getMouthAnimId(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return 0.0f;
		}
		return  (float)(double)map["mouthAnimId"];
	}
	
	public float getFaceAnimId(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return 0.0f;
		}
		return  (float)(double)map["faceAnimId"];
	}
	
	public string getVoiceId(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return string.Empty;
		}
		return  (string)map["voiceId"];
	}
	
	public string getMessageId(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return string.Empty;
		}
		return  (string)map["messageId"];
	}
}

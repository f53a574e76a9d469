/*
 * Looks up error rows by key and returns their message text or retransmission flag, falling back
 * to string.Empty or false when no row exists.
 */
using System.Collections;

public class ErrorcodeTableAccessor : JsonTableAccessorCore 
{
	public	ErrorcodeTableAccessor()
	{
		reset ("errorcode.json", "errorcode", true);
	}

	public string getMessage(string key) {
		Hashtable data = get (key);
		if (null == data) {
			return string.Empty;
		}
		return (string)data ["message"];
	}

	public bool getIsRetransmission(string key) {
		Hashtable data = get (key);
		if (null == data) {
			return false;
		}
		return (bool)data ["isRetransmission"];
	}
}

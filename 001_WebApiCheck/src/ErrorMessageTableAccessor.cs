/*
 * Returns an error message in the current display language. getMessage finds the row by key, then
 * picks the entry named by Configs.DispLanguage, giving string.Empty when either the row or that
 * language is missing. setup passes a ready Hashtable to reset under the same root key.
 */
using System.Collections;

public class ErrorMessageTableAccessor : JsonTableAccessorCore 
{
	public const string tableFilename_g = "errorMessage.json";
	public const string rootKeyName_g   = "errorMessage";

	public ErrorMessageTableAccessor ()
	{
		reset (tableFilename_g, rootKeyName_g, true);
	}

	public void setup (Hashtable table)
	{
		reset (table, rootKeyName_g);
	}

	public string getMessage(string key) {
		
		Hashtable targetTable_ = get (key);
		if (targetTable_ == null) {
			return string.Empty;
		}

		string currentLang 	= ServiceLocator<Configs>.Instance.DispLanguage;
		string dispMessage	= string.Empty;
		if(targetTable_.ContainsKey(currentLang)){
			dispMessage = (string)targetTable_[currentLang];
		}
		return dispMessage;
	}

}

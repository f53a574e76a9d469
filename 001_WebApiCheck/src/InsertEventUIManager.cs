/*
 * Keeps one callback per target name in a singleton. addCallback replaces any existing entry, and
 * getCallback removes the entry it returns, so call runs each registration at most once and does
 * nothing for an unknown name.
 */
using System;
using System.Collections.Generic;

public class InsertEventUIManager {
	public static InsertEventUIManager Instance { get { return Singleton<InsertEventUIManager>.Instance; } }

	
	private Dictionary<string, Action> uiCallbackDict_;
	
	public InsertEventUIManager() {
		uiCallbackDict_ = new Dictionary<string, Action>();
	}
	
	public void addCallback(string targetName, Action callback) {
		if(uiCallbackDict_.ContainsKey(targetName)) {
			uiCallbackDict_[targetName] = callback;
		} else {
			uiCallbackDict_.Add(targetName, callback);
		}
	}
	
	public Action getCallback(string targetName) {
		Action ret = null;
		if(uiCallbackDict_.ContainsKey(targetName)) {
			ret = uiCallbackDict_[targetName];
			uiCallbackDict_.Remove(targetName);
		}
		return ret;
	}
	
	public void call(string targetName) {
		Action callback = getCallback(targetName);
		if(callback != null) {
			callback();
		}
	}
	
	public void clear() {
		uiCallbackDict_.Clear();
	}
}

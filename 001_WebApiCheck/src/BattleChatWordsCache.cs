/*
 * Caches chat phrases keyed by ids such as "ChatItem_01_003". loadWords queues an RPC on the
 * sequential RpcQueue. On a non-null result it starts a new dictionary, fills it from the reply
 * hash, then runs the callback. A null result keeps the old words and skips the callback.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class BattleChatWordsCache {
	
	private static readonly string keyFormet = "ChatItem_{0:D2}_{1:D3}";
	private Dictionary<string, string> wordsList_ = new Dictionary<string, string>();
	public Dictionary<string, string> WordList { get { return wordsList_; } }
	private KeyBoardInput keyBoard_;

	public enum STATE
	{
		INTRODUCTION,
		BATTLE,
		WIN,
	}

	/// <summary>
	/// Both indices are zero-based and padded after adding one. For example, (0, 2) gives
	/// "ChatItem_01_003".
	/// </summary>
	public static string getChatItemId(int categoeyIndex, int index)
	{
		return StringUtil.format(keyFormet, categoeyIndex + 1, index + 1);
	}

	public BattleChatWordsCache()
	{
	}

	public void loadWords(Action callback) {
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(System.Object sender) {
			var rpc = (WebApiClient)sender;
			rpc.getBattleChatDictionary(delegate(System.Object result){
				if (result == null) {
					return;
				}
				wordsList_ = new Dictionary<string, string>();
				var hash = (System.Collections.Hashtable)result;
				loadWordsFromHash(new HashAccessor(hash));
				if (callback != null) {
					callback();
				}
			});
		});
	}

	public void loadWordsFromHash(HashAccessor ha) {
		// Two reply shapes are handled. In a "dic" reply, each id gets "ChatItem_" put in front of
		// it. Otherwise, "user_dictionarys" entries carry the full key. Dictionary.Add throws on a
		// repeated key, so this method needs an empty or disjoint dictionary.
		if (ha.hasKey("dic")){
			var list = ha["dic"];
			foreach (string key in list.Keys) {
				var word = list[key];
				wordsList_.Add("ChatItem_" + word.getString("id"), word.getString("msg"));
			}
		} else {
			var list = ha["user_dictionarys"];
			foreach (string key in list.Keys) {
				var word = list[key];
				wordsList_.Add(word.getString("chat_item_id"), word.getString("message"));
			}
		}
	}

	public string getWord(string key) {
		// The indexer throws KeyNotFoundException for an unknown key.
		return wordsList_[key];
	}
	public string getWord(int category, int index) {
		return wordsList_[getChatItemId(category, index)];
	}

	public void setWord(string key, string word) {
		wordsList_[key] = word;
	}
	public void setWord(int category, int index, string word) {
		wordsList_[getChatItemId(category, index)] = word;
	}
	/// <summary>
	/// Reads indices 0 to 9, which are ids _001 to _010. All ten must be present, or the lookup
	/// throws.
	/// </summary>
	public List<string> getWords(int category) {
		var words = new List<string>();
		for (int i = 0; i < 10; i++) {
			words.Add(getWord(category, i));
		}
		return words;
	}
}

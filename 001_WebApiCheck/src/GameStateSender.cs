/*
 * Keeps an in-memory record of the current battle and queues web API error reports in PlayerPrefs
 * so they are kept until sent. startBattle opens the battle record, continueBattle appends each
 * continue to it, and postFinishBattle drops it. insertError copies that record into each error
 * written in the meantime and stores each error under its own key, counted per host.
 * sendAndClearErrors later bundles the stored errors into one JSON payload, hands it to the nested
 * ErrorSender and deletes the keys. Writes only mark the object dirty, and saveState flushes
 * PlayerPrefs to disk.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class GameStateSender
{
	/// <summary>
	/// Created lazily on first access, so a single ErrorSender and its busy flag are shared by all
	/// later calls.
	/// </summary>
	public GameStateSender.ErrorSender Sender
	{
		get
		{
			if (sender_ == null)
			{
				sender_ = new GameStateSender.ErrorSender();
			}
			return sender_;
		}
	}

	private static string getCounterKey(string hostName)
	{
		return "GameStateSender:Counter:" + hostName;
	}

	private static string getBodyKey(string hostName, int index)
	{
		return "GameStateSender:Body:" + hostName + ":" + index;
	}

	private static string getBattleHashContinueKey(int index)
	{
		return "continue:" + index;
	}

	public void startBattle(long serverSec, long battleUniqueId, Hashtable parameter)
	{
		// Ids are boxed as double, and continueBattle unboxes them as double before converting,
		// because unboxing the value straight to long would throw.
		battleHash_ = new Hashtable();
		battleHash_["serverSec"] = (double)serverSec;
		battleHash_["battleUniqueId"] = (double)battleUniqueId;
		battleHash_["start"] = parameter;
	}

	public void continueBattle(long serverSec, long battleUniqueId, Hashtable parameter)
	{
		if (battleHash_ != null)
		{
			long storedBattleId = (long)((double)battleHash_["battleUniqueId"]);
			if (storedBattleId == battleUniqueId)
			{
				int continueCount = 0;
				if (battleHash_.Contains("continueCount"))
				{
					continueCount = (int)battleHash_["continueCount"];
				}
				Hashtable value = new Hashtable
				{
					{
						"serverSec",
						(double)serverSec
					},
					{
						"continue_monsters",
						parameter["continue_monsters"]
					},
					{
						"kind",
						parameter["kind"]
					},
					{
						"deck_id",
						parameter["deck_id"]
					}
				};
				// Each continue gets its own key; for example, the third continue is stored under
				// "continue:2" and continueCount becomes 3.
				battleHash_[GameStateSender.getBattleHashContinueKey(continueCount)] = value;
				battleHash_["continueCount"] = ++continueCount;
			}
			else
			{
				// A continue for a different battle id discards the stored record, so errors
				// written afterwards carry no battle data.
				battleHash_ = null;
			}
		}
	}

	public void postFinishBattle(long serverSec, long battleUniqueId, Hashtable parameter)
	{
		// The arguments are ignored; finishing only ends the battle record, so errors written
		// after it no longer include it.
		battleHash_ = null;
	}

	public void insertError(GameStateSender.Error error, long serverSec, long battleUniqueId, string api, int noteType, Hashtable sendData, Hashtable etc, bool isInBattle)
	{
		if (isInBattle)
		{
			// While in battle the stored battleUniqueId is 0, and the battle is described only by
			// the "battle" entry added below when a record is open.
			battleUniqueId = 0L;
		}
		Configs instance = ServiceLocator<Configs>.Instance;
		string counterKey = GameStateSender.getCounterKey(instance.HostName);
		// The counter is the next free slot: with a counter of 2, this writes body key index 2 and
		// then stores 3.
		int @int = PlayerPrefs.GetInt(counterKey, 0);
		string bodyKey = GameStateSender.getBodyKey(instance.HostName, @int);
		Hashtable hashtable = new Hashtable();
		hashtable["error"] = (int)error;
		hashtable["serverSec"] = (double)serverSec;
		hashtable["battleUniqueId"] = (double)battleUniqueId;
		hashtable["api"] = api;
		hashtable["noteType"] = (double)noteType;
		if (sendData != null)
		{
			hashtable["sendData"] = sendData;
		}
		if (etc != null)
		{
			hashtable["etc"] = etc;
		}
		if (battleHash_ != null)
		{
			// The live battle Hashtable is attached by reference but encoded to a string on the
			// next lines, so later continues do not change this stored entry.
			hashtable["battle"] = battleHash_;
		}
		string value = MiniJSON.JsonEncode(hashtable);
		PlayerPrefs.SetString(bodyKey, value);
		@int++;
		PlayerPrefs.SetInt(counterKey, @int);
		isDurty_ = true;
	}

	public void sendAndClearErrors()
	{
		Configs instance = ServiceLocator<Configs>.Instance;
		List<string> list = new List<string>();
		string counterKey = GameStateSender.getCounterKey(instance.HostName);
		if (PlayerPrefs.HasKey(counterKey))
		{
			list.Add(counterKey);
			int @int = PlayerPrefs.GetInt(counterKey, 0);
			if (0 < @int)
			{
				Hashtable hashtable = new Hashtable();
				for (int i = 0; i < @int; i++)
				{
					string bodyKey = GameStateSender.getBodyKey(instance.HostName, i);
					if (PlayerPrefs.HasKey(bodyKey))
					{
						string @string = PlayerPrefs.GetString(bodyKey, string.Empty);
						if (!string.IsNullOrEmpty(@string))
						{
							// Entries are keyed by their slot number as a string, such as "0" and
							// "1"; missing or empty slots are left out of the payload, but any
							// existing key is still deleted.
							hashtable[i.ToString()] = (MiniJSON.JsonDecode(@string) as Hashtable);
						}
						list.Add(bodyKey);
					}
				}
				string sendJson = MiniJSON.JsonEncode(hashtable);
				// logWebApiError sends only when Configs.SendWebApiError is set, and the keys
				// below are deleted either way.
				this.Sender.logWebApiError(sendJson);
			}
		}
		for (int j = 0; j < list.Count; j++)
		{
			PlayerPrefs.DeleteKey(list[j]);
			isDurty_ = true;
		}
	}

	public void saveState()
	{
		if (!isDurty_)
		{
			return;
		}
		PlayerPrefs.Save();
		isDurty_ = false;
	}

	private GameStateSender.ErrorSender sender_;

	private Hashtable battleHash_;

	private bool isDurty_;

	public class ErrorSender
	{
		/// <summary>
		/// The busy flag drops any call that arrives while a send is still running, such as a log
		/// raised from inside sendDirect, so sending cannot recurse.
		/// </summary>
		private void send(GameStateSender.ErrorSender.LogType typ, object message, UnityEngine.Object context, Exception ex)
		{
			if (this.isBusy_)
			{
				return;
			}
			this.isBusy_ = true;
			this.sendDirect(typ, message, context, ex);
			this.isBusy_ = false;
		}

		private void sendDirect(GameStateSender.ErrorSender.LogType typ, object message, UnityEngine.Object context, Exception ex)
		{
			Configs instanceOrNull = ServiceLocator<Configs>.InstanceOrNull;
			RpcQueue instanceOrNull2 = ServiceLocator<RpcQueue>.InstanceOrNull;
			// If either service is not registered yet, the message is dropped without being
			// queued.
			if (null != instanceOrNull && null != instanceOrNull2)
			{
				System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
				string text = "\n";
				stringBuilder.Append("DebugLogType:").Append(typ).Append(text);
				if (message != null)
				{
					stringBuilder.Append("message:").Append(message).Append(text);
				}
				if (null != context)
				{
					stringBuilder.Append("context:").Append(context).Append(text);
				}
				if (ex != null)
				{
					stringBuilder.Append("ex:").Append(ex).Append(text);
				}
				stringBuilder.Append("stackTrace:").Append(StackTraceUtility.ExtractStackTrace()).Append(text);
				string errorMemo = instanceOrNull.formatErrorMemo("DebugLog", stringBuilder.ToString());
				// The callback runs later through the RpcQueue with a WebApiClient, and only the
				// WebApiError type passes the memo and the JSON text on to it.
				instanceOrNull2.reliable(delegate(object obj)
				{
					if (typ == GameStateSender.ErrorSender.LogType.WebApiError)
					{
						WebApiClient webApiClient = (WebApiClient)obj;
						string exceptionMessage = message as string;
						webApiClient.debugUtilSetErrorMemo(errorMemo, exceptionMessage, null);
					}
				});
			}
		}

		public void logError(object message)
		{
			this.send(GameStateSender.ErrorSender.LogType.Error, message, null, null);
		}

		public void logError(object message, UnityEngine.Object context)
		{
			this.send(GameStateSender.ErrorSender.LogType.Error, message, context, null);
		}

		public void logException(Exception ex)
		{
			this.send(GameStateSender.ErrorSender.LogType.Exception, null, null, ex);
		}

		public void logWebApiError(string sendJson)
		{
			Configs instance = ServiceLocator<Configs>.Instance;
			if (instance.SendWebApiError)
			{
				this.send(GameStateSender.ErrorSender.LogType.WebApiError, sendJson, null, null);
			}
		}

		private bool isBusy_;

		private enum LogType
		{
			Error,
			Exception,
			WebApiError
		}
	}

	private enum BattleState
	{
		None,
		Finished,
		Begin,
		Cancelled
	}

	public enum Error
	{
		None,
		Timeout,
		Send,
		Receive
	}
}

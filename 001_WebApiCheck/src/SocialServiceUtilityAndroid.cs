/*
 * A Unity component that sets up Google Play Games when it wakes and makes it the active Social
 * platform. It also runs the account-link calls: look up, register, unregister and chain. Each
 * call queues a WebApiClient request on the shared RpcQueue. The reply is read as a Hashtable and
 * its integer fields go to the caller's callback. Logout and the load calls return at once unless
 * the user is logged in and no other operation is running.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using System;
using System.Collections;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

///
/// SNSサービスの実装クラス(Android)
///
public class SocialServiceUtilityAndroid : SocialServiceUtilityInterface
{
	///
	/// 初期化
	///
	private void Awake()
	{
		// Resets the base state before the platform is set up.
		clear();
		PlayGamesClientConfiguration configuration = new PlayGamesClientConfiguration.Builder().Build();
		PlayGamesPlatform.InitializeInstance(configuration);
		// Activate installs PlayGamesPlatform as Social.Active, and the cast in logout relies on
		// this.
		PlayGamesPlatform.Activate();
		//GooglePlayGames固有のログは緑色のコンソール表示なので非表示にしてしまいます.
		PlayGamesPlatform.DebugLogEnabled = false;	//開発環境では表示すると便利
		GooglePlayGames.OurUtils.Logger.WarningLogEnabled = false;
	}

	/// <summary>
	/// ログアウト.
	/// </summary>
	public override void logout() 
	{
		if (!IsLogin || IsRunning) {
			return;
		}
		PlayGamesPlatform playGamesPlatform = (PlayGamesPlatform)Social.Active;
		playGamesPlatform.SignOut();
	}

	/// <summary>
	/// アチーブメントをロード.
	/// </summary>
	public override void loadAchievements() 
	{
		if (!IsLogin || IsRunning) {
			return;
		}
		Social.LoadAchievements(achievements =>
		{
			if (0 == achievements.Length) {
				
			} else {
				for (int i = 0; i < achievements.Length; ++i) {
					
				}
			}
		});
	}
	
	/// <summary>
	/// アチーブメント詳細をロード.
	/// </summary>
	public override void loadAchievementDescriptions() 
	{
		if (!IsLogin || IsRunning) {
			return;
		}
		PlayGamesPlatform.Instance.LoadAchievementDescriptions((descriptions) => {
			if (0 == descriptions.Length) {
				
			} else {
				for (int i = 0; i < descriptions.Length; ++i) {
					
				}
			}
		});
	}

	/// <summary>
	/// アチーブメント更新.
	/// </summary>
	public override bool updateAchievement(string id, double ratio, Action<bool> callback) 
	{
		// Only finished achievements are sent on: 99.9 returns false without reaching the base or
		// the callback, while 100 goes through.
		if (100.00d > ratio) {
			return false;
		}
		return base.updateAchievement(id, ratio, callback);
	}

	/// <summary>
	/// サービスの呼称.
	/// </summary>
	public override string getSocialServiceName()
	{
		MessageTableAccessor accessor = Singleton<MessageTableAccessor>.Instance;
		// Instance creates the message accessor if no instance exists yet.
		return accessor.getMessage("SocialServiceMsg_GooglePlay");
	}

	/// <summary>
	/// 取得処理.
	/// </summary>
	protected override void getRecordedId(Action<int> callback)
	{
		// The queue hands the WebApiClient in as sender. The callback fires only when the response
		// arrives and receives the chain_viewer_id field.
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender) {
		      WebApiClient webApiClient = (WebApiClient)sender;
		      webApiClient.getSocialRecordedIdForAndroid(SocialServiceUserId, delegate(object result) {
		        HashAccessor hash = new HashAccessor((Hashtable)result);
		        if (null != callback) {
		          callback(hash.getInt("chain_viewer_id"));
		        }
		      });
		    });
	}
	
	/// <summary>
	/// 登録処理.
	/// </summary>
	protected override void register(Action<int> callback) 
	{
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender) {
		      WebApiClient webApiClient = (WebApiClient)sender;
		      webApiClient.socialRegistIdForAndroid(SocialServiceUserId, delegate(object result) {
		      	HashAccessor hash = new HashAccessor((Hashtable)result);
		        if (null != callback) {
		          callback(hash.getInt("result"));
		        }
		      });
				}
			);
	}

	/// <summary>
	/// 登録解除処理.
	/// </summary>
	protected override void unregister(Action<int> callback)
	{
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender) {
			WebApiClient webApiClient = (WebApiClient)sender;
			webApiClient.socialUnregistIdForAndroid(SocialServiceUserId, delegate(object result) {
			HashAccessor hash = new HashAccessor((Hashtable)result);
			if (null != callback) {
				callback(hash.getInt("result"));
			}
			});
			}
		);
	}

	/// <summary>
	/// 引き継ぎ処理.
	/// </summary>
	protected override void chain(Action<int, int> callback)
	{
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender) {
		      WebApiClient webApiClient = (WebApiClient)sender;
		      webApiClient.socialChainIdForAndroid(SocialServiceUserId, delegate(object result) {
		        HashAccessor hash = new HashAccessor((Hashtable)result);
		        if (null != callback) {
		          // Passes the result code first and the chained viewer id second.
		          callback(hash.getInt("result"), hash.getInt("chain_viewer_id"));
		        }
		      });
		    });
	}

	protected override void onFinishedLogin(bool success)
	{
		// Ignores the login outcome; the Android path needs no extra step after login.
		return ;
	}

	//自動ログインが可能かどうかの判定
	public override bool isAutoLogin() 
	{
		// If no preference key exists, this counts as a first run: the shared flag is set to false
		// and auto login is allowed. Once the key exists, the stored static flag decides.
		if( PlayerPrefs.HasKey( hasLoginExperienceKeyName ) == false )
		{
			//初回Flagが存在しない
			//自動ログインはする方がよい
			SocialServiceUtilityInterface.HasLoginExperience = false;
			return true;
		}
		else
		{
			//初回Flagが存在する
			return SocialServiceUtilityInterface.HasLoginExperience;
		}
	}
}

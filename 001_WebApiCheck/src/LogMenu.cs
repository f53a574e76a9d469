/*
 * Shows a sub menu for one log entry and turns its button presses into callbacks that carry that
 * entry. setup builds a single SubMenu the first time it runs, stores the entry and opens the menu
 * with Profile and Visit, plus Guild info when the player has a guild. Profile and Guild presses
 * go to the delegate from setCallback, while Visit asks the sub menu to visit the player.
 */
using UnityEngine;
using System.Collections.Generic;

public class LogMenu : MonoBehaviour
{
	public enum MenuButtonType
	{
		Info,
		Guild
	};

	public delegate void MenuCallback( MenuButtonType type, LogData info );
	private LogMenu.MenuCallback callback_;
	private SubMenu subMenu_;
	private LogData logData_;

	public void setCallback( MenuCallback callback )
	{
		callback_ = callback;
	}
		
	private void createSubMenu()
	{
		subMenu_ = SubMenu.createInstance( this.transform, 3 );
		subMenu_.setDelegate( SubMenu.ButtonId.Profile, onPushProfile );
		subMenu_.setDelegate( SubMenu.ButtonId.Visit, visit );
		subMenu_.setDelegate( SubMenu.ButtonId.GuildInfo, onPushGuild );
	}

	public void setup( float pos, LogData in_logData )
	{
		// The sub menu and its three delegates are created on the first setup only, and later
		// calls reuse them with the new entry.
		if ( null == subMenu_ ) { createSubMenu(); }

		logData_ = in_logData;
	
		List < SubMenu.ButtonId > buttonIdList = new List< SubMenu.ButtonId >();
		buttonIdList.Add( SubMenu.ButtonId.Profile );
		buttonIdList.Add( SubMenu.ButtonId.Visit );
		if ( in_logData.userProfile_.guildId_ != 0 ) { buttonIdList.Add( SubMenu.ButtonId.GuildInfo ); }

		subMenu_.open( pos, in_logData.userProfile_.name_, buttonIdList.ToArray() );
	}

	public void close()
	{
		subMenu_.close();
	}

	// 他プレイヤー訪問処理
	private void visit()
	{
		subMenu_.visitPlayer( logData_.userProfile_.userId_.ToString() );
	}

	// ギルド情報処理
	private void onPushGuild()
	{
		// setCallback must have run before this button can be pressed, because the callback is
		// invoked without a null check.
		callback_.Invoke( MenuButtonType.Guild, logData_ );
	}
	
	// プロフィールロゴ処理
	private void onPushProfile()
	{
		callback_.Invoke( MenuButtonType.Info, logData_ );
	}
}

//ログメニュー実行確認用スクリプト。ボタンからイベントへ繋げているので消したらイベント切れる
public class TestLogMenuRun : MonoBehaviour
{
	void Start()
	{
		GameObject prefab = LogHudScene.createPrefab();
		SceneManager manager = ServiceLocator< SceneManager >.Instance;
		System.Collections.Hashtable sceneHash = new System.Collections.Hashtable();
		sceneHash.Add( LogHudScene.hashKeyType_g , LogHudScene.eType.BATTLE );
		manager.pushScenePrefab_invisiblePrev( prefab, sceneHash );
	}
}

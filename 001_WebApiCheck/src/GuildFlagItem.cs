/*
 * Builds a grid screen for choosing a guild flag. onStart instantiates one GuildFlagItem per row
 * of the flag table, naming each flag from a zero-padded three-digit index, and packs them seven
 * to a row into UIListItemContainer objects added to the scroll list. Tapping a flag, the close
 * button or the background all go through toBack. That method plays a sound once and ends the
 * screen, passing the flag id under "flag_id" to onDelete only when a flag was chosen.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// ギルドフラグのアイテム
/// </summary>
public class GuildFlagItem : MonoBehaviour
{
	[SerializeField] utilityObject	icon_;
	
	public void setup(string flagId,Action<string> callback)
	{
		icon_.AnimName=flagId;
		
		//タッチデリゲートの設定
		var item=GetComponent<UIButton>();
		// Only TAP events fire the callback, which receives the id captured at setup.
		item.SetInputDelegate((ref POINTER_INFO ptr) =>
		{
			if( ptr.evt==POINTER_INFO.INPUT_EVENT.TAP)
			{
				callback(flagId);
			}
		});
	}
}


/// <summary>
/// ギルドフラグ選択画面
/// </summary>
public class GuildFlagSelectView : HudScenePrefab
{
	[SerializeField] UIScrollList		scrollList_;
	[SerializeField] SpriteText			desc_;
	[SerializeField] UIButton			closeButton_;
	[SerializeField] UIButton			bgButton_;
	[SerializeField] ScrollListSlider	slider_;
	
	/// <summary>
	/// e.g. index 5 formats to flag100_005.
	/// </summary>
	readonly String flagIdBase_g="flag100_{0:D3}";
	readonly int	maxColumn_g=7;
	
	/// <summary>
	/// Guards toBack so only the first tap on any flag or close control ends the screen.
	/// </summary>
	bool				isEnd_=false;
	SoundPlayer			soundPlayer_;
	
	protected override IEnumerator onStart(Hashtable initHash)
	{
		var flagTable=Singleton<Guild_flagTableAccessor>.Instance;
		
		int iId=1;
		var column=0;
		
		// プレハブ取得
		var flagItemPrefab=SceneResources.load<GameObject>("globalAssets.unity3d","guildFlagItem");
		var lineObj=getLineObj();
		
		// フラグ生成してリストへ追加
		while(iId<=flagTable.Count)
		{
			var item=getFlagItem(flagItemPrefab);
			item.setup(StringUtil.format(flagIdBase_g,iId),toBack);
			
			// ラインオブジェクトへ設定
			setItemInLineObj(item,lineObj,column);
			column++;
			
			// 最大カラム数を超えたら新規作成
			if( maxColumn_g<=column )
			{
				scrollList_.AddItem(lineObj);
				lineObj=getLineObj();
				column=0;
			}

			iId++;
		}
		
		// 残りをリストへ追加
		scrollList_.AddItem(lineObj);
		
		desc_.Text=Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_GuildEmblemSelect");
		
		// 閉じるボタン関連
		HudUtil.setButtonDelegate(closeButton_,null,()=>{toBack(string.Empty);});
		HudUtil.setButtonDelegate(bgButton_,null,()=>{toBack(string.Empty);});
		
		// 背景サイズ合わせ
		var hudRoot=ServiceLocator<HudRoot>.Instance;
		// Doubling the half sizes gives the full screen size, so the background button covers the
		// whole screen.
		bgButton_.SetSize(hudRoot.ScreenWidthHalf*2,hudRoot.ScreenHeightHalf*2);
		bgButton_.CalcSize();
		
		// サウンド再生機の追加
		soundPlayer_ = ServiceLocator<SoundPlayer>.Instance;

		isEnd_ = false;
		
		// スライダーサイズ合わせ
		slider_.calcSize();
		
		// All work is done before returning; nothing is yielded.
		return null;
	}
	
	/// <summary>
	/// ライン用オブジェクトを取得
	/// </summary>
	GameObject getLineObj()
	{
		GameObject lineObj=new GameObject();
		lineObj.AddComponent<UIListItemContainer>();
		return lineObj;
	}
	
	/// <summary>
	/// 指定位置にアイテムを配置
	/// </summary>
	void setItemInLineObj(GuildFlagItem item,GameObject lineObj,int column)
	{
		item.transform.parent=lineObj.transform;
		
		// リストの幅から1/14の幅で配置していくため、リスト幅2/14分の隙間があるように配置
		var margin=scrollList_.viewableArea.x/(maxColumn_g*2);
		item.transform.localPosition=new Vector3(
			-scrollList_.viewableArea.x/2+margin*(column*2+1),
			0,
			0 );
	}
	
	/// <summary>
	/// ギルドフラグを取得
	/// </summary>
	GuildFlagItem getFlagItem(GameObject prefab)
	{
		GameObject obj=Instantiate(prefab) as GameObject;
		return obj.GetComponent<GuildFlagItem>();
	}
	
	/// <summary>
	/// 戻る
	/// </summary>
	void toBack(string flagId)
	{
		if( isEnd_ )
			return;
		
		soundPlayer_.sePlay("nt_sys_000");
		isEnd_=true;
		Hashtable hash=null;
		
		// 何か入れるのなら入れてやる
		if( 0<flagId.Length )
		{
			hash=new Hashtable();
			hash.Add("flag_id",flagId);
		}
		onDelete(hash);
	}
}

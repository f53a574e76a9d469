/*
 * Shows each newly released hero from a list passed in, one at a time, with its image, a message
 * and a voice line, while a circle spins behind it. onStart takes the id list stored under
 * heroIdKey_g and shows the first entry. Each onBack stops the voice and shows the next hero, and
 * closes the window after the last one.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class HeroReleaseWindow : HudScenePrefab {
	/// <summary>
	/// Key under which the caller passes a List&lt;string&gt; of hero ids.
	/// </summary>
	public static readonly string heroIdKey_g	= "newHeroIds";

	/// <summary>
	/// 裏の虚ボタン
	/// </summary>
	[SerializeField] private UIButton					bg_;
	/// <summary>
	/// メッセージ
	/// </summary>
	[SerializeField] private SpriteText					msg_;
	/// <summary>
	/// 竜の画像
	/// </summary>
	[SerializeField] private SimpleSprite				heroImage_;
	/// <summary>
	/// 円背景
	/// </summary>
	[SerializeField] private GameObject					circleBg_;

	/// <summary>
	/// 竜の情報のテーブル
	/// </summary>
	private DragonTableAccessor 						drgTable_;
	/// <summary>
	/// メッセージテーブル
	/// </summary>
	private MessageTableAccessor 						msgTable_;
	/// <summary>
	/// 解放リスト
	/// </summary>
	private List<string> 								releaseList_;
	/// <summary>
	/// リストの表示位置
	/// </summary>
	private int											index_;

	/// <summary>
	/// 開始
	/// </summary>
	protected override IEnumerator onStart( Hashtable initHash )
	{
		// 背景のボタン
		HudRoot root = ServiceLocator<HudRoot>.Instance;
		// Background button sized to the full screen from doubled half sizes.
		bg_.SetSize( root.ScreenWidthHalf * 2f, root.ScreenHeightHalf * 2f );
		bg_.CalcSize();
		drgTable_ = Singleton<DragonTableAccessor>.Instance;
		msgTable_ = Singleton<MessageTableAccessor>.Instance;

		releaseList_ = (List<string>)initHash[heroIdKey_g];
		
		// index_ starts at 0, so the list must hold at least one id.
		setHeroImage( releaseList_[ index_ ] );

		yield return null;
	}

	/// <summary>
	/// 竜テクスチャセット
	/// </summary>
	/// <param name="id">Identifier.</param>
	private void setHeroImage( string id )
	{
		// fieldから持ってくる
		MonsterTableAccessor monsterTable_ = Singleton<MonsterTableAccessor>.Instance;
		
		string imageName = drgTable_.getImageName( id );
		// テクスチャの取得
		Texture2D texture = SceneResources.load<Texture2D>( "politicAssets.unity3d", imageName );
		// The mask texture shares the image name plus "_mask", and is applied only if the
		// material's shader has _MaskTex.
		Texture2D mask = SceneResources.load<Texture2D>( "politicAssets.unity3d", imageName + "_mask" );
		// テクスチャ設定
		heroImage_.GetComponent<Renderer>().material.mainTexture = texture;
		if( heroImage_.GetComponent<Renderer>().material.HasProperty("_MaskTex") ) {
			heroImage_.GetComponent<Renderer>().material.SetTexture("_MaskTex", mask );
		}
		// uvの設定
		heroImage_.SetUVsFromPixelCoords( new Rect( 0, 0, 1024, 1024 ) );
		
		// 文字の設定
		string tStr1 = msgTable_.getMessage("SystemMsg_AnimaOpen");
		string tStr2 = msgTable_.getMessage( monsterTable_.getNameId( drgTable_.getMonstart_id( id ) ) );
		// Message built by inserting the hero's name into the release text.
		msg_.Text = StringUtil.format( tStr1 , tStr2 );

		// ボイス
		ServiceLocator<SoundPlayer>.Instance.voicePlay( drgTable_.getReleaseVoice(id) );
	}

	/// <summary>
	/// 毎フレーム处理
	/// </summary>
	private void Update()
	{
		// 円の回転
		circleBg_.transform.Rotate( Vector3.forward, 2f );
	}

	/// <summary>
	/// 決定ボタンを押されたら
	/// </summary>
	private void onBack()
	{
		// Once the index reaches the list count, every hero has been shown and the window closes
		// with a null result.
		index_++;
		// 表示した数が解放した数と同じになったら終了
		if( index_ == releaseList_.Count )
		{
			// 終了
			onDelete(null);
		}
		else
		{
			// ボイスの停止
			ServiceLocator<SoundPlayer>.Instance.voiceStopAll();
			setHeroImage( releaseList_[index_] );
		}
	}

	/// <summary>
	/// 終了時の処理
	/// </summary>
	protected override IEnumerator onClose()
	{
		// Adds nothing to the base close behaviour.
		return base.onClose();
	}
}

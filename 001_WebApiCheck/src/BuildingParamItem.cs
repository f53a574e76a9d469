using UnityEngine;

#if UNITY_EDITOR
using UnityEditor;
#endif

public class BuildingParamItem : MonoBehaviour {
	[ SerializeField ] private GameObject[]	titleRoots_ ;		// タイトル表示（"生産数" etc）

	[ SerializeField ] private SpriteText[] titleTexts_ ;		// タイトルテキスト

	[ SerializeField ] private SpriteText[] mainValueTexts_ ;	// メイン値表示

	[ SerializeField ] private SpriteText[] subValueTexts_ ;	// 補足値表示

	[ SerializeField ] private GameObject[]	progressRoots_ ;	// 現在のプログレスバー＆Next4矢印表示
	[ SerializeField ] private BTProgressBar[] curProgressBars_ ;	// 現在のプログレスバー
	[ SerializeField ] private BTProgressBar[] nextProgressBars_ ;	// 強化後の緑のプログレスバー

	// メイン値の種類
	public enum MainValueTextType
	{
		MaxScale,
		MinScale,
		Caption,		// 文字表示
	};

	// 補足値の種類（プログレスバーより下に表示）
	public enum SubValueTextType
	{
		TextSupplement, // メイン値が文字表示の場合の補足
		BarSupplement,	// プログレスバーがある場合の補足
	};


	#region Public function

	public void init()
	{
		for( int i = 0, max = titleRoots_.Length; i < max; ++i )
		{
			titleRoots_[ i ].SetActive( false ) ;
			mainValueTexts_[ i ].gameObject.SetActive( false ) ;
			subValueTexts_[ i ].gameObject.SetActive( false ) ;
			progressRoots_[ i ].SetActive( false ) ;
		}
	}

	public void setTitleText( int index, string text )
	{
		titleRoots_[ index ].SetActive( true ) ;
		titleTexts_[ index ].Text = text ;
		localizeTextScale.Instance.scalingTextToButton( titleRoots_[index].GetComponent<UIButton>(), titleTexts_[ index ], 16.0f ) ;
	}

	public void setMainValueText( int index, string text, MainValueTextType type )
	{
		SpriteText spriteText = mainValueTexts_[ index ] ;

		spriteText.gameObject.SetActive( true ) ;

		Transform trans = spriteText.transform ;
		switch( type )
		{
		case MainValueTextType.MaxScale:
			trans.localPosition = new Vector3( 80.0f, 0.0f, -2.0f ) ;
			trans.localScale = Vector3.one * 0.91f ;
			spriteText.SetAnchor( SpriteText.Anchor_Pos.Middle_Left ) ;
			break ;
		case MainValueTextType.MinScale:
			trans.localPosition = new Vector3( 80.0f, 0.0f, -2.0f ) ;
			trans.localScale = Vector3.one * 0.8f ;
			spriteText.SetAnchor( SpriteText.Anchor_Pos.Middle_Left ) ;
			break ;
		case MainValueTextType.Caption:
			trans.localPosition = new Vector3( 118.0f,  0.0f, -2.0f ) ;
			trans.localScale = Vector3.one * 0.91f ;
			spriteText.SetAnchor( SpriteText.Anchor_Pos.Middle_Center ) ;
			break ;
		}

		StringUtil.setTextToSpriteText( spriteText, text ) ;
	}

	public void setSubValueText( int index, string text, SubValueTextType type )
	{
		SpriteText spriteText = subValueTexts_[ index ] ;

		spriteText.gameObject.SetActive( true ) ;

		Transform trans = spriteText.transform ;
		switch( type )
		{
		case SubValueTextType.TextSupplement:
			trans.SetLocalPosY( -17.0f ) ;
			break ;
		case SubValueTextType.BarSupplement:
			trans.SetLocalPosY( -11.0f ) ;
			break ;
		}

		StringUtil.setTextToSpriteText( spriteText, text ) ;
	}
	
	public void setCurProgressBarRate( int index, float rate, Color? color = null )
	{
		progressRoots_[ index ].SetActive( true ) ;

		BTProgressBar bar = curProgressBars_[ index ] ;

		bar.Rate = rate ;
		
		if(color != null)
			bar.Bar.SetColor((Color) color);
	}

	public void setNextProgressBarRate( int index, float rate )
	{
		progressRoots_[ index ].SetActive( true ) ;

		nextProgressBars_[ index ].Rate = rate ;
	}

	#endregion
}

/*
 * Switches a framed text box between three display modes (Default, Wornning, Lock), each with its
 * own root object, text position and font scale. Awake shows only the default root and records the
 * text's starting position and scale as presets. setMode hides the current root and reparents the
 * text to the chosen mode's button or lock object. It then applies that mode's position and scale
 * and shows the new root. The text lives on either a TextMesh or a SpriteText; every helper uses
 * the TextMesh when it is assigned and otherwise the SpriteText, and Callback binds one action to
 * both the default and Wornning buttons.
 */
using System;
using UnityEngine;

/// <summary>
/// ギルドの編集などに使う枠の制御
/// </summary>
public class GuildEditBox : MonoBehaviour
{
	/// <summary>
	/// 表示モード
	/// </summary>
	public enum Mode
	{
		Default,
		Wornning,
		Lock,
	}
	
	[SerializeField] UIButton		defaultButton_;
	[SerializeField] GameObject		defaultRoot_;
	[SerializeField] Vector3		defaultTextPos_;
	[SerializeField] float			defaultFontScale_;
	
	[SerializeField] UIButton		wornningButton_;
	[SerializeField] GameObject		wornningRoot_;
	[SerializeField] Vector3		wornningTextPos_;
	[SerializeField] float			wornningFontScale_;

	[SerializeField] GameObject		lock_;
	[SerializeField] Vector3		lockTextPos_;
	[SerializeField] float			lockFontScale_;
	
	[SerializeField] TextMesh		textMesh_;
	[SerializeField] SpriteText		spriteText_;

	/// <summary>
	/// Root currently shown; setMode hides it first thing, so Awake must set it before any mode
	/// change.
	/// </summary>
	GameObject		curObject_;
	
	/// <summary>
	/// Captured in Awake before any mode is applied, so they hold the placement from the scene;
	/// setTextPos and setFontScale fall back to them when a mode's own value is zero.
	/// </summary>
	Vector3			presetTextPos_;
	float			presetFontScale_;

	
	void Awake() 
	{
		curObject_ = defaultRoot_;
		defaultRoot_.SetActive(true);
		wornningRoot_.SetActive(false);
		lock_.SetActive(false);

		presetTextPos_=getTextPos();
		presetFontScale_=getFontScale();
	}
	
	public void setMode( Mode mode )
	{
		// 選択状態だったオブジェクトは非表示状態に
		curObject_.SetActive(false);
		
		GameObject o=null;
		var fontScale=0.0f;
		// Setting transform.parent keeps world position, so parenting to the box first makes the
		// following localPosition relative to the box; the text then keeps that spot when moved
		// under the mode's target.
		setTextParent(transform);	// テキストをトップへ
		
		// モード別の初期化
		switch( mode )
		{
		case Mode.Default:
			o=defaultRoot_;
			setTextPos(defaultTextPos_);
			setTextParent(defaultButton_.transform);
			fontScale=defaultFontScale_;
			break;
			
		case Mode.Wornning:
			o=wornningRoot_;
			setTextPos(wornningTextPos_);
			setTextParent(wornningButton_.transform);
			fontScale=wornningFontScale_;
			break;
			
		case Mode.Lock:
			o=lock_;
			setTextPos(lockTextPos_);
			setTextParent(lock_.transform);
			fontScale=lockFontScale_;
			break;			
		}
		
		// 使用中オブジェクトを更新し表示
		curObject_=o;
		curObject_.SetActive(true);
		// A zero or negative configured scale falls back to the preset captured in Awake.
		setFontScale(fontScale);
	}
	
	/// <summary>
	/// テキスト
	/// </summary>
	public string Text
	{
		get
		{
			return getText();
		}
		
		set
		{
			setText(value);
		}
	}
	
	/// <summary>
	/// 変更用デリゲート
	/// </summary>
	public Action Callback
	{
		set
		{
			// The same action goes to both buttons, so a tap in Default or Wornning mode fires it;
			// the Lock object gets no delegate.
			HudUtil.setButtonDelegate(defaultButton_,"nt_sys_000",value);
			HudUtil.setButtonDelegate(wornningButton_,"nt_sys_000",value);
		}
	}
	
	/// <summary>
	/// テキスト取得
	/// </summary>
	string getText()
	{
		if( textMesh_!=null )
			return textMesh_.text;
		return spriteText_.Text;
	}
	
	/// <summary>
	/// テキスト設定
	/// </summary>
	void setText( string text )
	{
		if( textMesh_!=null)
			textMesh_.text=text;
		else spriteText_.Text=text;
	}
	
	/// <summary>
	/// テキストの位置を取得
	/// </summary>
	Vector3 getTextPos()
	{
		if( textMesh_!=null)
			return textMesh_.transform.localPosition;
		return spriteText_.transform.localPosition;
	}
	
	/// <summary>
	/// テキストの位置を設定
	/// </summary>
	void setTextPos( Vector3 pos )
	{
		// Vector3.zero counts as no position configured and restores the preset, so a mode cannot
		// place the text exactly at the local origin.
		if( pos==Vector3.zero )
			pos=presetTextPos_;

		if( textMesh_!=null)
			textMesh_.transform.localPosition=pos;
		else spriteText_.transform.localPosition=pos;
	}
	
	/// <summary>
	/// テキストのスケール取得
	/// </summary>
	float getFontScale()
	{
		if( textMesh_!=null)
		{
			Vector3 scale=textMesh_.transform.localScale;
			// Only the x component is read; setFontScale writes it back to all three axes.
			return scale.x;
		}
		else
		{
			return spriteText_.transform.localScale.x; 
		}
	}
	
	/// <summary>
	/// テキストのスケール設定
	/// 0以下を指定した場合は初期スケールに設定
	/// </summary>
	void setFontScale(float scale)
	{
		if( scale<=0.0f )
			scale=presetFontScale_;
			
		// A uniform vector, e.g. scale 0.8 gives (0.8, 0.8, 0.8).
		Vector3 scaleVec=Vector3.one*scale;
		if( textMesh_!=null)
			textMesh_.transform.localScale=scaleVec;
		else spriteText_.transform.localScale=scaleVec;	
	}
	
	void setTextParent(Transform parent)
	{
		if( textMesh_!=null)
			textMesh_.transform.parent=parent;
		else spriteText_.transform.parent=parent;	
	}
}

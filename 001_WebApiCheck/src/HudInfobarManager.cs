/*
 * Keeps at most one fixed info bar and one timer info bar. Each is instantiated from the
 * hudInfobar prefab in globalAssets.unity3d and parented under an object the caller passes in.
 * Creating a bar first destroys any earlier bar of the same kind. The public overloads then apply
 * an optional anchor and offset before setting the text, and the text changers act on whichever
 * bar is currently held.
 */
using UnityEngine;

// 政略チュートリアルインフォバーマネージャクラス
public class HudInfobarManager
{
	private PoliticHudInfobar _fixedInfoBar;
	private PoliticHudInfobar _timerInfoBar;

	/// <summary>
	/// Shared by both public createFixed overloads; the new bar gets no text until the overload
	/// calls setup.
	/// </summary>
	private void createFixed(
		GameObject parent
	)
	{
		// 一個固定しか作りません
		if( null != _fixedInfoBar )
		{
			Object.Destroy( _fixedInfoBar.gameObject );
			_fixedInfoBar = null;
		}

		// バーの生成
		GameObject go = Object.Instantiate<GameObject>( SceneResources.load<GameObject>( "globalAssets.unity3d", "hudInfobar" ) );
		_fixedInfoBar = go.GetComponent<PoliticHudInfobar>();
		_fixedInfoBar.transform.parent = parent.transform;
	}

	public void createFixed(
		GameObject parent,
		string text
	)
	{
		this.createFixed(
			parent
			);

		_fixedInfoBar.setup( text );
	}

	public void createFixed(
		GameObject parent,
		string text,
		PoliticHudInfobar.Anchor anchor,
		float offset
	)
	{
		this.createFixed(
			parent
			);

		_fixedInfoBar.setPosition( anchor, offset );
		_fixedInfoBar.setup( text );
	}

	public void deleteFixed()
	{
		if( null != _fixedInfoBar )
		{
			// end() is called but the reference is kept, so changeTextFiexed, setInfobarActive and
			// destroy still reach this bar afterwards.
			_fixedInfoBar.end();
		}
	}

	public void changeTextFiexed( string text )
	{
		if( null != _fixedInfoBar )
		{
			_fixedInfoBar.setup( text );
		}
	}


	/// <summary>
	/// Returns true only when an existing timer bar was destroyed and replaced by this call.
	/// </summary>
	public bool createTimer(
		GameObject parent
	)
	{
		bool isEnd = false;

		// 一個固定しか作りません
		if( null != _timerInfoBar )
		{
			Object.Destroy( _timerInfoBar.gameObject );
			_timerInfoBar = null;
			isEnd = true;
		}

		// バーの生成
		GameObject go = Object.Instantiate<GameObject>( SceneResources.load<GameObject>( "globalAssets.unity3d", "hudInfobar" ) );
		_timerInfoBar = go.GetComponent<PoliticHudInfobar>();
		_timerInfoBar.transform.parent = parent.transform;

		return isEnd;
	}

	public void createTimer(
		GameObject parent,
		string text,
		float sec
	)
	{
		bool isEnd = this.createTimer(
						parent
						);
		
		_timerInfoBar.setupTimer( text, sec );

		// Only a replacement bar gets finishStartAnim; a bar created with no predecessor is left
		// as setupTimer leaves it.
		if( isEnd )
		{
			_timerInfoBar.finishStartAnim();
		}
	}

	public void createTimer(
		GameObject parent,
		string text,
		float sec,
		PoliticHudInfobar.Anchor anchor,
		float offset
	)
	{
		bool isEnd = this.createTimer(
						parent
						);

		_timerInfoBar.setPosition( anchor, offset );
		_timerInfoBar.setupTimer( text, sec );

		if( isEnd )
		{
			_timerInfoBar.finishStartAnim();
		}
	}

	public void changeTextTimer( string text )
	{
		// There is no null check here, so createTimer must have run first.
		_timerInfoBar.Text = text;
	}

	public void setInfobarActive( bool active )
	{
		if( null != _fixedInfoBar )
		{
			_fixedInfoBar.gameObject.SetActive( active );
		}

		if( null != _timerInfoBar )
		{
			_timerInfoBar.gameObject.SetActive( active );
		}
	}

	public void destroy()
	{
		if( null != _fixedInfoBar )
		{
			GameObject.Destroy( _fixedInfoBar.gameObject );
		}

		if( null != _timerInfoBar )
		{
			GameObject.Destroy( _timerInfoBar.gameObject );
		}
	}
}

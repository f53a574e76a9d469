/*
 * Rotates a list of header texts through a scroll list that holds only two item objects. The next
 * text is written into the second item and the list scrolls to it. The text is then copied into
 * the first item and the list jumps back. Nothing advances by itself: the owner must call
 * update(dt) every frame, which counts down the interval, advances the index and steps the move
 * routine by hand. init or initBottomInfoWin creates the two items and must come before setup,
 * which supplies the texts.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// ヘッダーにあるニュースの表示とボタンの制御
/// </summary>
public class HeaderTextList : MonoBehaviour
{
	// member var.---------------------------------.
	[SerializeField]
	private UIScrollList scrollList_;
	[SerializeField]
	private UIButton nextButton_;

	/// <summary>
	/// Duration in seconds of one scroll to the next item.
	/// </summary>
	private readonly float scrollTime_g = 0.6f;
	
	// member var.---------------------------------.

	private HeaderTextListItem curText_;
	private HeaderTextListItem nextText_;
	public System.Collections.Generic.List<HeaderTextListItem.HeaderTextData> Texts_
	{
		get;private set;
	}
	/// <summary>
	/// One-shot callback run when the rotation reaches the last text.
	/// </summary>
	private System.Action callBackAfterMoveInOneTurn_;

	private int curIndex;
	private bool isMovingItem;
	private float wait_;
	/// <summary>
	/// Seconds left before the next automatic advance; a press on the next button also resets it to
	/// wait_.
	/// </summary>
	private float waitRemain_;
	private System.Collections.IEnumerator routine_;

	public void setupScrollList()
	{
		this.scrollList_.ScrollToItem(0, 0f);
	}

	// 自動でテキスト更新を行っている場合は常にtrue.
	public bool IsMoving
	{
		get
		{
			return isMovingItem;
		}
	}

	// function.-----------------------------------.
	public void init()
	{
		var headerTextCache = SceneResources.load<GameObject>("headerTextItem");

		curText_ = createText(headerTextCache);
		nextText_ = createText(headerTextCache);

		scrollList_.itemSpacing = 10f;
		scrollList_.AddItem(curText_.GetComponent<UIListItemContainer>());
		scrollList_.AddItem(nextText_.GetComponent<UIListItemContainer>());

		var definesTable = Singleton<DefinesTableAccessor>.Instance;
		wait_ = definesTable.getValue( "hudHeaderTipsChangeTime" );
		waitRemain_ = wait_;

		HudUtil.setButtonDelegate( nextButton_, "nt_sys_000", () =>
		  {
				moveItem();
				waitRemain_ = wait_;
			}
			);

		scrollList_.controlIsEnabled = false;

		var screen = ServiceLocator<HudRoot>.Instance;
		// The next button's box collider is widened to the screen width minus 300 while keeping
		// its current height, so most of the header acts as the button.
		var h = nextButton_.GetComponent<Collider>().bounds.size.y;
		((BoxCollider)nextButton_.GetComponent<Collider>()).size = new Vector3( screen.ScreenWidthHalf * 2 - 300f, h, 1f ); 
	}


	public void initBottomInfoWin()
	{
		var headerTextCache = SceneResources.load<GameObject>("headerTextItem");
		curText_ = createTextForBottomInfoWin(headerTextCache);
		nextText_ = createTextForBottomInfoWin(headerTextCache);
		
		scrollList_.itemSpacing = 20f;
		scrollList_.AddItem(curText_.GetComponent<UIListItemContainer>());
		scrollList_.AddItem(nextText_.GetComponent<UIListItemContainer>());
		
		var definesTable = Singleton<DefinesTableAccessor>.Instance;
		wait_ = definesTable.getValue( "hudBottomNewsListChangeTime" );
		waitRemain_ = wait_;
		
		HudUtil.setButtonDelegate( nextButton_, "nt_sys_000", () =>
		                          {
			moveItem();
			waitRemain_ = wait_;
		}
		);

		scrollList_.controlIsEnabled = false;
	}

	public void changeCallBackAfterMoveInOneTurn( System.Action callback )
	{
		// A callback already pending is kept, and later ones are dropped until it fires.
		if( this.callBackAfterMoveInOneTurn_ != null ) return;

		this.callBackAfterMoveInOneTurn_ = callback;
	}

	public void setup( string[] texts )
	{
		var len = texts.Length;

		var TextData = new System.Collections.Generic.List<HeaderTextListItem.HeaderTextData>();
		for( var i = 0; i < len; ++i ) TextData.Add( new HeaderTextListItem.HeaderTextData( texts[i],null ) );
		
		setup( TextData );
	}

	public void setup( System.Collections.Generic.List<HeaderTextListItem.HeaderTextData> texts )
	{
		scrollList_.controlIsEnabled = false;

		Texts_ = texts;

		curIndex = 0;
		// The list must hold at least one entry, since index 0 is read here.
		curText_.update(Texts_[curIndex]);
		scrollList_.ScrollToItem(0, 0f);

		// Routine_ is stepped by update() rather than started here, so it is cleared by hand
		// along with isMovingItem.
		StopAllCoroutines();
		routine_ = null;
		isMovingItem = false;
	}

	private HeaderTextListItem createText(GameObject textPrefab)
	{
		var item = GameObject.Instantiate(textPrefab) as GameObject;
		var text = item.GetComponent<HeaderTextListItem>() as HeaderTextListItem;
		// Places the text at the left edge of the viewable area; the bottom variant below insets
		// it by 30 units and uses a smaller character size.
		text.setup( new Vector3(-scrollList_.viewableArea.x / 2f, 0, -1), Vector3.one * StringUtil.getCharacterSize2Scale( 28 ) );

		return text;
	}

	private HeaderTextListItem createTextForBottomInfoWin( GameObject textPrefab )
	{
		GameObject item = GameObject.Instantiate(textPrefab) as GameObject;
		HeaderTextListItem text = item.GetComponent<HeaderTextListItem>() as HeaderTextListItem;
		text.setup( new Vector3((-scrollList_.viewableArea.x + 60f)/ 2f, 0, -1), Vector3.one * StringUtil.getCharacterSize2Scale( 20 ) );
		
		return text;
	}

	//----------------------------------------------------.
	System.Collections.IEnumerator moveItemRoutine(HeaderTextListItem.HeaderTextData text)
	{
		this.isMovingItem = true;

		nextText_.update(text);
		// Scrolls over scrollTime_g while the loop below waits the same time, frame by frame.
		scrollList_.ScrollToItem(1, scrollTime_g);

		var remainTime = this.scrollTime_g;
		while( 0f < remainTime )
		{
			remainTime -= Time.deltaTime;
			yield return null;
		}

		// Copying the text into the first item and jumping back to index 0 without animation
		// leaves the list ready for the next advance.
		curText_.update(text);
		scrollList_.ScrollToItem(0, 0f);

		this.isMovingItem = false;
	}

	//----------------------------------------------------.
	private void moveItem()
	{
		// Runs before the guard so the end-of-turn callback can reset curIndex before it is
		// advanced.
		checkCallBack();

		if(isMovingItem || null == Texts_ || 1 >= Texts_.Count) {
			return;
		}

		// Wraps around: with 3 texts the index goes 0, 1, 2, 0.
		curIndex = (curIndex + 1) % Texts_.Count;

		var text = Texts_[curIndex];

		routine_ = moveItemRoutine( text );
	}

	/// <summary>
	/// dt drives the interval countdown, while moveItemRoutine measures its own wait with
	/// Time.deltaTime.
	/// </summary>
	public void update(float dt) {
		waitRemain_ -= dt;

		if( 0f >= waitRemain_ )
		{
			moveItem();
			waitRemain_ = wait_;
		}

		// 自動遷移用.
		if( routine_ != null )
		{
			// Each call advances the routine one step, so the move progresses only as often as
			// update is called.
			if( !routine_.MoveNext() ) routine_ = null;
		}
	}

	//----------------------------------------------------.
	private void checkCallBack()
	{
		if( isMovingItem || null == Texts_ ) return;

		var count = Texts_.Count;
		// Fires when curIndex points at the last text, for example index 2 of 3.
		if( curIndex + 1 >= count && callBackAfterMoveInOneTurn_ != null )
		{
			if( 1 < count )
			{
				// 最後のニュースを呼んだら,最初のニュースから要求を開始させるため、１つ前を指しておくのでありんす.

				callBackAfterMoveInOneTurn_();
				callBackAfterMoveInOneTurn_ = null;
				if( Texts_.Count > 1 ) curIndex = -1;
			}
			else
			{
				// With a single text curIndex stays 0.
				callBackAfterMoveInOneTurn_();
				callBackAfterMoveInOneTurn_ = null;
			}
		}
	}
}

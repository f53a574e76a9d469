using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System;

/// <summary>
/// ドラッグが上手く効かないから追加してるだけのボタン
/// </summary>
public class ChatOpenButton : UIBehaviour,
	IPointerClickHandler, IBeginDragHandler, IDragHandler, IEndDragHandler
{
	#region Field

	/// <summary>
	/// フリックかどうかの境目になるベクトル
	/// </summary>
	private readonly float flickMagnitude_ = 50.0f;

	#endregion Field



	#region public メソッド

	/// <summary>
	/// クリックしたとき
	/// </summary>
	/// <param name="eventData"></param>
	public void OnPointerClick( PointerEventData eventData )
	{
		if ( OnClick != null && ButtonComponent.IsInteractable() )
		{
            // The sound plays only when a click handler exists and the button is interactable.
            ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
			OnClick();
		}
	}

	/// <summary>
	/// ドラッグしたとき
	/// </summary>
	/// <param name="eventData"></param>
	public void OnDrag( PointerEventData eventData )
	{
		// A horizontal move of more than 50 in one frame counts as a flick. OnFlick is called
		// without a null check, so it must be assigned.
		if ( Mathf.Abs( eventData.delta.x ) > this.flickMagnitude_  && ButtonComponent.IsInteractable() )
		{
			OnFlick( eventData.delta );
		}
		else
		{
			if ( OnDragCall != null && ButtonComponent.IsInteractable() )
			{
				OnDragCall( eventData.position );
			}
		}
	}

	/// <summary>
	/// ボタンタップされたときに呼ばれるやつ
	/// </summary>
	public Action OnClick;

	/// <summary>
	/// ドラッグが始まったとき
	/// </summary>
	/// <param name="eventData"></param>
	public void OnBeginDrag( PointerEventData eventData ) { if ( OnBeginDragCall != null && ButtonComponent.IsInteractable() ) { OnBeginDragCall( eventData.position ); } }

	/// <summary>
	/// フリックが始まったとき
	/// </summary>
	public Action<Vector2> OnFlick;

	/// <summary>
	/// タップ、フリック等、一連の動作初動時に呼ばれるやつ
	/// </summary>
	public Action<Vector2> OnBeginDragCall;

	/// <summary>
	/// ドラッグ中呼ばれるやつ
	/// </summary>
	public Action<Vector2> OnDragCall;

	/// <summary>
	/// ドラッグ終わったとき呼ばれるやつ
	/// </summary>
	public Action<Vector2> OnEndDragCall;

	/// <summary>
	/// ドラッグ終わったとき
	/// </summary>
	/// <param name="eventData"></param>
	public void OnEndDrag( PointerEventData eventData ) { if ( OnEndDragCall != null && ButtonComponent.IsInteractable() ) { OnEndDragCall( eventData.position ); } }

	/// <summary>
	/// ココでButtonを使えるようにしてもらった
	/// </summary>
	public Button ButtonComponent { get; private set; }

	/// <summary>
	/// MonoBehaviour.Awake
	/// </summary>
	protected override void Awake()
	{
		// The Button is looked up once. The handlers above throw if the object has no Button.
		this.ButtonComponent = this.GetComponent<Button>();
	}

	#endregion public メソッド
}

using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Common/Buttonと併用する
/// ボタンアニメを管理するためのクラス
/// </summary>
public class ButtonAnimator : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerUpHandler, IPointerDownHandler
{
    Animator buttonAnimator;

    /// <summary>
    /// 開始処理
    /// </summary>
    void Start()
    {
        // An Animator must be on the same object, or every pointer handler throws on null.
        buttonAnimator = GetComponent<Animator>();
    }

    /// <summary>
    /// ポインターが現在のコンポーネントの上に入ったときに実行するイベント
    /// </summary>
    /// <param name="eventData"></param>
    public void OnPointerEnter(PointerEventData eventData)
    {
        buttonAnimator.SetTrigger("Highlighted");
    }

    /// <summary>
    /// ポインターが現在のコンポーネントから外れたときに実行するイベント
    /// </summary>
    /// <param name="eventData"></param>
    public void OnPointerExit(PointerEventData eventData)
    {
        buttonAnimator.SetTrigger("Normal");
    }
    
    /// <summary>
    /// ゲームオブジェクト上でマウスボタンが離されたときに実行するイベント
    /// </summary>
    /// <param name="eventData"></param>
    public void OnPointerUp(PointerEventData eventData)
    {
        // Releasing the button returns it to Normal even if the pointer is still over it. It does
        // not go back to Highlighted until the pointer re-enters.
        buttonAnimator.SetTrigger("Normal");
    }

    /// <summary>
    /// ゲームオブジェクト上でマウスボタンが押下されたときに実行するイベント
    /// </summary>
    /// <param name="eventData"></param>
    public void OnPointerDown(PointerEventData eventData)
    {
        buttonAnimator.SetTrigger("Pressed");
    }

}

/*
 * Scene-side frame of every dialog: on start it fetches its DialogBase from the init hash and lets
 * it build and lay out content. It then wires the full-screen mask, close button and Android back
 * key to close, and plays a short scale-in; closing pops the back-key action and scales out.
 * calcLayout sizes the base panel around the content and places the header, content root and close
 * button relative to the panel's top and right edges.
 */
using System.Collections;
using UnityEngine;

public partial class DialogBaseFrame : HudScenePrefab
{
	private const float headerPanelPosOffset_g = 23.0f;
	private const float contentRootPosOffset_g = 63.0f;
	private const float closeButtonPosOffset_g = 32.0f;
	private const float basePanelWidthOffset_g = 59.0f;
	private const float basePanelHeightOffset_g = 90.0f;
	private const float headerPanelWidthOffset_g = 10.0f;
	private const float scaleTime_ = 0.075f; // アニメ時間

	public const string dialogBaseKey_g = "dialogBase";

	[SerializeField] private Transform scaleRoot_ = null;
	[SerializeField] private UIButton basePanel_ = null;
	[SerializeField] private UIButton headerPanel_ = null;
	[SerializeField] private SpriteText headerText_ = null;
	[SerializeField] private UIButton closeButton_ = null;
	[SerializeField] private Transform contentRoot_ = null;

	[SerializeField] private UIButton mask_ = null;

	private DialogBase dialogBase_ = null;

	protected override IEnumerator onStart(Hashtable initHash)
	{
		HashAccessor ha = new HashAccessor(initHash);
		dialogBase_ = ha.get<DialogBase>(dialogBaseKey_g);
		dialogBase_.setup(this);

		var root = ServiceLocator<HudRoot>.Instance;
		// Doubling the half sizes covers the whole screen, so a tap on the mask anywhere closes
		// the dialog.
		mask_.SetSize(root.ScreenWidthHalf * 2.0f, root.ScreenHeightHalf * 2.0f);
		mask_.CalcSize();
		HudUtil.setButtonDelegate(mask_, "nt_sys_000", () => close(null), false);
		HudUtil.setButtonDelegate(closeButton_, "nt_sys_000", () => close(null), false);
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(() => close(null));

		// Input stays locked while the scale animation plays and is unlocked once it finishes.
		UIManager.instance.LockInput();
		yield return StartCoroutine(windowScale(0.0f, 1.0f));
		UIManager.instance.UnlockInput();
	}

	protected override IEnumerator onClose()
	{
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);

		UIManager.instance.LockInput();
		yield return StartCoroutine(windowScale(1.0f, 0.0f));
		UIManager.instance.UnlockInput();
	}

	/// <summary>
	/// ウィンドウの拡大縮小をアニメ
	/// </summary>
	/// <param name="start"></param>
	/// <param name="end"></param>
	/// <returns></returns>
	private IEnumerator windowScale(float start, float end)
	{
		// Scale advances by frame time over scaleTime_ (0.075 s), about five frames at 60 fps;
		// Mathf.Lerp clamps t at 1, and the end scale is set once more after the loop.
		scaleRoot_.localScale = start * Vector3.one;
		float time = 0.0f;
		while (time < scaleTime_)
		{
			time += Time.deltaTime;
			scaleRoot_.localScale = Mathf.Lerp(start, end, time/scaleTime_) * Vector3.one;
			yield return null;
		}
		scaleRoot_.localScale = end * Vector3.one;
	}

	/// <summary>
	/// 各スプライトの大きさを再計算
	/// </summary>
	public void calcLayout(Vector2 contentSize)
	{
		// Example: the content manager's minimum 500×250 gives a 559×340 panel, a 549-wide header
		// at y 147, the content root at y 107 and the close button at x 247.5; contents stack
		// downward from the content root.
		float baseWidth = contentSize.x + basePanelWidthOffset_g;
		float baseHeight = contentSize.y + basePanelHeightOffset_g;

		basePanel_.SetSize(baseWidth, baseHeight);
		basePanel_.CalcSize();

		float headerWidth = baseWidth - headerPanelWidthOffset_g;
		headerPanel_.SetSize(headerWidth, headerPanel_.height);

		headerPanel_.transform.localPosition = new Vector3(0.0f, (baseHeight/2.0f) - headerPanelPosOffset_g, -2.0f);
		contentRoot_.transform.localPosition = new Vector3(0.0f, (baseHeight/2.0f) - contentRootPosOffset_g, -2.0f);
		closeButton_.transform.localPosition = new Vector3((baseWidth/2.0f) - closeButtonPosOffset_g, 0.0f, -1.0f);
	}

	/// <summary>
	/// コンテンツルートを返す
	/// </summary>
	/// <returns></returns>
	public Transform getContentRoot()
	{
		return contentRoot_;
	}

	/// <summary>
	/// ヘッダテキストをセットする
	/// </summary>
	/// <param name="text"></param>
	public void setHeaderText(string text)
	{
		headerText_.Text = text;
	}

	/// <summary>
	/// ダイアログを閉じる
	/// </summary>
	public void close(Hashtable hash)
	{
		onDelete(hash);
	}
}

/*
 * Shows a full-screen poster of event images that the player pages through, with one dot per image
 * and arrow buttons; it then plays a closing animation and destroys itself. create instantiates
 * the prefab, and setup builds the pages and wires the buttons and the back key to one exit
 * action. startAction and destroy block input while the bg Animator's appear or close animation
 * runs, waiting on EventBossPosterAnime's flags. OnDestroy frees the pages, the dots and the
 * back-key entry.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class EventBossPoster : MonoBehaviour
{
	private const float slotWidth		= 20.0f;
	[SerializeField] private UIButton panel;
	[SerializeField] private GameObject bg;
	[SerializeField] private UIButton button;
	[SerializeField] private UIButton exit;
	[SerializeField] private UIButton[] arrow;
	[SerializeField] private SpriteText buttonText;
	[SerializeField] private UIScrollList scrollList_;
	[SerializeField] private SimpleSprite image;
	[SerializeField] private PackedSprite pot_;
	private List<GameObject> ItemList_;
	private List<CampaignTopicPanel> ImageList_;
	/// <summary>
	/// Page the arrows move from; kept in step by the snapped delegate.
	/// </summary>
	private int scrollIndex_;
	private bool isDestroyNow_;
	private int androidBackKeyActionId_;
	private System.Action endCallback_;

	public static EventBossPoster create()
	{
		GameObject prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "eventBossPoster");
		GameObject posterPrefab = Instantiate(prefab) as GameObject;
		EventBossPoster ebPoster = posterPrefab.GetComponent<EventBossPoster>();

		return ebPoster;
	}

	/// <summary>
	/// Each non-empty path whose texture loads becomes a page, and failed ones are freed and
	/// destroyed. Multi-touch stays off until destroy ends.
	/// </summary>
	public void setup(List<string> path, System.Action inEndCallback)
	{
		if (this.ItemList_ == null) {
			this.ItemList_ = new List<GameObject> ();
		}
		if (this.ImageList_ == null) {
			this.ImageList_ = new List<CampaignTopicPanel> ();
		}

		this.endCallback_ = inEndCallback;
		this.isDestroyNow_ = false;
		HudRoot hudRoot = ServiceLocator<HudRoot>.Instance;
		HudMain.MultiTouchEnable = false; 


		// The panel is sized to the whole screen and its offset scaled from the base resolution,
		// e.g. a half-width of 480 over a base of 640 × 0.5 gives scaleX 1.5.
		float scaleX = hudRoot.ScreenWidthHalf / (Configs.baseScreenWidth_g * 0.5f);
		float scaleY = hudRoot.ScreenHeightHalf / (Configs.baseScreenHeight_g * 0.5f);

		Vector3 posVector = this.panel.transform.localPosition;
		this.panel.SetSize(hudRoot.ScreenWidthHalf*2, hudRoot.ScreenHeightHalf*2);
		this.panel.CalcSize();
		this.panel.transform.localPosition = -this.transform.localPosition + new Vector3(posVector.x * scaleX, posVector.y * scaleY, posVector.z);
		this.buttonText.Text = MessageTableAccessor.Instance.getMessage("SystemMsg_Close");

		// Ignored once closing has begun or while the list scrolls, so repeated taps start destroy
		// only once.
		System.Action exitAction = delegate() {
			if(this.isDestroyNow_ == true || scrollList_.IsScrolling == true) return;
			StartCoroutine(this.destroy(this));
		};

		HudUtil.setButtonDelegate(this.exit, "nt_sys_001", delegate() {
			exitAction();
		});

		HudUtil.setButtonDelegate(this.button, "nt_sys_001", delegate() {
			exitAction();
		});

		this.androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(exitAction);

		QuestUvCache uvCache = ServiceLocator<QuestUvCache> .Instance;
		// 画像の数で決める.
		int pathNum = path.Count;
		int potNum = 0;

		// 画像を読み込む.
		for (int i = 0; i < pathNum; i++) {


			if(path[i] == string.Empty){
				continue;
			}

			// ポスターの画像を拾う.
			CampaignTopicPanel item = CampaignTopicPanel.create(path[i], CampaignTopicPanel.MaskType.Haze);
			if (item.MainTexture == null) {
				item.free();
				Destroy(item.gameObject);
				continue;
			}

			item.gameObject.AddComponent<UIListItemContainer>();

			potNum +=1;

			this.scrollList_.AddItem(item.gameObject);
			this.ImageList_.Add(item);
		}

		for (int i = 0; i < potNum ; i++) {
			PackedSprite pot = UnityEngine.Object.Instantiate (this.pot_) as PackedSprite;
			pot.transform.parent = this.pot_.transform.parent;
			// Dots are centred: with 3 pages and a width of 20 they sit at -20, 0 and 20.
			pot.transform.localPosition = Vector3.right * slotWidth * (i - potNum / 2.0f + 0.5f);
			// Child i+1 is the i-th clone, taking the template pot_ as child 0; every dot starts
			// on animation 1, and the first is switched to 0 below.
			this.pot_.transform.parent.GetChild(i+1).GetComponent<PackedSprite>().PlayAnim(1);
			this.ItemList_.Add(pot.gameObject);
		}

		this.arrow[0].gameObject.SetActive(false);
		this.pot_.gameObject.SetActive (false);
		// With zero or one page both arrows are hidden; otherwise only the back arrow starts
		// hidden.
		if (potNum <= 1) {

			this.arrow[0].gameObject.SetActive(false);
			this.arrow[1].gameObject.SetActive(false);
		}
		if (potNum != 0) {
			this.pot_.transform.parent.GetChild(1).GetComponent<PackedSprite>().PlayAnim(0);
		}


		((AutoSpriteControlBase)this.arrow[0]).SetValueChangedDelegate(delegate(IUIObject obj)
		{
			this.scrollList_.ScrollToItem(--this.scrollIndex_, 0.1f);
		});
		((AutoSpriteControlBase)this.arrow[1]).SetValueChangedDelegate(delegate(IUIObject obj)
		{
			this.scrollList_.ScrollToItem(++this.scrollIndex_, 0.1f);
		});
		this.scrollList_.AddItemSnappedDelegate(delegate(IUIListObject item)
		                                        {
			// On each snap the arrows follow the page: the first page shows only forward, the last
			// only back and the others both; with a single page they are left alone. The current
			// page's dot plays animation 0 and the rest play 1.
			int index = item.Index;
			this.scrollIndex_ = index;
			//画像が一枚の場合は画像の上下移動ボタンを非表示.

			if(potNum != 1){
				if(index == 0){
					this.arrow[0].gameObject.SetActive(false);
					this.arrow[1].gameObject.SetActive(true);
				}else if(index == potNum - 1){
					this.arrow[1].gameObject.SetActive(false);
					this.arrow[0].gameObject.SetActive(true);
				}else{
					this.arrow[1].gameObject.SetActive(true);
					this.arrow[0].gameObject.SetActive(true);
				}
			}
			for(int i = 0; i < potNum ; i++){
				if(index == i){
					this.pot_.transform.parent.GetChild(i + 1).GetComponent<PackedSprite>().PlayAnim(0);
				}else{
					this.pot_.transform.parent.GetChild(i + 1).GetComponent<PackedSprite>().PlayAnim(1);

				}
			}

		});

	}
	
	/// <summary>
	/// Starts the close animation (amNo 2) and blocks input until disapper has set finish, then
	/// runs the end callback, restores multi-touch and destroys the given instance.
	/// </summary>
	public IEnumerator destroy(EventBossPoster in_inst)
	{
		this.isDestroyNow_ = true;
		float toY = 0;
		float fromY = 1.0f;
		this.bg.GetComponent<Animator>().SetInteger("amNo", 2);

		UIManager.instance.blockInput = true;
		while (this.bg.GetComponent<EventBossPosterAnime>().finish == false)
		{
			yield return null;
		}
		UIManager.instance.blockInput = false;

		if (this.endCallback_ != null) 
		{
			this.endCallback_();
		}
		HudMain.MultiTouchEnable = true; 
		Destroy(in_inst.gameObject);
	}

	/// <summary>
	/// Removes the items from the list first, then frees and destroys the pages and destroys the
	/// dots.
	/// </summary>
	void OnDestroy()
	{
		ServiceLocator<QuestUvCache>.clear();

		for(int i = scrollList_.Count - 1; i >= 0; i--)
		{
			scrollList_.RemoveItem(i, false);
		}
		foreach(var item in this.ImageList_)
		{
			item.free();
			Destroy(item.gameObject);
		}
		foreach(var item in ItemList_)
		{
			Destroy(item.gameObject);
		}
		HudMain.Instance.popAndroidBackKeyAction(this.androidBackKeyActionId_);
		this.ItemList_ = null;
		this.ImageList_ = null;
	}

	/// <summary>
	/// Plays the appear animation (amNo 1) with input blocked until isAppearanceFinish is set.
	/// </summary>
	public IEnumerator startAction()
	{
		float toY = 200;
		float fromY = 0f;
		this.bg.GetComponent<Animator>().SetInteger("amNo", 1);

		UIManager.instance.blockInput = true;
		EventBossPosterAnime anime = this.bg.GetComponent<EventBossPosterAnime>();
		while (anime.isAppearanceFinish == false)
		{
			yield return null;
		}

		UIManager.instance.blockInput = false;
	}
}

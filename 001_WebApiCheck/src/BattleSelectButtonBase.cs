/*
 * Sets up a quest or battle select button from a SETUP_DATA_ST value: name, level and description
 * texts, a state badge, an optional thumbnail and an optional boost view. Taps are then passed to
 * onPush subscribers. createPrefab only loads the prefab, while createInst instantiates it and
 * calls setup, returning null if any step fails.
 */
using UnityEngine;

public class BattleSelectButtonBase : MonoBehaviour
{
	// ブーストバッジ表示領域分伸ばす
	private const float boostAddBgHeight_g = 160f;

	public struct SETUP_DATA_ST
	{
		public string id;					// 独自ID
		public string nameText;				// 表示名
		public string descText;				// 説明
		public string imageSpName;			// サムネイルImage名
		public string lvText;				// Lv.n    nは必要Lv.、難易度等
		public bool isNew;					// new
		public bool bClear;					// クリア
		public int state;					// クリア状態　State.enumを使用
		public Vector3 nameTextPosOffset;	// 表示名の表示座標調整用
		public bool isBackDisp;				// 裏面表示を行うか
		public bool isUseTextMesh;			// TextMeshを使用するか
		public bool isArrowIconDisp;		// ArrowIconを表示するか
		public string updateTimeText;		// クリアしたときに表示するアップデートタイム

		public int boostMonsId;
		public float boostForce;
		public long boostEndAt;
		public string boostMsgId;

		/// <summary>
		/// A null hash sets boostForce to -1, which fails the positive check in setup, so no boost
		/// view is shown. Otherwise key "3" holds a sub-hash with force at "1" and monster id at
		/// "0", key "1" holds the end time and key "2" the message id.
		/// </summary>
		public void setBoostData(HashAccessor ha)
		{
			if (ha == null)
			{
				// データが無かったら表示しない。
				boostForce = -1f;
				boostMonsId = 0;
				boostEndAt = 0;
				boostMsgId = string.Empty;
			}
			else
			{
				boostForce = ha["3"].getFloat("1");
				boostMonsId = ha["3"].getInt("0");
				boostEndAt = ha.getLong("1");
				boostMsgId = ha.getString("2");
			}
		}
	}

	public enum State
	{
		None,
		New,		// New
		AllClear,	// フルクリア
		AllComplete	// 全踏破
	};

	[SerializeField] private SpriteText		nameText_;
	[SerializeField] public TextMesh		nameTextMesh_;
	[SerializeField] private SpriteText		descText_;
	[SerializeField] public SpriteText		lv_;
	[SerializeField] private SimpleSprite	imageSprite_;
	[SerializeField] private PackedSprite	exIcon_;
	[SerializeField] private UIButton		buttonObj_;

	[SerializeField] public BTButton see_;

	[SerializeField] private GameObject		back_;
	[SerializeField] private GameObject		arrowIcon_;

	[SerializeField] private Transform		boostViewRoot_;

	System.Action<BattleSelectButtonBase> onPush_;
	public event System.Action<BattleSelectButtonBase> onPush
	{
		add	   { this.onPush_ += value; }
		remove { this.onPush_ -= value; }
	}

	public SETUP_DATA_ST			setupData { get; private set; }
	public UIButton bg { get { return buttonObj_; } set{} }

	/// <summary>
	/// Returns whichever name object is in use: the SpriteText while it is active, else the
	/// TextMesh if one is assigned, else the SpriteText again.
	/// </summary>
	public GameObject nameTextObj
	{
		get
		{
			if (nameText_.gameObject.activeSelf)
				return nameText_.gameObject;

			if (nameTextMesh_ != null)
				return nameTextMesh_.gameObject;

			return nameText_.gameObject;
		}
		private set {}
	}


	public static GameObject createPrefab ()
	{
		GameObject prefab = SceneResources.load< GameObject >( "globalAssets.unity3d", "battleSelectButtonBase" );
		return prefab;
	}

	public static BattleSelectButtonBase createInst (GameObject in_prefab, SETUP_DATA_ST in_setupData)
	{
		if (in_prefab == null)
			return null;

		GameObject gameObj = Instantiate( in_prefab ) as GameObject;
		if (gameObj == null)
			return null;

		BattleSelectButtonBase button = gameObj.GetComponent< BattleSelectButtonBase >();
		if (button != null)
		{
			button.setup (in_setupData);
			return button;
		}

		return null;
	}

	/// <summary>
	/// The name offset is added to the current position, so calling setup twice on one instance
	/// moves the name twice.
	/// </summary>
	public bool setup (SETUP_DATA_ST in_setupData)	// 純粋にパラメータを反映させる
	{
		this.setupData = in_setupData;

		if (see_ != null) see_.gameObject.SetActive (false);

		if (back_ != null)
			back_.SetActive (in_setupData.isBackDisp);

		if (arrowIcon_ != null)
			arrowIcon_.SetActive (in_setupData.isArrowIconDisp);

		if (nameTextMesh_ != null && in_setupData.isUseTextMesh)
		{
			nameTextMesh_.text = in_setupData.nameText;
			nameTextMesh_.gameObject.transform.localPosition += in_setupData.nameTextPosOffset;
			nameText_.gameObject.SetActive (false);
		}
		else
		{
			nameText_.Text = in_setupData.nameText;
			nameText_.gameObject.transform.localPosition += in_setupData.nameTextPosOffset;

			if (nameTextMesh_ != null)
				nameTextMesh_.gameObject.SetActive (false);
		}


		lv_.Text = in_setupData.lvText;
		if (in_setupData.descText != null)
		{
			descText_.Text = in_setupData.descText;
		}

		// state is cast to State; any value other than New, AllClear or AllComplete hides the
		// badge.
		switch ((State)in_setupData.state)
		{
		case State.AllComplete:	exIcon_.PlayAnim("complete");	break;
		case State.AllClear:	exIcon_.PlayAnim("clear");		break;
		case State.New:			exIcon_.PlayAnim("new");		break;
		default:				exIcon_.gameObject.SetActive(false);	break;
		}
		// The boost view appears only while the force is positive and the end time, in server
		// seconds, is still ahead. The background then grows to a height of 160 to fit it.
		if(setupData.boostForce>0f && setupData.boostEndAt > ServiceLocator<ClockTimer>.Instance.ServerSec)
		{
			var boost = Instantiate(SceneResources.load< GameObject >( "globalAssets.unity3d", "battleSelectButtonBoostView")) as GameObject;

			boost.transform.parent = boostViewRoot_;
			boost.transform.localPosition = Vector3.zero;
			boost.GetComponent<BattleQuestBoostView>().setup(setupData);
			bg.SetSize(bg.width, boostAddBgHeight_g);
		}
		if (string.IsNullOrEmpty (in_setupData.imageSpName) == false)
		{
			if (in_setupData.imageSpName != string.Empty)
			{
				QuestUvCache cache = ServiceLocator<QuestUvCache>.Instance;

				// IndexOf must be at least 1, so "stage" counts only after the first character.
				// "m_stage01" uses the stage header at a fixed 112 by 72, while "stage01" falls
				// through to the area thumbnail, sized from its UV rectangle.
				if (in_setupData.imageSpName.IndexOf ("stage") >= 1)
				{
					// 設定されているimageSpNameにstageと言う文字列が含まれている場合は特例でメインストーリー用の処理を通す
					Rect uvCoord = cache.getUvCoords (QuestUvCache.SelectType.StageHeader, in_setupData.imageSpName);
					imageSprite_.SetMaterial (cache.getMaterial(QuestUvCache.SelectType.StageHeader, in_setupData.imageSpName));
					imageSprite_.SetSize (112.0f, 72.0f);
					imageSprite_.SetUVsFromPixelCoords (uvCoord);
				}
				else
				{
					Rect uvCoord = cache.getUvCoords(QuestUvCache.SelectType.AreaThum, in_setupData.imageSpName);
					imageSprite_.SetMaterial(cache.getMaterial(QuestUvCache.SelectType.AreaThum, in_setupData.imageSpName));
					imageSprite_.SetSize(uvCoord.width, uvCoord.height);
					imageSprite_.SetUVsFromPixelCoords(uvCoord);
				}
			}
		}
		else
		{
			// 画像名が設定されていないときはOFFにする
			imageSprite_.gameObject.SetActive(false);
		}

		buttonObj_.SetInputDelegate (onButtonInput);

		return true;
	}

	/// <summary>
	/// Input is ignored when nobody is subscribed. Only a tap plays the system sound and invokes
	/// the handlers with this button.
	/// </summary>
	void onButtonInput (ref POINTER_INFO ptr)
	{
		if (this.onPush_ == null)
			return;

		if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
		{
			ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
			this.onPush_ (this);
		}
	}
}

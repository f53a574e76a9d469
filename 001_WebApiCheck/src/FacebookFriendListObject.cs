/*
 * A list row that shows one friend: name, level, trophy count, last login, guild emblem, an
 * optional monster icon and an optional Facebook picture. It also reports taps on the row.
 * createInst loads the prefab once, instantiates it and fills the fixed labels from the message
 * table. setup then writes the per-friend values and borrows a monster icon from the shared pool.
 * free hands that icon back to the pool. Taps on bg_ reach ddi, which passes this row to callBack.
 */
using UnityEngine;

public class FacebookFriendListObject : MonoBehaviour {
	
	[SerializeField]
	private BTButton bg_;
	[SerializeField]
	private SpriteText loginTimeLabel_;
	[SerializeField]
	private SpriteText loginTime_;
	[SerializeField]
	private SpriteText trophyNumLabel_;
	[SerializeField]
	private SpriteText trophyNum_;
	[SerializeField]
	private SpriteText userLv_;
	[SerializeField]
	private TextMesh userName_;
	[SerializeField]
	private GameObject monsterBg_;
	[SerializeField]
	private GameObject fbIconBg_;
	[SerializeField]
	private PackedSprite fbIcon_;
	[SerializeField]
	private utilityObject guildEmblem_;


	private monsterIcon monsterIcon_;
	/// <summary>
	/// Loaded on the first createInst call and shared by every later instance, so the asset is
	/// looked up only once.
	/// </summary>
	private static GameObject prefab = null;
	public string index_ = string.Empty;
	
	public class SetupData {
		public string userName {get; set;}
		public int userLv {get; set;}
		public int tropyNum {get; set;}
		public string lastLoginTime {get; set;}
		public summonMonsterStatus monsterStatus {get; set;}
		public string guildFlagID {get; set;}
	}
	
	public System.Action<FacebookFriendListObject> callBack = null;
	
	public static FacebookFriendListObject createInst() {
		if (prefab == null) {
			prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "facebookFriendListObject");
		}
		
		GameObject obj = (GameObject)GameObject.Instantiate(prefab);
		if(obj == null) {
			return null;
		}
		
		FacebookFriendListObject p = obj.GetComponent<FacebookFriendListObject>();
		MessageTableAccessor msg = Singleton<MessageTableAccessor>.Instance;
		p.trophyNumLabel_.Text = msg.getMessage ("SystemMsg_TrophyNum");
		p.loginTimeLabel_.Text = msg.getMessage ("SystemMsg_LastLoginNoun");
		return p;
	}

	public void setFacebookIconTexture(Texture tex) {
		if(tex != null) {
			fbIcon_.gameObject.SetActive (true);
			fbIcon_.GetComponent<Renderer>().material.mainTexture = tex;
			
			// The full UV rect shows the whole texture, sized 72x72 like the monster icon. The +=
			// moves the icon one unit along -z from its current local position, so each further
			// call moves it one more unit.
			fbIcon_.SetUVs(new Rect(0f, 0f, 1f, 1f));
			fbIcon_.SetSize (72f, 72f);
			fbIcon_.transform.parent = fbIconBg_.transform;
			fbIcon_.transform.localPosition += Vector3.back;
		}
	}
	
	public void free() {
		// Stops any coroutine started under this name on this component before the pooled icon is
		// released.
		StopCoroutine ("webImageCrate");
		
		if(monsterIcon_ != null) {
			// The icon is detached first so that later destruction of this row does not also
			// destroy the pooled icon.
			monsterIcon_.transform.parent = null;
			ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.free(monsterIcon_);
		}
		
		// Cleared so that a second free call does not return the same icon to the pool twice.
		monsterIcon_ = null;
	}
	/// <summary>
	/// monsterIcon_ is overwritten when monsterStatus is set, so free must run before a row is set
	/// up again for the earlier icon to return to the pool.
	/// </summary>
	public void setup(string index, SetupData data, Texture fbIconText = null, System.Action<FacebookFriendListObject> in_callBack = null ) {
		MessageTableAccessor msg = Singleton<MessageTableAccessor>.Instance;
		userName_.text = data.userName;
		userLv_.Text = StringUtil.format (msg.getMessage ("SystemMsg_LevelValue"), data.userLv);

		// Concatenation gives decimal text, e.g. 12 becomes "12".
		trophyNum_.Text = "" + data.tropyNum;
		loginTime_.Text  = data.lastLoginTime;
		guildEmblem_.AnimName = data.guildFlagID;
		index_ = index;
		if (data.monsterStatus != null) {
			monsterIcon_ = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.alloc();
			monsterIcon_.setup (data.monsterStatus, 72, 72, monsterIcon.ParameterView.None);
			monsterIcon_.transform.parent = monsterBg_.transform;
			// A z of -0.1 offsets the icon slightly from monsterBg_'s plane while keeping it
			// centred on it.
			monsterIcon_.transform.localPosition = new Vector3(0f,0f,-0.1f);
			monsterIcon_.transform.localScale = Vector3.one;
			monsterIcon_.gameObject.SetActive(true);
		}

		if(fbIconText != null) {
			setFacebookIconTexture(fbIconText);
		}
		else {
			// Hiding the icon keeps a reused row from showing an earlier friend's picture.
			fbIcon_.gameObject.SetActive(false);
		}
		
		callBack = in_callBack;
		bg_.SetInputDelegate (ddi);
	}
	
	void ddi(ref POINTER_INFO ptr) {
		// Only TAP events are forwarded, and with no callBack set a tap does nothing.
		if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP) {
			if (callBack != null)
			{
				callBack(this);
			}
		}
	}
}

/*
 * Displays one skill as an icon with a level caption and a locked caption. Instances come from
 * createInst, which instantiates the prefab and runs setup to clear the level text, set the locked
 * text and select the active sprite. Assigning attachSkillData runs Update, as does each later
 * Unity frame while data is set. Update writes the level text and looks up the skill's image name,
 * which changeIcon splits into a type letter and a frame number. curIconSprite_ is shared state:
 * getIconSprite switches it between the two sprites, and setState and changeIcon act on whichever
 * is current.
 */
using UnityEngine;

public class DragonSkillIcon : MonoBehaviour {

	/// <summary>
	/// アイコンとして表示するスキルのデータ。
	/// </summary>
	private DragonDataContainer.Data.SkillData skillData_;
	public DragonDataContainer.Data.SkillData attachSkillData {
		get { return skillData_; }
		// Calling Update here refreshes the caption and icon as soon as the data is assigned,
		// instead of waiting for the next frame.
		set {
			skillData_ = value;
			Update();
		}
	}

	[SerializeField]
	private PackedSprite activeIconSprite_;

	[SerializeField]
	private PackedSprite passiveIconSprite_;

	/// <summary>
	/// 検証目的で経験値表示用テキストを参照できるようにしておく。
	/// </summary>
	[SerializeField]
	public SpriteText lvText_;

	[SerializeField]
	private SpriteText lockedText_;

	/// <summary>
	/// 今どっちのスプライトを使用しているのかを判別するため。
	/// </summary>
	private PackedSprite curIconSprite_;
	public PackedSprite CurrentIconSprite {
		get { return curIconSprite_; }
		set { curIconSprite_ = value; }
	}

	public static readonly string iconNameDummyName_g = "dummy";
	private readonly string imgNameFormat_ = "anima_icon";
	private readonly char activeTypeChar = 'A';
	/// <summary>
	/// Count of trailing characters of an image name that are read as the icon number.
	/// </summary>
	private readonly int iconIdDigitNum_ = 3;

	public enum eSTATE {
		none,			// いずれでもない
		InLV,			// 通常のLV表記
		InLook,			// マテリアル選択時。閲覧のみ。
		focusOnly,		// フォーカスのみ。テキスト、アイコン等を非表示。
	};

	public static GameObject createPrefab() {
		//Firstの場合だった
		GameObject prefab = SceneResources.load<GameObject>("firstLoadAssets.unity3d", "dragonSkillIcon");
		return prefab;
	}

	// 生成
	public static DragonSkillIcon createInst( GameObject in_prefab ) {
		GameObject inst = GameObject.Instantiate(in_prefab) as GameObject;
		DragonSkillIcon instScr = inst.GetComponent<DragonSkillIcon>();
		if(!instScr.setup()) {
			return null;
		}

		return instScr;
	}

	// 削除
	public static void deleteInst( DragonSkillIcon in_inst ) {
		if(in_inst == null) {
			return;
		}
		GameObject.Destroy(in_inst.gameObject);
	}

	/// <summary>
	/// Only drops the data, so the text and icon already shown stay as they were, because Update
	/// does nothing while the data is null.
	/// </summary>
	public void clear() {
		skillData_ = null;
	}

	public void changeIcon(string in_name) {
		// While the current sprite is hidden, for example after setState(focusOnly), icon changes
		// are ignored.
		if(!CurrentIconSprite.gameObject.activeSelf) {
			return;
		}

		if(string.IsNullOrEmpty(in_name)) {
			return;
		}

		/*
		anima_icon_int_01
		というアイコンを指定したい場合は以下の感じになる。
		*/
		char type = in_name.Replace(imgNameFormat_, string.Empty)[0];//AかPが混ぜられる。
		string idNumStr = in_name.Substring(in_name.Length - iconIdDigitNum_, iconIdDigitNum_);
		int idNum = 0;
		if(!int.TryParse(idNumStr, out idNum)) {
			return;
		}
		//ImageSequencePackerに格納されているインデックスは0から連番なので念のため1引く。
		idNum--;

		CurrentIconSprite = getIconSprite(type);
		CurrentIconSprite.SetFrame(0, idNum);

		lvText_.enabled = true;	// 複数回呼んだのが徐々に縮む原因だった
	}


	public void setState(eSTATE in_state) {
		// Every state starts by showing the current sprite, and only focusOnly hides it again.
		// InLV leaves the locked caption as it was.
		CurrentIconSprite.gameObject.SetActive( true );

		if( in_state == eSTATE.none ) {
			lvText_.gameObject.SetActive( false );
			lockedText_.gameObject.SetActive( false );
		} else if( in_state == eSTATE.InLV ) {
			lvText_.gameObject.SetActive( true );
		} else if( in_state == eSTATE.InLook ) {
			lvText_.gameObject.SetActive( false );
			lockedText_.gameObject.SetActive( true );
		} else if(in_state == eSTATE.focusOnly) {
			lvText_.gameObject.SetActive( false );
			lockedText_.gameObject.SetActive( false );
			CurrentIconSprite.gameObject.SetActive(false);
		}
	}

	public void setTextScale(Vector3 in_scale) {
		lvText_.transform.localScale = in_scale;
		lockedText_.transform.localScale = in_scale;
	}

	/// <summary>
	/// タイプ文字に応じて充当するスプライトを変更する。
	/// </summary>
	private PackedSprite getIconSprite(char type) {
		if(this.activeTypeChar == type) {
			activeIconSprite_.gameObject.SetActive(true);
			passiveIconSprite_.gameObject.SetActive(false);
			return activeIconSprite_;
		} else {
			activeIconSprite_.gameObject.SetActive(false);
			passiveIconSprite_.gameObject.SetActive(true);
			return passiveIconSprite_;
		}
	}

	/// <summary>
	/// スキルのアイコン表示レイヤーを設定する。
	/// </summary>
	public void setIconLayer(int layer) {
		activeIconSprite_.gameObject.layer = layer;
		passiveIconSprite_.gameObject.layer = layer;
	}

	bool setup() {
		lvText_.Text = string.Empty;
		lockedText_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_Locked");//"LOCKED"
		// Starts on the active sprite, which also hides the passive one.
		CurrentIconSprite = getIconSprite(activeTypeChar);
		setState(eSTATE.none);
		return true;
	}

	void Update() {
		if( skillData_ != null ) {
			//スキル自体が採用しているパターンをつかう
			
			//迂闊なことをするとMessageTableの置き換えマップに入れているものが置き換わってしまうので、
			//別の文字列として切り出しておく
			string lvstr = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_LevelValue");
			
			lvText_.Text = StringUtil.format(
				lvstr, skillData_.lvNum_.ToString()
				);
			
			Dragon_skillTableAccessor tableAccessor = Singleton<Dragon_skillTableAccessor>.Instance;
			string imgName = tableAccessor.getImgName(skillData_.idName_);
			// A null name leaves the previous icon on screen.
			if(imgName != null) {
				changeIcon(imgName);
			}
		}
	}
}

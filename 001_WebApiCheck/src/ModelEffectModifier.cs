/*
 * Lets child "controller" objects drive the look of a target object's hierarchy through their
 * local positions. setup records the target, then parses each transform under it whose name
 * contains '@': the first part names the object to change, a number picks a material slot, and a
 * keyword picks the effect. Each parsed name becomes a Modifier that Update runs every frame while
 * the target is active in the hierarchy. With isSequentialAnimationPlay set, setup also queues the
 * target's non-looping animation states to play one after another through end callbacks.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class ModelEffectModifier : MonoBehaviour
{
	const string command_uvOffset_g = "uv";
	const string command_materialColor_g = "mtlc";
	const string command_materialAlpha_g = "mtla";
	const string command_objectAlpha_g = "obja";
	const string command_objectVisible_g = "objv";
	const string command_objectRotate_g = "rot";
	const string command_objectScale_g = "scl";
	const char command_delimiter_g = '@';
	enum ModifierMode
	{
		invalid = 0,
		usOffset,
		materialColor,
		materialAlpha,
		objectAlpha,
		objectVisible,
		objectRotation,
		objectScale,
	}

	Animation animation_;
	int currentAnimationIndex_ = 0;

	// parameter
	public GameObject targetObject_;
	List<Modifier> modifiers_ = new List<Modifier>();
	List<AnimationState> animationStates_ = new List<AnimationState>();
	public bool isSequentialAnimationPlay = false;

	/// <summary>
	/// Any string the current culture parses as a number counts, with any NumberStyles form
	/// allowed.
	/// </summary>
	private bool isNumeric(string stTarget) 
	{
		double result;
		return double.TryParse(stTarget, System.Globalization.NumberStyles.Any, System.Globalization.NumberFormatInfo.CurrentInfo, out result);
	}

	/// <summary>
	/// Searches depth-first in pre-order and checks the parent itself first, so when several
	/// objects share a name, the first one reached wins.
	/// </summary>
	Transform FindTransform(Transform parent, string name)
	{
		// 指定されたゲームオブジェクトの名前が指定された名前と一致するかを調べる
		if (parent.name == name) {
			return parent;
		}

		// 指定されたゲームオブジェクトのすべての子階層のゲームオブジェクトの名前が指定された名前と一致するかを調べる
		foreach (Transform child in parent) {

			// 指定されたゲームオブジェクトの名前が見つかるまで再帰的に調べる。
			Transform ret = FindTransform(child, name);
			if (ret != null) {

				// 指定されたゲームオブジェクトの名前が見つかったらゲームオブジェクトを返す。
				return ret;
			}
		}

		// 指定されたゲームオブジェクトがなければNULLを返す。
		return null;
	}

	/// <summary>
	/// A null target returns before the clear, so any earlier modifiers stay in place.
	/// </summary>
	void collectMaterial(GameObject target)
	{
		if (null == target) {
			return;
		}

		modifiers_.Clear();

		// 明示している情報から生成できる情報を作る
		var transforms = target.GetComponentsInChildren<Transform>();
		// GetComponentsInChildren includes the target's own transform, so the target's name is
		// parsed as well.
		foreach (Transform child in transforms) {
			append(child.gameObject);
		}
	}

	/// <summary>
	/// Parses one controller's name into at most one modifier. For example, "Body@2@mtlc" splits
	/// into ["Body","2","mtlc"], binds to the object named "Body", takes material slot 2 and builds
	/// a MaterialColorModifier. The loop also checks the first part, and a later number or keyword
	/// replaces an earlier one.
	/// </summary>
	void append(GameObject currentObject)
	{
		// 名前をデリミタで分割して情報を得る
		string[] splits = currentObject.name.Split(command_delimiter_g);
		// A name with no delimiter gives a single part and is not a controller.
		if (splits.Length <= 1) {
			return;
		}

		// 先頭はゲームオブジェクトの名称であってコマンドではないので切る
		string objectName = splits[0];

		// 本体と情報の結びつけ
		Transform transform = FindTransform(TargetObject.transform, objectName);
		if (null == transform) {
			return;
		}

		// Without a numeric part, material slot 0 is used.
		int id = 0;

		// 情報を拾いながら判定に使えるように整形
		ModifierMode modifiresMode = ModifierMode.invalid;
		foreach (string split in splits) {

			// 数値ならマテリアル取得IDとして扱う
			if (isNumeric(split)) {
				id = int.Parse(split);
				continue;
			}

			if (split == command_uvOffset_g) {
				modifiresMode = ModifierMode.usOffset;

			} else if (split == command_materialColor_g) {
				modifiresMode = ModifierMode.materialColor;

			} else if (split == command_materialAlpha_g) {
				modifiresMode = ModifierMode.materialAlpha;

			} else if (split == command_objectAlpha_g) {
				modifiresMode = ModifierMode.objectAlpha;

			} else if (split == command_objectRotate_g) {
				modifiresMode = ModifierMode.objectRotation;

			} else if (split == command_objectVisible_g) {
				modifiresMode = ModifierMode.objectVisible;

			} else if (split == command_objectScale_g) {
				modifiresMode = ModifierMode.objectScale;
			}
		}

		// If no keyword was recognised the mode stays invalid, append stays null, and nothing is
		// added.
		Modifier append = null;
		switch (modifiresMode) {
		case ModifierMode.usOffset:
			append = new UVModifier(currentObject, transform.gameObject, id);
			break;
		case ModifierMode.materialColor:
			append = new MaterialColorModifier(currentObject, transform.gameObject, id);
			break;
		case ModifierMode.materialAlpha:
			append = new MaterialAlphaModifier(currentObject, transform.gameObject, id);
			break;
		case ModifierMode.objectAlpha:
			append = new ObjecrAlphaModifier(currentObject, transform.gameObject);
			break;
		case ModifierMode.objectRotation:
			append = new RotateModifier(currentObject, transform.gameObject);
			break;
		case ModifierMode.objectVisible:
			append = new VisibleModifier(currentObject, transform.gameObject);
			break;
		case ModifierMode.objectScale:
			append = new ScaleModifier(currentObject, transform.gameObject);
			break;
		}
		if(null == append){
			return;
		}

		modifiers_.Add(append);
	}

	/// <summary>
	/// Each implementation reads its controller's localPosition once per frame and writes the
	/// result to its target.
	/// </summary>
	interface Modifier
	{
		void update();
	}

	/// <summary>
	/// Maps the controller's local x and z to the main texture offset of one shared material, so
	/// every renderer using that material moves too.
	/// </summary>
	class UVModifier : Modifier
	{
		Transform src_;
		Material target_;
		public UVModifier(GameObject src, GameObject target, int id)
		{
			src_ = src.transform;
			var renderer = target.GetComponent<MeshRenderer>();
			// A slot index past the end falls back to slot 0.
			if (id < renderer.materials.Length) {
				target_ = renderer.sharedMaterials[id];
			}else{
				target_ = renderer.sharedMaterials[0];
			}
		}

		public void update()
		{
			target_.mainTextureOffset = new Vector2(src_.localPosition.x, src_.localPosition.z);
		}
	}

	/// <summary>
	/// Sets red from |x|, green from |z| and blue from |y|, each clamped to 0..1, and keeps the
	/// alpha. For example, position (-0.5, 2, 0.25) gives red 0.5, green 0.25 and blue 1.
	/// </summary>
	class MaterialColorModifier : Modifier
	{
		Transform src_;
		Material target_;
		public MaterialColorModifier(GameObject src, GameObject target, int id)
		{
			src_ = src.transform;
			var renderer = target.GetComponent<MeshRenderer>();
			if (id < renderer.materials.Length) {
				target_ = renderer.sharedMaterials[id];
			}else{
				target_ = renderer.sharedMaterials[0];
			}
		}

		public void update()
		{
			float alpha = target_.color.a;
			var r = Mathf.Clamp(Mathf.Abs(src_.localPosition.x), 0, 1.0f);
			var g = Mathf.Clamp(Mathf.Abs(src_.localPosition.z), 0, 1.0f);
			var b = Mathf.Clamp(Mathf.Abs(src_.localPosition.y), 0, 1.0f);
			target_.color = new Color(r,g,b,alpha);
		}
	}

	/// <summary>
	/// Sets the chosen material's alpha from |x| clamped to 0..1 and leaves its RGB unchanged.
	/// </summary>
	class MaterialAlphaModifier : Modifier
	{
		Transform src_;
		Material target_;
		public MaterialAlphaModifier(GameObject src, GameObject target, int id)
		{
			src_ = src.transform;
			var renderer = target.GetComponent<MeshRenderer>();
			if (id < renderer.materials.Length) {
				target_ = renderer.sharedMaterials[id];
			}else{
				target_ = renderer.sharedMaterials[0];
			}
		}

		public void update()
		{
			Color col = target_.color;
			col.a = Mathf.Clamp(Mathf.Abs(src_.localPosition.x), 0, 1.0f);
			target_.color = col;
		}
	}

	/// <summary>
	/// Applies one alpha, |x| clamped to 0..1, to every shared material on the renderer. It ignores
	/// any slot number.
	/// </summary>
	class ObjecrAlphaModifier : Modifier
	{
		Transform src_;
		Material[] target_;
		public ObjecrAlphaModifier(GameObject src, GameObject target)
		{
			src_ = src.transform;
			var renderer = target.GetComponent<MeshRenderer>();
			target_ = renderer.sharedMaterials;
		}

		public void update()
		{
			float alpha = Mathf.Clamp(Mathf.Abs(src_.localPosition.x), 0, 1.0f);
			foreach (Material material in target_) {
				Color col = material.color;
				col.a = alpha;
				material.color = col;
			}
		}
	}

	/// <summary>
	/// Uses x, negated y and z as Euler angles. C# % keeps the sign, so an x of 370 gives 10 and an
	/// x of -370 gives -10.
	/// </summary>
	class RotateModifier : Modifier
	{
		Transform src_;
		Transform target_;
		public RotateModifier(GameObject src, GameObject target)
		{
			src_ = src.transform;
			target_ = target.transform;
		}

		public void update()
		{
			target_.localRotation = Quaternion.Euler(src_.localPosition.x % 360, -src_.localPosition.y % 360, src_.localPosition.z % 360);
		}
	}

	/// <summary>
	/// Uses absolute values, so a negative controller position scales the same as a positive one
	/// and never mirrors.
	/// </summary>
	class ScaleModifier : Modifier
	{
		Transform src_;
		Transform target_;
		public ScaleModifier(GameObject src, GameObject target)
		{
			src_ = src.transform;
			target_ = target.transform;
		}

		public void update()
		{
			target_.localScale = new Vector3(Mathf.Abs(src_.localPosition.x), Mathf.Abs(src_.localPosition.y), Mathf.Abs(src_.localPosition.z));
		}
	}

	/// <summary>
	/// The target is active when |x| is at least 1. For example, x = -1 shows it and x = 0.99 hides
	/// it.
	/// </summary>
	class VisibleModifier : Modifier
	{
		Transform src_;
		GameObject target_;
		public VisibleModifier(GameObject src, GameObject target)
		{
			src_ = src.transform;
			target_ = target;
		}

		public void update()
		{
			var enable = 1.0f <= Mathf.Abs(src_.transform.localPosition.x);
			target_.SetActive(enable);
		}
	}

	public GameObject TargetObject
	{
		get { return targetObject_; }
		set { targetObject_ = value; }
	}

	public void setup()
	{
		setup(TargetObject);
	}

	/// <summary>
	/// Returns true when at least one modifier was built, the same test IsValid uses.
	/// </summary>
	public bool setup(GameObject target)
	{
		TargetObject = target;
		collectMaterial(TargetObject);
		setupAnimation(TargetObject);
		return 0 < modifiers_.Count;
	}

	/// <summary>
	/// Records the Animation's states in enumeration order and starts the index at the state whose
	/// clip matches the default clip; if several match, the last one wins.
	/// </summary>
	void setupAnimation(GameObject target)
	{
		if (!isSequentialAnimationPlay) {
			return;
		}

		currentAnimationIndex_ = 0;
		animationStates_.Clear();

		animation_ = target.GetComponent<Animation>();
		if (null == animation_) {
			return;
		}
		int index = 0;
		foreach (AnimationState state in animation_) {
			animationStates_.Add(state);

			if (animation_.clip.name == state.clip.name) {
				currentAnimationIndex_ = index;
			}
			++index;
		}

		// Loop and PingPong states are skipped. Only the others get onAnimationEnd registered
		// through AnimationCallback.add, with their clip name and length.
		foreach (AnimationState currentState in animationStates_) {
			if (WrapMode.Loop == currentState.wrapMode || WrapMode.PingPong == currentState.wrapMode) {
				continue;
			}

			// とりあえず最後まで来たことだけ判定してみる
			AnimationCallback.add(target, currentState.clip.name, currentState.length, onAnimationEnd);
		}
	}

	/// <summary>
	/// Plays the next recorded state and stops all others. After the last state it does nothing, so
	/// the sequence ends there instead of wrapping around.
	/// </summary>
	public void onAnimationEnd()
	{
		if (currentAnimationIndex_ + 1 >= animationStates_.Count) {
			return;
		}

		++currentAnimationIndex_;
		animation_.Play(animationStates_[currentAnimationIndex_].name, PlayMode.StopAll);

	}

	/// <summary>
	/// Animation fields are left as they are; only the target and the modifiers are dropped.
	/// </summary>
	public void clear()
	{
		TargetObject = null;
		modifiers_.Clear();
	}

	void Start()
	{
		setup();
	}
	
	void Update()
	{
		if (null == targetObject_ || !targetObject_.activeInHierarchy) {
			return;
		}

		foreach (Modifier modifier in modifiers_) {
			modifier.update();
		}
	}

	public bool IsValid
	{
		get
		{
			return 0 < modifiers_.Count;
		}
	}
}

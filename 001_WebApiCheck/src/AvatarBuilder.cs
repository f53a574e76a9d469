/*
 * Assembles a character from part prefabs that carry skinned meshes, rebinding each part's bones
 * to one shared skeleton found under this object. Awake instantiates the initial parts.
 * setAvatarEquipment looks up each equipment id in an equipment table, swaps the part in by
 * category through Replace, and applies textures and tint colours. It then hides category "epch"
 * when a helm's interfere flag is nonzero, and can swap in "_HighRes" textures. Parts live in
 * partsObjects, child objects moved under optionPartsRoots are tracked per category in
 * optionPartsList, and equipIds maps part kind to equipment id.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class AvatarBuilder : MonoBehaviour
{
	/// <summary>
	/// Prefabs instantiated and attached in Awake; when null, Awake does nothing at all.
	/// </summary>
	[SerializeField]
	List<GameObject> initPartsObjects;
	/// <summary>
	/// Each name here is searched for inside every added part, and the children of a matching node
	/// are moved under this root object.
	/// </summary>
	[SerializeField]
	List<GameObject> optionPartsRoots;
	/// <summary>
	/// Part kind to equipment id, last write wins; HideInterfereEquipment reads it and Clear resets
	/// it.
	/// </summary>
	Dictionary<int, string> equipIds = new Dictionary<int, string>();

	/// <summary>
	/// Live part instances; null until the first successful Add, and null again after Clear.
	/// </summary>
	[SerializeField]
	List<GameObject> partsObjects;

	[SerializeField]
	Animation			skeletonAnimation;
	public Animation	SkeletonAnimation { get { return skeletonAnimation; } }

	/// <summary>
	/// Category to the option objects moved out of that category's part; they are destroyed when
	/// the category is replaced or removed.
	/// </summary>
	Dictionary<string, List<GameObject>> optionPartsList = new Dictionary<string, List<GameObject>>();

	Dictionary<string, GameObject> bones;

	/// <summary>
	/// Reference skeleton found in Awake; every added part is rebound to its bones and root bone,
	/// and Add refuses parts while it is null.
	/// </summary>
	[SerializeField, HideInInspector]
	SkinnedMeshRenderer	skinnedMeshRenderer;

	const string noneStr_g = "none";

	/// <summary>
	/// Returns null instead of throwing when the list is missing or the index is out of range.
	/// </summary>
	public GameObject this[int index]
	{
		get
		{
			if (partsObjects == null) return null;
			if (index < 0 || index >= partsObjects.Count) return null;

			return partsObjects[index];
		}
	}

	public Dictionary<string, GameObject> Bones
	{
		get
		{
			// Built once and cached; if the renderer is still null on first access, the empty
			// dictionary stays cached and is never rebuilt.
			if (bones != null) return bones;

			bones = new Dictionary<string, GameObject>();
			
			if (skinnedMeshRenderer != null)
			{
				// ボーン名をキーにしたハッシュテーブルを作成
				foreach (Transform bone in skinnedMeshRenderer.bones)
				{
					// Keyed by bone GameObject name, so two bones with the same name make
					// Dictionary.Add throw.
					bones.Add(bone.gameObject.name, bone.gameObject);
				}
			}

			return bones;
		}
	}

	void Awake()
	{
		// 基本部位が設定されていなければ何もしない
		if (initPartsObjects == null) return;

		// 親に設定すべきSkinnedMeshRendererをここで取得しておく
		skinnedMeshRenderer = GetComponentInChildren<SkinnedMeshRenderer>();
		// Stops before instantiating anything because Add needs this renderer to rebind bones.
		if (skinnedMeshRenderer == null) return;

		// アニメーションコンポーネントはインプレース再生用として先に取得しておく
		skeletonAnimation = GetComponentInChildren<Animation>();

		// 各プレファブを生成＆装着
		foreach (GameObject initPartsObject in initPartsObjects)
		{
			if (initPartsObject != null)
			{
				GameObject obj = (GameObject)Instantiate(initPartsObject);
				this.Add(obj);
			}
		}
	}

	public void Clear()
	{
		// With no parts list, this returns without destroying option objects or resetting
		// equipIds.
		if (partsObjects == null) return;

		foreach (GameObject go in partsObjects)
		{
			Destroy(go);
		}

		partsObjects = null;

		foreach (List<GameObject> l in optionPartsList.Values)
		{
			foreach (GameObject go in l)
			{
				Destroy(go);
			}
		}

		optionPartsList = new Dictionary<string, List<GameObject>>();
		equipIds        = new Dictionary<int, string>();
	}

	/// <summary>
	/// Returns the text after the last underscore, e.g. "body_a_epch" gives "epch"; a name with no
	/// underscore is returned whole.
	/// </summary>
	static string	GetModifier(string name)
	{
		string[]	names = name.Split('_');
		return		names[names.Length - 1];
	}

	static string	GetCategory(GameObject obj)
	{
		return GetModifier(GetOriginalName(obj.name));
	}

	/// <summary>
	/// Strips the " (Instance)" suffix Unity adds to instanced material names and the "(Clone)"
	/// suffix of instantiated objects, e.g. "helm_epch(Clone)" gives "helm_epch".
	/// </summary>
	static string	GetOriginalName(string name)
	{
		int	index = name.LastIndexOf(" (Instance)");
		if (index >= 0) name = name.Substring(0, index);

		index = name.LastIndexOf("(Clone)");
		if (index >= 0) name = name.Substring(0, index);

		return name;
	}

	/// <summary>
	/// Derives the target material name from the texture name, e.g. "hero_body_01_HighRes" loses
	/// "_HighRes" (8 characters) and then "_01", giving "hero_body". Only the first matching
	/// material that has _MainTex is changed, and true is returned at once.
	/// </summary>
	public bool SetTexture(Texture2D tex, Texture2D specTex = null)
	{
		if (partsObjects == null) return false;

		string	name = GetOriginalName(tex.name);
		if (name.EndsWith("_HighRes")) name = name.Substring(0, name.Length - 8);

		int		lastIndex = name.LastIndexOf('_');
		// The check is lastIndex > 0, so an underscore in the first position is kept.
		if (lastIndex > 0) name = name.Substring(0, lastIndex);

		foreach (GameObject obj in partsObjects)
		{
			Renderer[]	renderers = obj.GetComponentsInChildren<Renderer>();
			if (renderers == null) continue;

			foreach (Renderer r in renderers)
			{
				Material[] mats = r.materials;
				if (mats == null) continue;

				foreach (Material m in mats)
				{
					if (GetOriginalName(m.name) == name && m.HasProperty("_MainTex"))
					{
						m.SetTexture("_MainTex", tex);
						if (m.HasProperty ("_SpecTex"))
						{
							// Without a spec texture, the white texture is used so the previous
							// part's mask does not linger.
							if(specTex == null) m.SetTexture("_SpecTex", Texture2D.whiteTexture);
							else				m.SetTexture("_SpecTex", specTex);
						}
						return true;
					}
				}
			}
		}
		return false;
	}

	public void RemoveCategory(string category)
	{
		// Matches are collected first because removing from partsObjects while enumerating it
		// would throw.
		List<GameObject> removeList = new List<GameObject>();

		if (partsObjects != null)
		{
			foreach (GameObject obj in partsObjects)
			{
				if (AvatarBuilder.GetCategory(obj) == category)
				{
					removeList.Add(obj);
				}
			}
		}
		foreach (GameObject obj in removeList)
		{
			partsObjects.Remove(obj);
			Destroy(obj);
		}
		if (optionPartsList.ContainsKey(category))
		{
			foreach (GameObject option in optionPartsList[category])
			{
				Destroy(option);
			}
			optionPartsList.Remove(category);
		}
	}

	public bool Replace(GameObject pa)
	{
		return Replace(pa, Color.white, Color.white, Color.white);
	}

	/// <summary>
	/// Adds the new part before removing the old one, so the old part and its options are destroyed
	/// only when the new part attaches successfully; on failure nothing changes.
	/// </summary>
	public bool Replace(GameObject pa, Color color0, Color color1, Color color2)
	{
		string category = GetCategory(pa);

		// 置き換え対象パーツを取得
		GameObject removeObj = null;
		if (partsObjects != null)
		{
			foreach (GameObject obj in partsObjects)
			{
				// If several parts share the category, only the last match is replaced.
				if (GetCategory(obj) == category)
				{
					removeObj = obj;
				}
			}
		}

		List<GameObject> addOptions;
		if (Add(pa, out addOptions, color0, color1, color2))
		{
			if (removeObj != null)
			{
				partsObjects.Remove(removeObj);
				Destroy(removeObj);
			}
			// The old options are cleared before the new list is stored, because Dictionary.Add
			// throws on an existing key.
			if (optionPartsList.ContainsKey(category))
			{
				foreach (GameObject option in optionPartsList[category])
				{
					Destroy(option);
				}
				optionPartsList.Remove(category);
			}
			if (addOptions.Count > 0)
			{
				optionPartsList.Add(category, addOptions);
			}
			return true;
		}
		return false;
	}

	// 名前を指定して（オプション）パーツを探します
	// アタッチメントの位置はここでは限定していません
	Transform FindName(Transform tr, string name)
	{
		if (tr.name == name) return tr;
		foreach (Transform trChild in tr)
		{
			Transform found = FindName(trChild, name);
			if (found != null) return found;
		}
		return null;
	}

	/// <summary>
	/// パーツの追加
	/// </summary>
	/// <param name="pa">追加するパーツ</param>
	public bool Add(GameObject pa)
	{
		return Add(pa, Color.white, Color.white, Color.white);
	}

	/// <summary>
	/// Unlike Replace, this does not clear options already recorded for the category, so callers
	/// must ensure none exist or Dictionary.Add throws.
	/// </summary>
	public bool Add(GameObject pa, Color color0, Color color1, Color color2)
	{
		string category = GetCategory(pa);

		List<GameObject> addOptions;
		if (Add(pa, out addOptions, color0, color1, color2))
		{
			if (addOptions.Count > 0)
			{
				optionPartsList.Add(category, addOptions);
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// addOptions is always assigned, even on failure. A part is rejected unless it has a skinned
	/// mesh; otherwise it is parented here at unit scale and origin, its option children are moved
	/// out, and each skinned mesh is rebound to the shared skeleton and tinted.
	/// </summary>
	bool Add(GameObject pa, out List<GameObject> addOptions, Color color0, Color color1, Color color2)
	{
		addOptions = new List<GameObject>();

		// 親の条件をチェック
		if (skinnedMeshRenderer == null || pa == null || Bones == null) return false;

		// 追加するパーツの子にスキンメッシュがあるかを確認
		SkinnedMeshRenderer[] renders = pa.GetComponentsInChildren<SkinnedMeshRenderer>();
		// The part is not parented or listed on this path; setEquipment destroys it when Replace
		// returns false.
		if ((renders == null) || (renders.Length <= 0)) return false;

		// リストを作成
		if (partsObjects == null)
		{
			partsObjects = new List<GameObject>();
		}

		// リストに追加＆親子関係を記録
		partsObjects.Add(pa);

		pa.transform.parent = this.transform;

		// アタッチ用スケールをセットし直し
		pa.transform.localScale = new Vector3(1,1,1);
		pa.transform.localPosition = new Vector3(0,0,0);

		foreach (GameObject rootObject in optionPartsRoots)
		{
			string name = rootObject.name;
			Transform node = FindName(pa.transform, name);
			if (node != null && node.childCount > 0)
			{
				// Children are copied to a list first because reparenting them would change the
				// collection being enumerated.
				List<Transform> lst = new List<Transform>();
				foreach (Transform t in node)
				{
					lst.Add(t);
					addOptions.Add(t.gameObject);
				}
				foreach (Transform t in lst)
				{
					// Local values are saved and reapplied after reparenting, which by default
					// keeps world placement, so the child keeps the same offset under its new
					// root.
					Vector3 pos   = t.localPosition;
					Quaternion r  = t.localRotation;
					Vector3 scale = t.localScale;
					t.parent = rootObject.transform;
					t.localScale = scale;
					t.localRotation = r;
					t.localPosition = pos;
				}
			}
		}

		foreach (SkinnedMeshRenderer skinnedMeshRenderer in renders)
		{
			// 親スケルトンの名前をキーにしてバインドし直す
			Transform[]	boneTransform = skinnedMeshRenderer.bones;
			List<Transform> newBoneTransform = new List<Transform>();
			foreach (Transform bone in boneTransform)
			{
				// Bones missing from the shared skeleton keep the part's own transform.
				if (Bones.ContainsKey(bone.name))
				{
					newBoneTransform.Add(Bones[bone.name].transform);
				}
				else
				{
					// たぶんオプション？ 親にいないのでそのままコピーする
					newBoneTransform.Add(bone);
				}
			}
			skinnedMeshRenderer.bones = newBoneTransform.ToArray();

			// ルートボーンも書き換える
			skinnedMeshRenderer.rootBone = this.skinnedMeshRenderer.rootBone;

			// 色を変更
			Material[] materials = skinnedMeshRenderer.materials;
			foreach (Material material in materials)
			{
				// White means no tint, so a white colour leaves the material's current value
				// untouched.
				if (color0 != Color.white && material.HasProperty("_Color0")) { material.SetColor("_Color0", color0); }
				if (color1 != Color.white && material.HasProperty("_Color1")) { material.SetColor("_Color1", color1); }
				if (color2 != Color.white && material.HasProperty("_Color2")) { material.SetColor("_Color2", color2); }
			}
		}

		return true;
	}

	/// <summary>
	/// Parses four elements as R, G, B, A in 0–255; the byte cast wraps values outside that range,
	/// e.g. 300 becomes 44.
	/// </summary>
	Color arrayToColor(ParameterTable.Array array)
	{
		int r = int.Parse(array[0].ToString());
		int g = int.Parse(array[1].ToString());
		int b = int.Parse(array[2].ToString());
		int a = int.Parse(array[3].ToString());
		return new Color32((byte)r, (byte)g, (byte)b, (byte)a);
	}	

	/// <summary>
	/// Bone-related hiding and high-res swapping run only after every id has been applied, so they
	/// see the final set of parts.
	/// </summary>
	public void setAvatarEquipment(string[] equipmentIds, bool isHighres = true)
	{
		EquipmentTableAccessor pTable = Singleton<EquipmentTableAccessor>.Instance;
		
		for (int i = 0; i < equipmentIds.Length; ++i)
		{
			setEquipment(pTable.getPrefabName(equipmentIds[i]),
				pTable.getTexName1(equipmentIds[i]),
				pTable.getTexName2(equipmentIds[i]),
				arrayToColor(pTable.getColorName1(equipmentIds[i])),
				arrayToColor(pTable.getColorName2(equipmentIds[i])),
				arrayToColor(pTable.getColorName3(equipmentIds[i])));

			int kind = (int)pTable.getPartsId (equipmentIds[i]);
			equipIds[kind] = equipmentIds[i];
		}

		HideInterfereEquipment();

		if (isHighres)
			this.ReplaceHighResTexture();
	}

	public void setAvatarEquipment(HashAccessor hash, bool isHighres = true)
	{
		// Keys are processed in the order returned by getSortedIntStringKeys; each value is an
		// equipment id.
		List<string> list = hash.getSortedIntStringKeys();
		EquipmentTableAccessor pTable = Singleton<EquipmentTableAccessor>.Instance;

		for (int i = 0; i < list.Count; ++i)
		{
			string equipId = hash.getString (list[i]);
			setEquipment(pTable.getPrefabName ( equipId ),
				pTable.getTexName1 ( equipId ),
				pTable.getTexName2 ( equipId ),
				arrayToColor(pTable.getColorName1 ( equipId )),
				arrayToColor(pTable.getColorName2 ( equipId )),
				arrayToColor(pTable.getColorName3 ( equipId )));

				
			int kind = (int)pTable.getPartsId ( equipId );
			equipIds[kind] = equipId;
		}

		HideInterfereEquipment();

		if (isHighres)
			this.ReplaceHighResTexture();
	}

	void setEquipment(string prefabName, string texName1, string texName2, Color col1, Color col2, Color col3)
	{
		// アセットバンドルから部位アセットを取得
		GameObject partsAsset = SceneResources.load<GameObject>(prefabName);

		// A missing asset skips both the part swap and the textures for this id.
		if (partsAsset == null)
			return;

		// 表示部位を切り替える
		GameObject partsObj = (GameObject)GameObject.Instantiate(partsAsset);
		// On failure the instance is destroyed, but the texture names below are still applied to
		// whatever parts are present.
		if (!this.Replace(partsObj,col1,col2,col3)) Destroy(partsObj);

		SetTextureName(texName1);
		SetTextureName(texName2);
	}

	void SetTextureName(string texName)
	{
		// Empty names and the literal "none" are skipped; the spec texture is looked up as the
		// same name plus "_mask".
		if (!string.IsNullOrEmpty(texName) && texName != noneStr_g)
		{
			Texture2D tex = SceneResources.load<Texture2D>(texName);
			Texture2D specTex = SceneResources.load<Texture2D>(texName + "_mask");
			if (tex != null)
			{
				this.SetTexture (tex, specTex);
			}
		}
	}

	/// <summary>
	/// Only the Helm kind is handled: a nonzero interfere flag on the equipped helm deactivates
	/// parts and options of category "epch", and a zero flag reactivates them.
	/// </summary>
	void HideInterfereEquipment()
	{
		EquipmentTableAccessor pTable = Singleton<EquipmentTableAccessor>.Instance;

		Dictionary<int, int> hide_flag = new Dictionary<int, int> ();
		foreach( KeyValuePair<int, string> ids in equipIds )
		{
			int kind = ids.Key;
			switch ((HeroDressUp.PartsType)kind)
			{
				case HeroDressUp.PartsType.Helm:
					if( pTable.getInterfereFlag ( ids.Value ) != 0.0f )
						hide_flag[kind] = 1;
					else
						hide_flag[kind] = 0;
					break;
			}
		}

		foreach ( KeyValuePair<int, int> hideEntry in hide_flag )
		{
			bool switchHelm = true;
			string hideCategory = string.Empty;

			switch ((HeroDressUp.PartsType)hideEntry.Key)
			{
				case HeroDressUp.PartsType.Helm:
					hideCategory = "epch";

					if( hideEntry.Value == 1 )
					{
						switchHelm = false;
					}
					break;
			}

			if( hideCategory != string.Empty )
			{
				if( partsObjects != null )
				{
					foreach (GameObject obj in partsObjects)
					{
						if (AvatarBuilder.GetCategory(obj) == hideCategory)
						{
							obj.SetActive(switchHelm);
						}
					}

					// Options are toggled only inside the partsObjects null check, so without
					// parts the options keep their state.
					if (optionPartsList.ContainsKey(hideCategory))
					{
						foreach (GameObject option in optionPartsList[hideCategory])
						{
							option.SetActive(switchHelm);
						}
					}
				}
			}
		}
	}

	public void ReplaceHighResTexture()
	{
		AvatarBuilder.ReplaceHighResTexture(this.gameObject);
	}
	/// <summary>
	/// For each material with _MainTex whose texture name does not end in a "HighRes" segment,
	/// loads name plus "_HighRes" (e.g. "hero_body_01" gives "hero_body_01_HighRes") and keeps the
	/// current texture if none is found.
	/// </summary>
	public static void ReplaceHighResTexture(GameObject go)
	{
		if (go == null) return;

		foreach (Renderer r in go.GetComponentsInChildren<Renderer>())
		{
			foreach (Material m in r.materials)
			{
				if (m.HasProperty("_MainTex"))
				{
					Texture tex = m.mainTexture;
					if (tex != null && AvatarBuilder.GetModifier(tex.name) != "HighRes")
					{
						Texture2D texHigh = SceneResources.load<Texture2D>(tex.name + "_HighRes");
						if (texHigh != null)
						{
							m.mainTexture = texHigh;
						}
					}
				}
			}
		}
	}
}

/*
 * Loads a stage's background asset bundle, places its ground and shadow models under the map, and
 * serves shadow lightness samples. setup runs load on a temporary helper object. load waits for
 * cache to store the loaded bundle, then loadCache builds the scene through loadBase. Update moves
 * the shadow animation forward by hand and picks the collision bitmap that matches the current
 * clip frame. The indexer and getAmbientColor read that bitmap to return the min or max lightness
 * level. stageName_ acts as the cache key: asking again for the loaded stage only runs the
 * callback, and clear resets it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

public class PoliticStageBackground : MonoBehaviour
{
	/// <summary>
	/// Empty means nothing is loaded; setup and cache compare against it to skip a reload.
	/// </summary>
	private string stageName_ = string.Empty;

	private GameObject graundModel_;

	private GameObject shadowModel_;

	private readonly string shadowModelRootName_g = "shadow_root";

	private readonly string shieldAnimatorName_g = "shadow_root/shield_p4";

	private AnimationClip animationClip_;

	private AnimationState animationState_;

	private BitsTexture currentCollision_;

	/// <summary>
	/// Collision bitmaps in ascending order of the four-digit number in their asset names, so the
	/// list index lines up with the animation frame index used in Update.
	/// </summary>
	private List<BitsTexture> shadowCollisions_ = new List<BitsTexture>();

	private Animator shieldAnimator_;

	/// <summary>
	/// Bundle result stored by cache and read by loadCache; clear drops it.
	/// </summary>
	private AsyncAssetLoader.ObjectArray last_object_array_;

	private Color baseColor_ = Color.white;

	private const float defaultLightnessMaxLevel_g = 1f;

	private const float defaultLightnessMinLevel_g = 0f;

	public Animator ShieldAnimator
	{
		get
		{
			return this.shieldAnimator_;
		}
	}

	private void Awake()
	{
		this.LightnessMaxLevel = 1f;
		this.LightnessMinLevel = 0f;
	}

	/// <summary>
	/// The loading coroutine belongs to a new helper GameObject, so the StopAllCoroutines call on
	/// this component does not stop it. The wrapped callback destroys that helper once loading has
	/// finished.
	/// </summary>
	public void setup(PoliticMap map, string stageName, Action callback)
	{
		if (stageName == this.stageName_)
		{
			if (callback != null)
			{
				callback();
			}
			return;
		}
		this.StopAllCoroutines();
		this.clear();
		OneTimeCoroutineCaller oneTimeCoroutineCaller = new GameObject().AddComponent<OneTimeCoroutineCaller>();
		Action a = delegate
		{
			if (callback != null)
			{
				callback();
			}
			UnityEngine.Object.Destroy(oneTimeCoroutineCaller.gameObject);
		};
		oneTimeCoroutineCaller.StartCoroutine(this.load(map, stageName, a, oneTimeCoroutineCaller));
	}

	/// <summary>
	/// stageName_ is set before the loader answers. From then on, a call with the same name takes
	/// the early-return path.
	/// </summary>
	public IEnumerator cache(string stageName, Action callback)
	{
		if (stageName == this.stageName_)
		{
			if (callback != null)
			{
				callback();
			}
			yield break;
		}
		this.StopAllCoroutines();
		this.clear();
		this.stageName_ = stageName;
		AsyncAssetLoader loader = ServiceLocator<AsyncAssetLoader>.Instance;
		string url = AssetPathConverter.convertUnity3dUrl(stageName);
		AsyncAssetLoader.ObjectArray objectArray = null;
		loader.load(url, string.Empty, delegate(AsyncAssetLoader.ObjectArray result)
		{
			objectArray = result;
		});
		// Polls once per frame until the loader's delegate delivers a non-null result.
		while (objectArray == null)
		{
			yield return null;
		}
		this.last_object_array_ = objectArray;
		if (callback != null)
		{
			callback();
		}
		yield break;
	}

	/// <summary>
	/// Relies on the name and bundle stored by a completed cache call.
	/// </summary>
	public void loadCache(PoliticMap map)
	{
		this.loadBase(map, this.stageName_, this.last_object_array_, null);
	}

	/// <summary>
	/// Destroys the instantiated models, calls clear on each collision bitmap before emptying the
	/// list, and empties the stage name so the next setup loads again.
	/// </summary>
	public void clear()
	{
		this.last_object_array_ = null;
		this.stageName_ = string.Empty;
		if (null != this.graundModel_)
		{
			UnityEngine.Object.Destroy(this.graundModel_);
			this.graundModel_ = null;
		}
		if (null != this.shadowModel_)
		{
			UnityEngine.Object.Destroy(this.shadowModel_);
			this.shadowModel_ = null;
		}
		for (int i = 0; i < this.shadowCollisions_.Count; i++)
		{
			this.shadowCollisions_[i].clear();
		}
		this.shadowCollisions_.Clear();
		this.animationClip_ = null;
		this.animationState_ = null;
		this.currentCollision_ = null;
	}

	/// <summary>
	/// Besides yielding on the nested cache coroutine, this also waits for cache's own callback
	/// before building the models.
	/// </summary>
	private IEnumerator load(PoliticMap map, string stageName, Action callback, OneTimeCoroutineCaller caller)
	{
		bool isEnded = false;
		yield return caller.StartCoroutine(this.cache(stageName, delegate
		{
			isEnded = true;
		}));
		while (!isEnded)
		{
			yield return null;
		}
		this.loadCache(map);
		if (callback != null)
		{
			callback();
		}
		yield break;
	}

	/// <summary>
	/// Assets are found by a naming scheme. For stage "abc" the ground is "abc_1", the shadow is
	/// "abc_2", and the lawn texture and mask are "abc_3_0001" and "abc_3_0001_mask". The lawn is
	/// set up only when both textures exist.
	/// </summary>
	private void loadBase(PoliticMap map, string stageName, AsyncAssetLoader.ObjectArray objectArray, Action callback)
	{
		string groundName = StringUtil.format("{0}_1", new object[]
		{
			stageName
		});
		string shadowName = StringUtil.format("{0}_2", new object[]
		{
			stageName
		});
		string lawnTextureName = StringUtil.format("{0}_3_0001", new object[]
		{
			stageName
		});
		string lawnMaskName = StringUtil.format("{0}_3_0001_mask", new object[]
		{
			stageName
		});
		GameObject groundPrefab = objectArray.find<GameObject>(groundName);
		GameObject shadowPrefab = objectArray.find<GameObject>(shadowName);
		Texture2D lawnTexture = objectArray.find<Texture2D>(lawnTextureName);
		Texture2D lawnMaskTexture = objectArray.find<Texture2D>(lawnMaskName);
		if (null != lawnTexture && null != lawnMaskTexture)
		{
			map.Field.setupLawnGridMeshTexture(lawnTexture, lawnMaskTexture);
		}
		this.graundModel_ = (GameObject)UnityEngine.Object.Instantiate(groundPrefab);
		this.shadowModel_ = (GameObject)UnityEngine.Object.Instantiate(shadowPrefab);
		Vector3 stageBackgroundPosition = map.Field.StageBackgroundPosition;
		Transform mapTransform = map.transform;
		this.graundModel_.transform.parent = mapTransform;
		// Both models start at the field's background position. The ground gets a larger negative
		// render-priority offset (-3000) than the shadow (-1000).
		this.graundModel_.transform.localPosition = stageBackgroundPosition + PoliticUtil.getRenderPriorityUpper(-3000f);
		this.shadowModel_.transform.parent = mapTransform;
		this.shadowModel_.transform.localPosition = stageBackgroundPosition + PoliticUtil.getRenderPriorityUpper(-1000f);
		this.sortGraundPriority(this.graundModel_);
		this.sortShadowPriority(this.shadowModel_);
		this.collectShadowCollisions(objectArray);
		this.baseColor_ = Color.white;
		if (null != this.shadowModel_)
		{
			// The clip loops but its speed is set to 0, so the Animation component does not
			// advance it; Update moves its time by hand.
			Transform shadowRoot = this.shadowModel_.transform.FindChild(this.shadowModelRootName_g);
			if (null != shadowRoot && null != shadowRoot.gameObject.GetComponent<Animation>())
			{
				Animation shadowAnimation = shadowRoot.gameObject.GetComponent<Animation>();
				this.animationClip_ = shadowAnimation.clip;
				this.animationClip_.wrapMode = WrapMode.Loop;
				this.animationState_ = shadowAnimation[this.animationClip_.name];
				this.animationState_.speed = 0f;
				this.animationState_.time = 0f;
				Transform shieldTransform = this.shadowModel_.transform.FindChild(this.shieldAnimatorName_g);
				if (null != shieldTransform)
				{
					this.shieldAnimator_ = shieldTransform.GetComponent<Animator>();
				}
			}
			// The table row is read as boxed doubles. Entries 0 to 2 give the base RGB, entry 3
			// becomes the min lightness, and the red value becomes the max lightness.
			ParameterTable.Array shadowColor = Singleton<Map_settingTableAccessor>.Instance.getShadowColor(stageName);
			float shadeLightness = (float)(double)shadowColor[3];
			this.baseColor_.r = (float)(double)shadowColor[0];
			this.baseColor_.g = (float)(double)shadowColor[1];
			this.baseColor_.b = (float)(double)shadowColor[2];
			this.baseColor_.a = 1f;
			this.LightnessMinLevel = shadeLightness;
			this.LightnessMaxLevel = this.baseColor_.r;
		}
		if (callback != null)
		{
			callback();
		}
	}

	/// <summary>
	/// Includes inactive children and the root itself. Names holding "_pN" are sorted by N
	/// ascending, and the regex is greedy, so "a_p1_p3" sorts as 3. Each numbered child is shifted
	/// by the priority of its world y plus (j+1)*-460, so parts _p2 and _p5 get extra offsets of
	/// -460 and -920. Unnumbered children are not moved.
	/// </summary>
	private void sortGraundPriority(GameObject shadowObject)
	{
		List<KeyValuePair<int, Transform>> numberedChildren = new List<KeyValuePair<int, Transform>>();
		List<Transform> unnumberedChildren = new List<Transform>();
		Regex regex = new Regex(".*_p([0-9]+)", RegexOptions.IgnoreCase);
		foreach (Transform child in shadowObject.transform.GetComponentsInChildren(typeof(Transform), true))
		{
			Match match = regex.Match(child.name);
			if (match.Success && 1 < match.Groups.Count)
			{
				string numberText = match.Groups[1].ToString();
				int key = int.Parse(numberText);
				numberedChildren.Add(new KeyValuePair<int, Transform>(key, child));
			}
			else
			{
				unnumberedChildren.Add(child);
			}
		}
		// Ascending by key. Equal keys compare as 0, and List.Sort does not keep their original
		// order.
		numberedChildren.Sort((KeyValuePair<int, Transform> lhs, KeyValuePair<int, Transform> rhs) => (lhs.Key != rhs.Key) ? ((lhs.Key <= rhs.Key) ? -1 : 1) : 0);
		for (int j = 0; j < numberedChildren.Count; j++)
		{
			Transform numberedChild = numberedChildren[j].Value;
			Vector3 position = numberedChild.position;
			Vector3 renderPriorityUpper = PoliticUtil.getRenderPriorityUpper(position.y);
			numberedChild.position = position + renderPriorityUpper + PoliticUtil.getRenderPriorityUpper((float)((j + 1) * -460));
		}
	}

	/// <summary>
	/// Every child loses the priority offset of its own world y. Numbered children then gain
	/// (k+1)*500 minus 500, so the first gets 0, the second 500 and the third 1000.
	/// </summary>
	private void sortShadowPriority(GameObject shadowObject)
	{
		List<KeyValuePair<int, Transform>> numberedChildren = new List<KeyValuePair<int, Transform>>();
		List<Transform> unnumberedChildren = new List<Transform>();
		Regex regex = new Regex(".*_p([0-9]+)", RegexOptions.IgnoreCase);
		foreach (Transform child in shadowObject.transform.GetComponentsInChildren(typeof(Transform), true))
		{
			Match match = regex.Match(child.name);
			if (match.Success && 1 < match.Groups.Count)
			{
				string numberText = match.Groups[1].ToString();
				int key = int.Parse(numberText);
				numberedChildren.Add(new KeyValuePair<int, Transform>(key, child));
			}
			else
			{
				unnumberedChildren.Add(child);
			}
		}
		numberedChildren.Sort((KeyValuePair<int, Transform> lhs, KeyValuePair<int, Transform> rhs) => (lhs.Key != rhs.Key) ? ((lhs.Key <= rhs.Key) ? -1 : 1) : 0);
		for (int j = 0; j < unnumberedChildren.Count; j++)
		{
			Transform unnumberedChild = unnumberedChildren[j];
			Vector3 unnumberedPosition = unnumberedChild.position;
			Vector3 unnumberedPriorityUpper = PoliticUtil.getRenderPriorityUpper(unnumberedPosition.y);
			unnumberedChild.position = unnumberedPosition - unnumberedPriorityUpper;
		}
		for (int k = 0; k < numberedChildren.Count; k++)
		{
			Transform numberedChild = numberedChildren[k].Value;
			Vector3 numberedPosition = numberedChild.position;
			Vector3 numberedPriorityUpper = PoliticUtil.getRenderPriorityUpper(numberedPosition.y);
			numberedChild.position = numberedPosition - numberedPriorityUpper + PoliticUtil.getRenderPriorityUpper((float)((k + 1) * 500)) - PoliticUtil.getRenderPriorityUpper(500f);
		}
	}

	private void collectShadowCollisions(AsyncAssetLoader.ObjectArray objects)
	{
		this.shadowCollisions_.Clear();
		// The dot is unescaped, so it matches any character before "bin". For example,
		// "st_4_0003.bin" gives key 3.
		Regex regex = new Regex(".*_4_([0-9]{4}).bin", RegexOptions.IgnoreCase);
		List<KeyValuePair<int, TextAsset>> list = new List<KeyValuePair<int, TextAsset>>();
		for (int i = 0; i < objects.Count; i++)
		{
			UnityEngine.Object @object = objects[i];
			Match match = regex.Match(@object.name);
			if (match.Success && 1 < match.Groups.Count)
			{
				string value = match.Groups[1].ToString();
				int key = int.Parse(value);
				// A matching object that is not a TextAsset makes this cast throw.
				list.Add(new KeyValuePair<int, TextAsset>(key, (TextAsset)@object));
			}
		}
		// Only order is kept, not the key itself: keys 1, 3 and 7 become list indices 0, 1 and 2.
		list.Sort((KeyValuePair<int, TextAsset> lhs, KeyValuePair<int, TextAsset> rhs) => (lhs.Key != rhs.Key) ? ((lhs.Key <= rhs.Key) ? -1 : 1) : 0);
		for (int j = 0; j < list.Count; j++)
		{
			this.shadowCollisions_.Add(new BitsTexture(list[j].Value.bytes));
		}
	}

	/// <summary>
	/// With no animation clip, frame 0 is always used. Otherwise the time wraps modulo the clip
	/// length. For example, with a 2 s clip at 30 fps and time 1.5, the frame is 45; with 40
	/// bitmaps it is clamped to 39.
	/// </summary>
	private void Update()
	{
		if (this.shadowCollisions_.Count == 0)
		{
			return;
		}
		int frameIndex = 0;
		if (null != this.animationClip_)
		{
			float clipTime = (this.animationState_.time + Time.deltaTime) % this.animationClip_.length;
			this.animationState_.time = clipTime;
			frameIndex = Mathf.Min(this.shadowCollisions_.Count - 1, (int)(clipTime * this.animationClip_.frameRate));
		}
		this.currentCollision_ = this.shadowCollisions_[frameIndex];
	}

	public float LightnessMinLevel { get; set; }

	public float LightnessMaxLevel { get; set; }

	/// <summary>
	/// u and v are passed to the current bitmap. A set bit gives the max level and a clear bit
	/// gives the min level; with no bitmap, the result is always the max level.
	/// </summary>
	public float this[float u, float v]
	{
		get
		{
			if (this.currentCollision_ == null)
			{
				return this.LightnessMaxLevel;
			}
			return (!this.currentCollision_[u, v]) ? this.LightnessMinLevel : this.LightnessMaxLevel;
		}
	}

	/// <summary>
	/// Clamps the rectangle to [0, limit] and turns each whole-number cell into a uv by dividing by
	/// the limit, then averages the samples. For example, x=-2, w=4, limitW=10 samples columns 0
	/// and 1. An empty or fully clipped rectangle, including a limit of 0, returns the max level.
	/// </summary>
	public float getAmbientColor(int x, int y, int w, int h, int limitW, int limitH)
	{
		int startX = Mathf.Clamp(x, 0, limitW);
		int startY = Mathf.Clamp(y, 0, limitH);
		int endX = Mathf.Clamp(x + w, 0, limitW);
		int endY = Mathf.Clamp(y + h, 0, limitH);
		float uStep = 1f / (float)limitW;
		float vStep = 1f / (float)limitH;
		int sampleCount = 0;
		float totalLightness = 0f;
		for (int i = startY; i < endY; i++)
		{
			float v = (float)i * vStep;
			for (int j = startX; j < endX; j++)
			{
				float u = (float)j * uStep;
				totalLightness += this[u, v];
				sampleCount++;
			}
		}
		if (sampleCount == 0)
		{
			return this.LightnessMaxLevel;
		}
		totalLightness /= (float)sampleCount;
		return totalLightness;
	}
}

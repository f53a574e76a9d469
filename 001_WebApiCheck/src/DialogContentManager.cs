/*
 * Builds and lays out a dialog's vertical stack of contents. createContent and addSpace append
 * items to a layout list in top-to-bottom order. calcLayout stacks them from y 0 downward, records
 * the widest width and summed height, then gives every item a second pass with that total.
 * Instances come from prefabs loaded once per type and are kept in instanceList_; cleanContent
 * parks them in a per-type cache that createContent draws from before instantiating anything new,
 * and free and destroyAllContent release them.
 */
using System.Collections.Generic;
using UnityEngine;

public class DialogContentManager
{
	public enum ContentType
	{
		Text,
		Buttons,
		RewardItemIcons,
		MonsterScrollList,
		ParamItem,
		SingleParamItem,
		BattleRuleIcons,
		Partition,
	}

	private const float baseContentWidth_g = 500.0f;
	private const float baseContentHeight_g = 250.0f;

	private Dictionary<ContentType, GameObject> prefabCacheDict_ = null;
	private Dictionary<ContentType, List<DialogContentBase>> instanceCacheDict_ = null;
	private List<DialogLayoutItemData> layoutItemDataList_ = null;
	private List<DialogContentBase> instanceList_ = null;
	private Transform parent_ = null;
	private Vector2 size_ = Vector2.zero;
	private Vector2 baseSize_ = Vector2.zero;

	/// <summary>
	/// Indexed by the ContentType value, so this array's order must match the enum.
	/// </summary>
	private string[] prefabNames_ = new string[]
	{
		"dialogContentText",							// テキスト群
		"dialogContentButtons",							// ボタン群
		"dialogContentRewardItemIcons",					// 報酬アイコン群
		"dialogContentMonsterScrollList",				// モンスタースクロールリスト
		"dialogContentParamItem",						// パラメータ項目
		"dialogContentSingleParamItem",					// 数値のみのパラメータ項目
		"dialogContentBattleRuleIcons",					// バトルルールアイコン群
		"dialogContentPartition",						// 区切り線
	};

	public DialogContentManager()
	{
		prefabCacheDict_ = new Dictionary<ContentType, GameObject>();
		instanceCacheDict_ = new Dictionary<ContentType, List<DialogContentBase>>();
		layoutItemDataList_ = new List<DialogLayoutItemData>();
		instanceList_ = new List<DialogContentBase>();
		setBaseSize(baseContentWidth_g, baseContentHeight_g);
	}

	/// <summary>
	/// ウィンドウコンテンツを獲得
	/// 同じ種類のコンテンツがあった場合は再利用される
	/// </summary>
	/// <param name="type"></param>
	/// <returns></returns>
	public DialogContentBase createContent(ContentType type)
	{
		DialogContentBase content = null;

		// インスタンスキャッシュチェック
		content = getCacheContent(type);
		// A reused instance is already in instanceList_ and keeps its earlier parent, so it is
		// only appended to the layout list.
		if (content != null)
		{
			layoutItemDataList_.Add(new DialogLayoutContentData(content));
			return content;
		}

		// プレファブキャッシュチェック
		GameObject prefab = null;
		if (prefabCacheDict_.ContainsKey(type))
		{
			prefab = prefabCacheDict_[type];
		}
		else
		{
			string prefabName = prefabNames_[(int)type];
			prefab = SceneResources.load<GameObject>("globalAssets.unity3d", prefabName);
			prefabCacheDict_.Add(type, prefab);
		}
		GameObject go = GameObject.Instantiate(prefab) as GameObject;
		Transform tra = go.transform;
		// parent_ must already be set, which DialogBase.setup does before setupContent; new
		// instances start at local zero and the layout pass later sets their y.
		tra.parent = parent_;
		tra.localPosition = Vector3.zero;

		content = go.GetComponent<DialogContentBase>();
		instanceList_.Add(content);
		layoutItemDataList_.Add(new DialogLayoutContentData(content));
		return content;
	}

	/// <summary>
	/// 指定サイズぶん空白を確保する
	/// </summary>
	/// <param name="x"></param>
	/// <param name="y"></param>
	public void addSpace(float x, float y)
	{
		DialogLayoutSpaceData spaceData = new DialogLayoutSpaceData(x, y);
		layoutItemDataList_.Add(spaceData);
	}

	/// <summary>
	/// 各コンテンツのレイアウトを計算する
	/// </summary>
	public void calcLayout()
	{
		// コンテンツ群の総サイズを割り出していく
		float maxX = 0.0f;
		float posY = 0.0f;
		float totalHeight = 0.0f;
		int loopCnt = layoutItemDataList_.Count;
		for (int i = 0; i < loopCnt; i++)
		{
			DialogLayoutItemData data = layoutItemDataList_[i];
			data.calcLayout();
			Vector2 contentSize = data.getSize();
			// Each item gets the y of its centre. Example: a 20 space, a 57-high icon row and a 10
			// space are centred at −10, −48.5 and −82, for a total height of 87.
			float dataPosY = (posY-contentSize.y/2.0f);
			data.setPosY(dataPosY);
			posY -= contentSize.y;
			if (maxX < contentSize.x)
			{
				maxX = contentSize.x;
			}
			totalHeight += contentSize.y;
		}
		size_.x = maxX;
		size_.y = totalHeight;

		// コンテンツのレイアウトバランスを整える
		for (int i = 0; i < loopCnt; i++)
		{
			DialogLayoutItemData data = layoutItemDataList_[i];
			// The second pass uses the raw size_, not the clamped getSize, so contents that fill
			// the width see the widest item's width.
			data.afterCalcLayout(size_);
		}
	}

	/// <summary>
	/// コンテンツサイズを返す
	/// </summary>
	/// <returns></returns>
	public Vector2 getSize()
	{
		// Clamped to the base size, 500×250 by default, so the frame never shrinks below that
		// however little content there is.
		float sizeX = Mathf.Max(size_.x, baseSize_.x);
		float sizeY = Mathf.Max(size_.y, baseSize_.y);
		return new Vector2(sizeX, sizeY);
	}

	/// <summary>
	/// 基本サイズをセットする
	/// コンテンツサイズが基本サイズを下回った場合の最小サイズとして使われる
	/// </summary>
	/// <param name="width"></param>
	/// <param name="height"></param>
	public void setBaseSize(float width, float height)
	{
		baseSize_.x = width;
		baseSize_.y = height;
	}

	/// <summary>
	/// コンテンツの親をセットする
	/// </summary>
	/// <param name="tra"></param>
	public void setParent(Transform tra)
	{
		parent_ = tra;
	}

	/// <summary>
	/// セットアップしているもの全部解除
	/// </summary>
	public void free()
	{
		int loopCnt = instanceList_.Count;
		for (int i = 0; i < loopCnt; i++)
		{
			// free is called on each content but the GameObjects are not destroyed, and the prefab
			// cache is kept for later use.
			instanceList_[i].free();
		}
		instanceList_.Clear();
		layoutItemDataList_.Clear();
		instanceCacheDict_.Clear();
	}

	/// <summary>
	/// コンテンツを全て一時キャッシュにしまう
	/// </summary>
	public void cleanContent()
	{
		instanceCacheDict_.Clear();
		int count = instanceList_.Count;
		for (int i = 0; i < count; i++)
		{
			// Every instance is parked, including ones already cached; the cache is rebuilt so each
			// instance appears in it only once.
			DialogContentBase content = instanceList_[i];
			setCacheContent(content);
		}
		layoutItemDataList_.Clear();
	}

	/// <summary>
	/// 一時キャッシュへインスタンスをしまう
	/// </summary>
	/// <param name="content"></param>
	/// <returns></returns>
	private void setCacheContent(DialogContentBase content)
	{
		ContentType type = content.getContentType();
		List<DialogContentBase> contentList = null;
		if (instanceCacheDict_.ContainsKey(type))
		{
			contentList = instanceCacheDict_[type];
		}
		else
		{
			contentList = new List<DialogContentBase>();
			instanceCacheDict_.Add(type, contentList);
		}
		// Each content releases what it built before being hidden and parked, so the caller that
		// takes it back must run its setup again.
		content.free();
		content.gameObject.SetActive(false);
		contentList.Add(content);
	}

	/// <summary>
	/// 一時キャッシュからインスタンスを獲得
	/// </summary>
	/// <param name="type"></param>
	/// <returns></returns>
	private DialogContentBase getCacheContent(ContentType type)
	{
		DialogContentBase content = null;
		if (instanceCacheDict_.ContainsKey(type))
		{
			List<DialogContentBase> contentList = instanceCacheDict_[type];
			if (contentList.Count > 0)
			{
				// Takes the first parked instance of the type and reactivates it before removing
				// it from the cache list.
				content = contentList[0];
				content.gameObject.SetActive(true);
				contentList.Remove(content);
			}
		}
		return content;
	}

	/// <summary>
	/// 生成したインスタンス群を全て破棄する
	/// </summary>
	public void destroyAllContent()
	{
		int loopCnt = instanceList_.Count;
		for (int i = 0; i < loopCnt; i++)
		{
			DialogContentBase content = instanceList_[i];
			content.free();
			// Unlike free, this also destroys each instance's GameObject.
			GameObject.Destroy(content.gameObject);
		}
		instanceList_.Clear();
		layoutItemDataList_.Clear();
		instanceCacheDict_.Clear();
	}
}

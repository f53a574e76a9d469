/*
 * Draws a snapshot background with a SimpleSprite, taking area-map images from the shared quest UV
 * cache. Awake looks up the cache and sprite and activates the object, so both setters depend on
 * Awake having run first.
 */
using UnityEngine;
/// <summary>
/// スナップショット用　背景オブジェクト
/// </summary>
public class BattleQuestBgSnapShotObject : MonoBehaviour {
	private QuestUvCache cache_;
	private SimpleSprite simpleSprite_;

	void Awake()
	{
		cache_ = ServiceLocator<QuestUvCache>.Instance;
		simpleSprite_ = GetComponent<SimpleSprite>();
		this.gameObject.SetActive(true);
	}
	
	/// <summary>
	/// 描く大きさを変更する
	/// </summary>
	/// <param name="in_w">新しい横幅.</param>
	/// <param name="in_h">Newly Height</param>
	public void setSize(float in_w, float in_h)
	{
		simpleSprite_.SetSize(in_w, in_h);
	}
	
	
	/// <summary>
	/// 画像名称によるテクスチャ切り替え
	/// </summary>
	/// <param name="in_name">画像名称.</param>
	public void setDrawSpriteByImgName(string in_name)
	{
		Rect srcRect = cache_.getUvCoords(QuestUvCache.SelectType.AreaMap, in_name);
		simpleSprite_.SetMaterial(cache_.getMaterial(QuestUvCache.SelectType.AreaMap, in_name));
		// The sprite takes the pixel size of the source rect. A later setSize call overrides it.
		simpleSprite_.SetSize(srcRect.width, srcRect.height);
		simpleSprite_.SetUVsFromPixelCoords(srcRect);
	}

}

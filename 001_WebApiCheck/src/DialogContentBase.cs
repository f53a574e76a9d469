using UnityEngine;

/// <summary>
/// Base for one stacked block; the manager calls calcLayout, then afterCalcLayout with the total
/// size, and free when it is parked or released.
/// </summary>
public abstract class DialogContentBase : MonoBehaviour
{
	private Vector2 size_ = Vector2.zero;
	private Vector2 baseSize_ = Vector2.zero;

	/// <summary>
	/// コンテンツの種類を必ず返すように記述する
	/// </summary>
	/// <returns></returns>
	public abstract DialogContentManager.ContentType getContentType();

	/// <summary>
	/// コンテンツサイズセット
	/// </summary>
	/// <param name="width"></param>
	/// <param name="height"></param>
	protected void setSize(float width, float height)
	{
		size_.x = width;
		size_.y = height;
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
	/// コンテンツサイズを返す
	/// </summary>
	/// <returns></returns>
	public Vector2 getSize()
	{
		// Each axis is the larger of measured and base size; a base of 0 leaves the measured size
		// unchanged.
		float sizeX = Mathf.Max(size_.x, baseSize_.x);
		float sizeY = Mathf.Max(size_.y, baseSize_.y);
		return new Vector2(sizeX, sizeY);
	}

	/// <summary>
	/// 自身のコンテンツサイズ、または配置の計算
	/// </summary>
	public virtual void calcLayout()
	{
	}

	/// <summary>
	/// コンテンツサイズを確定した後に行う処理
	/// </summary>
	/// <param name="totalContentSize"></param>
	public virtual void afterCalcLayout(Vector2 totalContentSize)
	{
	}

	/// <summary>
	/// メモリ解放処理
	/// </summary>
	public virtual void free()
	{
	}
}

using UnityEngine;

/// <summary>
/// アナウンスオブジェクト.
/// </summary>
public class UnionRaidAnnounceObject : MonoBehaviour {

	/// <summary>
	/// 表示スプライトハンドル.
	/// </summary>
	SimpleSprite
		sprite_ = null;
	/// <summary>
	/// スプライトの色.
	/// </summary>
	public Color color {
		get {
			return sprite_.color;
		}
		set {
			sprite_.SetColor(value);
		}
	}
	/// <summary>
	/// 背景をイメージで差し替えます.
	/// </summary>
	/// <param name="guideName">イメージ名.</param>
	public void setSpriteByIdNum(string guideName) {
		setSprite(guideName);
	}

	/// <summary>
	/// 背景をイメージで差し替えます.
	/// </summary>
	/// <param name="announceId">イメージ名.</param>
	public void setSprite(string announceId) {
		UnionRaidAnnounceObjectObjectUvCache cache = ServiceLocator<UnionRaidAnnounceObjectObjectUvCache>.Instance;

		Rect uv = cache.getUvCoords(announceId);
		SimpleSprite svSpr	= gameObject.GetComponent<SimpleSprite>();
		svSpr.SetMaterial(cache.getMaterial(announceId));
		// Sprite size is the atlas cell's pixel size, so images are drawn unscaled.
		svSpr.SetSize(uv.width, uv.height);
		svSpr.SetUVsFromPixelCoords(uv);
		this.sprite_ = svSpr;
	}

	/// <summary>
	/// このオブジェクトのサイズ.
	/// </summary>
	public Vector2 size {
		get {
			return new Vector2(this.sprite_.width, this.sprite_.height);
		}

		// The setter does nothing; size always comes from the sprite.
		private set {
		}
	}
}

/*
 * On start, flattens the sprite's UVs to the center line along their longer side, then stretches
 * the sprite to fill the main orthographic camera's view.
 */
using UnityEngine;

public class BackGroundSetuper : MonoBehaviour
{
	[SerializeField]
	private SpriteRoot sprite_;

	void Start()
	{
		// UVを調整

		Rect uvs = sprite_.GetUVs();
		if (uvs.width > uvs.height)
		{
			uvs = new Rect(uvs.x, uvs.y + uvs.height / 2.0f, uvs.width, 0.0f);
		}
		else
		{
			uvs = new Rect(uvs.x + uvs.width / 2.0f, uvs.y, 0.0f, uvs.height);
		}

		sprite_.SetUVs(uvs);

        // スプライトのサイズを画面に合わせる
        Camera c = Camera.main;
        // Width is aspect times full view height; for example, orthographicSize 5 and aspect 1.5
        // give a 15 by 10 sprite.
        sprite_.SetSize(c.aspect * c.orthographicSize * 2.0f, c.orthographicSize * 2.0f);
	}
}

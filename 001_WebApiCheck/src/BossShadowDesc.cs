using UnityEngine;

/// <summary>
/// Marks a node of a boss model that casts a shadow; Scale sizes that shadow against the model's
/// shadow scale.
/// </summary>
public class BossShadowDesc : MonoBehaviour
{
	public float Scale = 1f;
}

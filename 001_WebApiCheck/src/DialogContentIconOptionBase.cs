using UnityEngine;

/// <summary>
/// Base for an add-on next to an icon; reports a zero size unless overridden.
/// </summary>
public class DialogContentIconOptionBase : MonoBehaviour
{
	/// <summary>
	/// オプション本来の大きさを返する
	/// </summary>
	/// <returns></returns>
	public virtual Vector2 getSize()
	{
		return Vector2.zero;
	}
}

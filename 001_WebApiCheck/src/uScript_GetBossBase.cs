using UnityEngine;

[FriendlyName("Get Boss Base", "グラフを持つボスのBossBaseを取得する")]
[NodePath("Nest/Actions/Boss")]
public class uScript_GetBossBase : uScriptLogic
{
	private GameObject parent_;

	public bool Out { get { return true; } }

	/// <summary>
	/// The boss is the BossBase on the object that owns the graph (null when there is none).
	/// </summary>
	public void In(out BossBase bossBase)
	{
		bossBase = (parent_ == null) ? null : parent_.GetComponent<BossBase>();
	}

	public override void SetParent(GameObject parent)
	{
		base.SetParent(parent);
		parent_ = parent;
	}
}

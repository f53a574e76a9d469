/*
 * Loads and instantiates the battle select panel prefab from the global asset bundle, and gives
 * callers read-only access to its serialized scroll list and slider.
 */
using UnityEngine;

public class BattleSelectPanel : MonoBehaviour
{
	[SerializeField] private UIScrollList	scrollList_;
	[SerializeField] private ScrollListSlider slider_;

	public static BattleSelectPanel createInst ()
	{
		// シーンをロード
		GameObject prefab = SceneResources.load< GameObject >( "globalAssets.unity3d", "battleSelectPanel" );
		GameObject go = Instantiate( prefab ) as GameObject;
		BattleSelectPanel battlePanel = go.GetComponent< BattleSelectPanel >();
		return battlePanel;
	}

	public UIScrollList scrollList { get { return scrollList_; } }
	public ScrollListSlider slider		{ get{ return slider_;} }
}

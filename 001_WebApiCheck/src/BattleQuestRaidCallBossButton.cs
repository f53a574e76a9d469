/*
 * Builds a battle select button that wraps a BattleSelectButtonBase and can show a resource-cost
 * frame. The static createInst overloads instantiate a prefab that must carry this component. The
 * overload with a consume string hands wiring to setup, which also fills the cost text and icon.
 * The overload without one does the same wiring inline and hides the frame instead. Both hide the
 * base button's see_ child and center it under btnMarkerObj_. They then register it with the
 * UIListItemContainer and move resourceFrame_ onto the base button's bg.
 */
using UnityEngine;

public class BattleQuestRaidCallBossButton : MonoBehaviour
{
	/// <summary>
	/// Null until setup or the two-argument createInst builds it; btnBaseInst exposes it read-only.
	/// </summary>
	private BattleSelectButtonBase	btnBase_ = null;
	public BattleSelectButtonBase btnBaseInst {get{return btnBase_;}}
	[SerializeField] private GameObject btnMarkerObj_ = null;

    [SerializeField]
    private GameObject resourceFrame_ = null;

    [SerializeField]
    private SpriteText consumeText_ = null;

    [SerializeField]
    private PackedSprite resourceIcon_ = null;

	public static GameObject createPrefab()
	{
		return SceneResources.load<GameObject>("globalAssets.unity3d", "battleQuestRaidCallBossBtn");
	}

	/// <summary>
	/// Returns null when no prefab is given or when setup returns false; otherwise the instance is
	/// fully wired.
	/// </summary>
	public static BattleQuestRaidCallBossButton createInst(GameObject in_btnPrefab, GameObject in_btnBasePrefab, BattleSelectButtonBase.SETUP_DATA_ST in_baseSetup,string in_consume)
	{
		if(in_btnPrefab == null){return null;}

		GameObject btnObj = Instantiate(in_btnPrefab) as GameObject;
		BattleQuestRaidCallBossButton inst = btnObj.GetComponent<BattleQuestRaidCallBossButton>();

		if(!inst.setup(in_btnBasePrefab, in_baseSetup,in_consume)) { return null; }

		return inst;
	}

    /// <summary>
    /// Loads the default prefab from globalAssets.unity3d on every call, then uses the overload
    /// above.
    /// </summary>
    public static BattleQuestRaidCallBossButton createInst(GameObject in_btnBasePrefab, BattleSelectButtonBase.SETUP_DATA_ST in_baseSetup, string in_consume)
    {
        return createInst(createPrefab(),in_btnBasePrefab,in_baseSetup, in_consume);
    }

	/// <summary>
	/// Does not call setup, so consumeText_ and resourceIcon_ keep their prefab values and the cost
	/// frame is hidden.
	/// </summary>
	public static BattleQuestRaidCallBossButton createInst(GameObject in_btnBasePrefab, BattleSelectButtonBase.SETUP_DATA_ST in_baseSetup)
	{
		if(in_btnBasePrefab == null){return null;}

		GameObject btnObj = Instantiate(createPrefab()) as GameObject;
		BattleQuestRaidCallBossButton inst = btnObj.GetComponent<BattleQuestRaidCallBossButton>();

		inst.btnBase_ = BattleSelectButtonBase.createInst(in_btnBasePrefab, in_baseSetup);
        inst.btnBase_.see_.gameObject.SetActive(false);
		inst.btnBase_.transform.parent = inst.btnMarkerObj_.transform;
		inst.btnBase_.transform.localPosition = Vector3.zero;

		// Registers the base button's object as a child of this list item's container.
		inst.GetComponent<UIListItemContainer>().AddChild(inst.btnBase_.gameObject);

        Vector3 localPosition = inst.resourceFrame_.transform.localPosition;
        inst.resourceFrame_.transform.parent = inst.btnBase_.bg.transform;
        inst.resourceFrame_.transform.localPosition = localPosition;
        inst.resourceFrame_.SetActive(false);

		return inst;
	}

	public bool setup(GameObject in_btnPrefab, BattleSelectButtonBase.SETUP_DATA_ST in_baseSetup, string in_consume)
	{
		btnBase_ = BattleSelectButtonBase.createInst(in_btnPrefab, in_baseSetup);
        btnBase_.see_.gameObject.SetActive(false);
		btnBase_.transform.parent = btnMarkerObj_.transform;
		btnBase_.transform.localPosition = Vector3.zero;

		GetComponent<UIListItemContainer>().AddChild(btnBase_.gameObject);

        // Setting transform.parent keeps the world position, so the local offset is saved first
        // and restored to keep the frame at the same offset under bg.
        Vector3 localPosition = resourceFrame_.transform.localPosition;
        resourceFrame_.transform.parent = btnBase_.bg.transform;
        resourceFrame_.transform.localPosition = localPosition;

        consumeText_.Text = in_consume;
        // Starts animation index 0 on the resource icon.
        resourceIcon_.PlayAnim(0);

		return true;
	}
}

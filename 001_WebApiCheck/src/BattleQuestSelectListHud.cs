/*
 * Shows a story area's stages as buttons in a scrolling list. create instantiates the prefab and
 * runs setup, which loads the button prefab and parents a new BattleSelectPanel under hud_. setup
 * then requests the area's story quest data. When it arrives, the list is cleared and refilled
 * with one BattleQuestSelectItemButton per entry. Pushing a button raises onChangeBattleScene with
 * that button's id and new flag.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class BattleQuestSelectListHud : MonoBehaviour
{
    [SerializeField] private GameObject hud_ = null;

	private GameObject btnPrefab_ = null;

	/// <summary>
	/// Raised with this HUD, the pushed button's stage id and its bNew flag.
	/// </summary>
	public event Action<BattleQuestSelectListHud, string, bool> onChangeBattleScene;

	public BattleSelectPanel selectPanel_{get; private set;}

	public static BattleQuestSelectListHud create(string in_idName, string in_questName, PoliticQuestSettings in_qusetSetting)
	{
		GameObject prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "battleQuestSelectListHud");
		GameObject instance = Instantiate(prefab) as GameObject;
		BattleQuestSelectListHud inst = instance.GetComponent<BattleQuestSelectListHud>();
		if(!inst.setup(in_idName, in_questName, in_qusetSetting)) { return null; }

		return inst;
	}

	/// <summary>
	/// Drops the cached button prefab reference before destroying the object.
	/// </summary>
	public static void destroy(BattleQuestSelectListHud in_inst)
	{
		in_inst.btnPrefab_ = null;
		Destroy(in_inst.gameObject);
	}

	public bool pushExitBtn()
	{
        // Reactivates the hud_ root object and always returns true.
        hud_.gameObject.SetActive(true);
        return true;
	}

	/// <summary>
	/// in_questName is not read, and the request always uses the story quest type whatever
	/// in_qusetSetting holds.
	/// </summary>
	private bool setup(string in_idName, string in_questName, PoliticQuestSettings in_qusetSetting)
	{
        PoliticQuestSettings questSetting = in_qusetSetting;

		btnPrefab_ = BattleQuestSelectItemButton.createPrefab();
		this.selectPanel_ = BattleSelectPanel.createInst();
		// Local position is saved and restored so the panel keeps its prefab offset under hud_.
		Vector3 localPosition = this.selectPanel_.transform.localPosition;
		this.selectPanel_.transform.parent = this.hud_.transform;
		this.selectPanel_.transform.localPosition = localPosition;

		BattleQuestDataMng.loadQuestArea(BattleQuestDataMng.eQuestType.stroy, in_idName, delegate(Dictionary<string, BattleQuestDataMng.QuestWebApiData> in_dic) {
			UIScrollList scrollList = this.selectPanel_.scrollList;
			scrollList.ClearList(true);

			int dataCount = in_dic.Count;
			Dictionary<string, BattleQuestDataMng.QuestWebApiData>.KeyCollection keyCol = in_dic.Keys;
			string[] keys = new string[keyCol.Count];
			keyCol.CopyTo(keys, 0);

			Quest_stage_listTableAccessor stageListTable = questSetting.StageListTable;
			// Buttons are added from the last key to the first, so the list shows the data in
			// reverse key order.
			for(int i = keys.Length -1; 0 <= i; --i)
			{
				BattleQuestDataMng.QuestWebApiData apiData = in_dic[keys[i]];
				// The button's id comes from the data's idText_, not from the dictionary key.
				string id = apiData.idText_;
				string name = stageListTable.getName(id);

				// Only the last key gets bNew. With keys a, b, c, button c is added first with
				// bNew true, then b and a with false.
				bool isJJook = ((i == dataCount - 1));
				BattleQuestSelectItemButton.SETUP_DATA_ST setupData = new BattleQuestSelectItemButton.SETUP_DATA_ST();
				setupData.id = id;
				setupData.bNew = isJJook;
				setupData.bClear = (0 < apiData.startNum_);
				setupData.titleNameText = name;
				setupData.goldNum = apiData.gold_;
				setupData.manaNum = apiData.mana_;
				setupData.startNum = apiData.startNum_;

				BattleQuestSelectItemButton btnInst = BattleQuestSelectItemButton.createInst(btnPrefab_, setupData);
				btnInst.onPush += delegate(BattleQuestSelectItemButton in_btnBaseInst){
					if(onChangeBattleScene != null)
					{
						onChangeBattleScene(this, in_btnBaseInst.setupData.id, in_btnBaseInst.setupData.bNew);
					}
				};

				scrollList.AddItem(btnInst.gameObject);
			}

			// Resizes the slider after all items are added so it matches the filled list.
			this.selectPanel_.slider.calcSize();
		});

		return true;
	}
}

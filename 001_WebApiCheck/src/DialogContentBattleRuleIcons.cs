/*
 * Horizontal row of tappable rule icons. setup instantiates one icon per rule entry with an
 * invisible button over it, records which entry each icon stands for, and enlarges the entry
 * matching choiceData; a tap hands that entry to the callback. calcLayout centres the row and
 * reports its size, and free destroys the icons.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class DialogContentBattleRuleIcons : DialogContentBase
{
	private const float iconSpan_g = 16.0f;
	private const float iconSize_g = 57.0f;
	private const float choiceScale_g = 1.2f;

	private Dictionary<GameObject, BattleRuleData.RuleIconData> iconDict_ = null;
	private List<GameObject> icons_ = null;
	private Action<BattleRuleData.RuleIconData> callback_ = null;
	private GameObject curChoiceIcon_ = null;

	public override DialogContentManager.ContentType getContentType()
	{
		return DialogContentManager.ContentType.BattleRuleIcons;
	}

	public override void calcLayout()
	{
		int loopCnt = icons_.Count;
		for (int i = 0; i < loopCnt; i++)
		{
			// Icons are centred on x 0: with three icons, (57 + 16) × (i − 1) gives −73, 0 and 73,
			// and the width below is 57×3 + 16×2 = 203.
			float x = (iconSize_g + iconSpan_g) * (i - (float)(icons_.Count-1) / 2.0f);
			Transform tra = icons_[i].transform;
			tra.parent = this.transform;
			tra.localPosition = new Vector3(x, 0.0f, 0.0f);
		}

		float sizeX = iconSize_g * icons_.Count + iconSpan_g * (icons_.Count - 1);
		setSize(sizeX, iconSize_g);
	}

	public override void free()
	{
		int loopCnt = icons_.Count;
		for (int i = 0; i < loopCnt; i++)
		{
			GameObject.Destroy(icons_[i].gameObject);
		}
		icons_.Clear();
		iconDict_.Clear();
	}

	/// <summary>
	/// セットアップ
	/// </summary>
	public void setup(List<BattleRuleData.RuleIconData> iconDataList, Action<BattleRuleData.RuleIconData> callback, BattleRuleData.RuleIconData choiceData = null)
	{
		callback_ = callback;
		iconDict_ = new Dictionary<GameObject, BattleRuleData.RuleIconData>();
		icons_ = new List<GameObject>();

		GameObject prefab = SceneResources.load<GameObject>("ruleIcon");

		int loopCnt = iconDataList.Count;
		for (int i = 0; i < loopCnt; i++)
		{
			BattleRuleData.RuleIconData iconData = iconDataList[i];

			// アイコン生成
			GameObject go = Instantiate(prefab) as GameObject;
			PackedSprite icon = go.GetComponent<PackedSprite>();
			icon.PlayAnim(iconData.getIconName());
			icon.SetSize(iconSize_g, iconSize_g);

			// タップ範囲
			GameObject btnGo = new GameObject("btn");
			Transform btnTra = btnGo.transform;
			btnTra.parent = go.transform;
			// The hit area is offset by −1 on z from the icon and its renderer is disabled, so it
			// takes taps without drawing anything.
			btnTra.localPosition = Vector3.back;

			// ボタン
			UIButton btn = btnGo.AddComponent<UIButton>();
			btn.SetSize(iconSize_g, iconSize_g);
			btn.CalcSize();
			HudUtil.setButtonDelegate(btn, "nt_sys_000", () => btnCallback(go), false);

			// マテリアル非表示
			Renderer btnRender = btnGo.GetComponent<Renderer>();
			btnRender.enabled = false;

			iconDict_.Add(go, iconData);
			icons_.Add(go);

			// If several entries match, the last one stays chosen, since choiceGo resets the
			// previous choice to scale 1.
			if (choiceData != null && choiceData.Type == iconData.Type && choiceData.Value == iconData.Value)
			{
				choiceGo(go);
			}
		}
	}

	/// <summary>
	/// ボタンが押された時のコールバック
	/// </summary>
	/// <param name="go"></param>
	private void btnCallback(GameObject go)
	{
		if (callback_ != null && iconDict_ != null && iconDict_.ContainsKey(go))
		{
			callback_(iconDict_[go]);
		}
	}

	private void choiceGo(GameObject go)
	{
		if (curChoiceIcon_ != null)
		{
			curChoiceIcon_.transform.localScale = Vector3.one;
		}
		curChoiceIcon_ = go;
		curChoiceIcon_.transform.localScale = Vector3.one * choiceScale_g;
	}
}

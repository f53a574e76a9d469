/*
 * Shows a popup announcing a PvP class change. createPrefab instantiates it under the HUD root,
 * and setup fills the message from the class table, adds a full-screen mask, and plays a medal
 * animation for Up or Down. setup also wires the elocution_ button so that tapping it destroys the
 * popup and then calls endCallback.
 */
using System;
using UnityEngine;

public class PvPClassChangePage : MonoBehaviour
{ 
	[SerializeField]
	private UIButton elocution_;

	public static void createPrefab(
		PvPClassData data, Vector3 vector, System.Action endCallback
		)
	{
		PvPClassChangePage tmp = ((GameObject)UnityEngine.Object.Instantiate(SceneResources.load<GameObject>("pvpClassChangePage"))).GetComponent<PvPClassChangePage>();
		tmp.setup(data, endCallback);
		// Parenting comes first, so the given vector is applied as a position relative to the HUD
		// root.
		tmp.transform.parent = ServiceLocator<HudRoot>.Instance.transform;
		tmp.transform.localPosition = vector;
		tmp = null;
	}

	private void setup(PvPClassData data, System.Action endCallback)
	{
		string nowClass = data.getNowClass().ToString();
		PvPClassData.ClassEvent result = data.getClassEvent();
		createAndSetText(nowClass, result);
		setMask();
		setMedalAnim(data);
		
		HudUtil.setButtonDelegate(elocution_, "nt_sys_000", 
			delegate() {
				// Destroy only takes effect at the end of the frame, so detaching first removes
				// the popup from the HUD hierarchy at once.
				base.transform.parent = null;
				UnityEngine.Object.Destroy(base.gameObject);
				if (endCallback != null)
				{
					endCallback();
				}			
				return;
			}, false);
	}

	private void setMedalAnim(PvPClassData data)
	{
		GameObject tmp = null;
		// Only Up and Down create an emblem animation; Remain returns with no emblem.
		if (data.getClassEvent() == PvPClassData.ClassEvent.Up)
		{
			tmp = ((GameObject)UnityEngine.Object.Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "classEmblemAnimUp")));
		}
		else if (data.getClassEvent() == PvPClassData.ClassEvent.Down)
		{
			tmp = ((GameObject)UnityEngine.Object.Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "classEmblemAnimDown")));
		}
		else
		{
			// REMAINのとき
			return;
		}
		if (tmp == null)
		{
			// エラー
			return;
		}
		tmp.transform.parent = base.transform;
		tmp.transform.localPosition = new Vector3(0.0f, 0.0f, -100.0f);
		// The animation receives both the previous and the current class, in that order.
		tmp.GetComponent<PvPClassEmblemForChange>().SetAnimation(data.getLastClass(), data.getNowClass());
		tmp = null;
	}

	private void setMask()
	{
		HudRoot hud = ServiceLocator<HudRoot>.Instance;
		// HudRoot reports half extents, so doubling them sizes the mask to the whole screen.
		float width = hud.ScreenWidthHalf * 2;
		float height = hud.ScreenHeightHalf * 2;

		GameObject tmp = UnityEngine.Object.Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "mask")) as GameObject;
		tmp.transform.parent = base.transform;
		// The mask sits at local z +1 relative to the popup.
		tmp.transform.localPosition = Vector3.forward;
		tmp.transform.localScale = Vector3.one;

		UIButton tmpButton = tmp.GetComponent<UIButton>();
		tmpButton.SetSize(width, height);
		tmpButton.CalcSize();
	}

	private void createAndSetText(string nowClass, PvPClassData.ClassEvent result)
	{
		string conversation = string.Empty;
		Pvp_classTableAccessor pcTable = Singleton<Pvp_classTableAccessor>.Instance;
		MessageTableAccessor msg = Singleton<MessageTableAccessor>.Instance;

		ParameterTable.Array drops = pcTable.getDrop(nowClass);
		int drop = 0;
		int maxDrop = 0;
		// maxDrop ends as the largest entry that parses as an integer, and entries that don't
		// parse are skipped. For example, "3", "x", "5" gives 5, while a null or empty list leaves
		// 0.
		for (int i = 0; drops != null && i < drops.Count; ++i)
		{
			if (int.TryParse(drops[i].ToString(), out drop))
			{
				if (drop > maxDrop)
				{
					maxDrop = drop;
				}
			}
		}
		// Up and Down format the same four values (class name message, BP, max drop, reward rate)
		// into their own messages; Remain and any other value leave the text empty.
		switch (result)
		{
			case PvPClassData.ClassEvent.Down:
				conversation = StringUtil.format(msg.getMessage("SystemMsg_MasterStage_ClassDown"),
					msg.getMessage(pcTable.getName(nowClass)),
					pcTable.getBp(nowClass),
					maxDrop,
					pcTable.getReward_rate(nowClass)
				);
				break;
			case PvPClassData.ClassEvent.Remain:
				break;
			case PvPClassData.ClassEvent.Up:
				conversation = StringUtil.format(msg.getMessage("SystemMsg_MasterStage_ClassUp"),
					msg.getMessage(pcTable.getName(nowClass)),
					pcTable.getBp(nowClass),
					maxDrop,
					pcTable.getReward_rate(nowClass)
				);
				break;
			default:
				break;
		}
		elocution_.Text = conversation;
	}
}

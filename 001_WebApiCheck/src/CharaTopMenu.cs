// The monster menu ("charaTopMenu"): a page of tiles, each opening one of the monster screens (deck edit, power-up,
// evolution, sale). The grand menu's "charactor" button and the monster maker's menu ("building": the maker) open it,
// the power-up screen opens it again; the party check before a battle and the battle log open it with "toEdit"
// (straight to the deck edit, "fromOtherShip" when the player is in another's town). Its back closes it and fires
// "charaTopEnd" (MultiMenuBase.onBack).
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CharaTopMenu : MultiMenuBase
{
	public static readonly string toEditKey_g = "toEdit";

	public static readonly string fromOtherShipKey_g = "fromOtherShip";

	// The key the monster screens close with when the player goes home from them (the menu closes too).
	public static readonly string closeKey_g = "close";

	private List<ShopTopMenuItem> menuItems_;

	protected override IEnumerator onStart(Hashtable initHash)
	{
		HudMain.MultiTouchEnable = false;
		// "toEdit" goes straight to the deck edit, which takes this menu's place (and its end callback).
		if (initHash.ContainsKey(toEditKey_g) && (bool)initHash[toEditKey_g])
		{
			bool fromOtherShip = initHash.ContainsKey(fromOtherShipKey_g) && (bool)initHash[fromOtherShipKey_g];
			replaceScenePrefab(SceneResources.load<GameObject>("globalAssets.unity3d", "summonMonsterDeckEdit"), new Hashtable
			{
				{
					fromOtherShipKey_g,
					fromOtherShip
				}
			});
			yield break;
		}
		// The screens below read the player's monsters and decks from the cache: they are read afresh, as the deck
		// edit reads them.
		yield return StartCoroutine(ServiceLocator<summonMonsterCache>.Instance.setDeckMonsterData(null));
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		HudMain.Instance.pushLayout("header");
		HudMain.Instance.Generic.setupHeader(msgTable.getMessage("SystemMsg_Btn_01_002"), onBack);
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(onBack);
		// The tiles, their screens (prefab names) and titles (the screens' own headers) run in parallel.
		System.Action[] actions = new System.Action[4]
		{
			delegate { open("summonMonsterDeckEdit"); },
			delegate { open("summonMonsterPowerup"); },
			delegate { open("summonMonsterEvolution"); },
			delegate { open("summonMonsterSell"); }
		};
		string[] names = new string[4]
		{
			"HeaderMsg_002",
			"HeaderMsg_021",
			"HeaderMsg_027",
			"HeaderMsg_005"
		};
		string[] animNames = new string[4]
		{
			"Deck",
			"PowerUp",
			"Evolution",
			"Sell"
		};
		menuItems_ = new List<ShopTopMenuItem>();
		List<GameObject> goList = new List<GameObject>();
		for (int i = 0; i < actions.Length; i++)
		{
			GameObject go = UnityEngine.Object.Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "charaMenuItem"));
			go.name = "charaMenuItem_" + animNames[i];
			ShopTopMenuItem item = go.GetComponent<ShopTopMenuItem>();
			item.ButtonDelegate = actions[i];
			item.playAnim(animNames[i]);
			item.Title = msgTable.getMessage(names[i]);
			item.MonsterCountText = string.Empty;
			goList.Add(go);
			menuItems_.Add(item);
		}
		base.column_ = 2;
		base.row_ = 2;
		defaultTitle_ = msgTable.getMessage("SystemMsg_Btn_01_002");
		pageTitle_ = msgTable.getMessage("SystemMsg_Btn_01_002");
		create(goList);
		yield return null;
	}

	/// <summary>
	/// Opens a monster screen over this menu. The menu comes back when the screen ends, or closes with it when the
	/// player went home from it ("close").
	/// </summary>
	private void open(string prefabName)
	{
		HudMain.Instance.pushLayout("none", delegate
		{
			GameObject prefab = SceneResources.load<GameObject>("globalAssets.unity3d", prefabName);
			ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(prefab, null, null, delegate(Hashtable hash)
			{
				if (hash != null && hash.ContainsKey(closeKey_g))
				{
					HudMain.MultiTouchEnable = true;
					HudMain.Instance.Politic.setPoliticHudLayout();
					onDelete(hash);
				}
				else
				{
					HudMain.Instance.popLayout();
				}
			});
		});
	}
}

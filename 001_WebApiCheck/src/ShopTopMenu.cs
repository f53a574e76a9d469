/*
 * Builds a 3x2 grid of six shop-category buttons and fetches the server's package list. It marks
 * each button with a count of new items, or with a sale badge, and then opens the shop root scene
 * for the tapped category. When it comes back from that scene it refreshes that button's badge, or
 * closes the menu if the shop asked to return to the map. If the init table names a category, it
 * skips the grid and replaces itself with the shop root for that category. The packages_ table is
 * shared: getShopPackageData fills it, and updateNewIcon and the category handlers read it. Static
 * coroutines run gem purchase dialogs that extend monster and friend capacity.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ShopTopMenu : MultiMenuBase
{
	[SerializeField]
	private GameObject[] newIcons;

	/// <summary>
	/// Holder for the package sale badge. onStart parents the language-specific prefab under it and
	/// hides it. updateNewIcon shows it and moves it onto the package button when a package is
	/// currently on sale.
	/// </summary>
	[SerializeField]
	private GameObject packageOnSale_;

	/// <summary>
	/// Limited-sale badge on the Resource button, created at most once by updateNewIcon. The null
	/// check there stops a second copy being made when icons are refreshed again. Update hides it
	/// once the beginner shop is no longer available.
	/// </summary>
	private GameObject onSaleLimited_;

	/// <summary>
	/// Holds the grid items in CategoryOrder order, so handlers index it with (int)CategoryOrder.
	/// It stays null on the direct-category path of onStart, which never builds the grid.
	/// </summary>
	private List<ShopTopMenuItem> menuItems_;

	public static readonly string reloadOwnMapKey_g = "reloadOwnMap";

	public static readonly string fromRevengeKey_g = "fromRevenge";

	/// <summary>
	/// When true, onClose reloads the player's own map in edit mode before running the base close.
	/// </summary>
	private bool reloadOwnMap_;

	/// <summary>
	/// When true, onBack deletes the menu without restoring multi-touch, the politic HUD layout or
	/// the insert event call.
	/// </summary>
	private bool fromRevenge_;

	/// <summary>
	/// Raw response of shopGetPackages, replaced on each fetch. Its "packages" sub-table feeds the
	/// package category and the sale badge, and "limited" feeds the Resource category. It is null
	/// until the first fetch completes.
	/// </summary>
	private Hashtable packages_;

	/// <summary>
	/// Index-aligned with the action, title, object-name and category arrays in onStart and with
	/// CategoryOrder.
	/// </summary>
	private static readonly string[] animNames = new string[6]
	{
		"Resources",
		"Shield",
		"MonsterBox",
		"Produce",
		"Army",
		"Decorate"
	};

	private const int monsterBoxIndex = 2;

	/// <summary>
	/// Compared with the home map's NestGrade in onStart: at grade 7 or above the GranMana guide is
	/// opened.
	/// </summary>
	private const int granTankReleaseCoreSymbolGrade_g = 7;

	/// <summary>
	/// At grade 8 or above the LegendBuilding guide is opened as well, after the GranMana guide, so
	/// a grade-8 player sees both in turn.
	/// </summary>
	private const int legendReleaseCoreSymbolGrade_g = 8;

	/// <summary>
	/// Slot of each category in the grid and in menuItems_. The MonsterBox slot opens
	/// ShopCategory.Package, not a category of its own.
	/// </summary>
	private enum CategoryOrder
	{
		Resources = 0,
		Shield = 1,
		MonsterBox = 2,
		Produce = 3,
		Army = 4,
		Decorate = 5
	}

	protected override IEnumerator onStart(Hashtable initHash)
	{
		string assetName = ServiceLocator<Configs>.Instance.getLanguageAssetName();
		// The sale badge is language-specific, so it is loaded from the language asset bundle. It
		// stays hidden until updateNewIcon finds a package on sale.
		GameObject onSalePrefab = SceneResources.load<GameObject>(assetName, "shopTopMenuOnSale");
		GameObject onSaleGo = UnityEngine.Object.Instantiate(onSalePrefab);
		onSaleGo.transform.parent = packageOnSale_.transform;
		onSaleGo.transform.localPosition = Vector3.zero;
		packageOnSale_.SetActive(false);
		// Multi-touch stays off while the shop is open. replaceShop's end callback, onBack and the
		// return-to-map branches of the handlers turn it back on.
		HudMain.MultiTouchEnable = false;
		// Direct jump to a category. Packages are fetched only for Package, because only then does
		// replaceShop pass packages_["packages"]. No header, grid or back-key action is set up on
		// this path.
		if (initHash.ContainsKey(ShopRoot.categoryKey_g))
		{
			// The stored value is unboxed as int and then converted to the category enum.
			ShopRoot.ShopCategory toCategory = (ShopRoot.ShopCategory)(int)initHash[ShopRoot.categoryKey_g];
			if (toCategory == ShopRoot.ShopCategory.Package)
			{
				yield return StartCoroutine(getShopPackageData());
			}
			replaceShop(toCategory);
			yield break;
		}
		// Must finish before the grid is built, because updateNewIcon reads packages_ for the
		// MonsterBox slot.
		yield return StartCoroutine(getShopPackageData());
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		string headerTitle = msgTable.getMessage("HeaderMsg_028");
		HudMain.Instance.pushLayout("header");
		HudMain.Instance.Generic.setupHeader(headerTitle, onBack, null, delegate
		{
			HudMain.Instance.Generic.openHelpWindow("Html_Guide20");
		});
		// The returned id is kept in the base class's androidBackKeyActionId_ field.
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(onBack);
		if (initHash.ContainsKey(reloadOwnMapKey_g))
		{
			reloadOwnMap_ = (bool)initHash[reloadOwnMapKey_g];
		}
		if (initHash.ContainsKey(fromRevengeKey_g))
		{
			fromRevenge_ = (bool)initHash[fromRevengeKey_g];
		}
		// These arrays and animNames are parallel and ordered like CategoryOrder, so reordering
		// the buttons means changing all of them together.
		System.Action[] actions_ = new System.Action[6]
		{
			onResource,
			onShild,
			onMonsterBox,
			onProduce,
			onArmy,
			onDecorate
		};
		string[] names = new string[6]
		{
			"HeaderMsg_031",
			"HeaderMsg_034",
			"SystemMsg_ShopCharacter",
			"HeaderMsg_030",
			"HeaderMsg_032",
			"HeaderMsg_033"
		};
		string[] objNames = new string[6]
		{
			"shopMenuItem_Resources",
			"shopMenuItem_Shield",
			"shopMenuItem_MonsterBox",
			"shopMenuItem_Produce",
			"shopMenuItem_Army",
			"shopMenuItem_Decorate"
		};
		// The MonsterBox slot maps to Package, so updateNewIcon gives it the package sale badge
		// rather than a new-item count.
		ShopRoot.ShopCategory[] categories = new ShopRoot.ShopCategory[6]
		{
			ShopRoot.ShopCategory.Resource,
			ShopRoot.ShopCategory.Shield,
			ShopRoot.ShopCategory.Package,
			ShopRoot.ShopCategory.Produce,
			ShopRoot.ShopCategory.Army,
			ShopRoot.ShopCategory.Decorate
		};
		menuItems_ = new List<ShopTopMenuItem>();
		List<GameObject> goList = new List<GameObject>();
		for (int i = 0; i < actions_.Length; i++)
		{
			// Every button comes from the same prefab. The object name set next is the only thing
			// that tells them apart in the hierarchy.
			GameObject go = UnityEngine.Object.Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "shopMenuItem"));
			go.name = objNames[i];
			ShopTopMenuItem item = go.GetComponent<ShopTopMenuItem>();
			item.ButtonDelegate = actions_[i];
			item.playAnim(animNames[i]);
			item.Title = msgTable.getMessage(names[i]);
			// Left empty here. Only waitBoxAddFlowInShop fills it, after a capacity purchase.
			item.MonsterCountText = string.Empty;
			updateNewIcon(categories[i], item);
			goList.Add(go);
			menuItems_.Add(item);
		}
		// The MonsterBox title is scaled through localizeTextScale, with a single entry giving
		// "es" a factor of 0.7.
		localizeTextScale.LangScale[] langList = new localizeTextScale.LangScale[1]
		{
			new localizeTextScale.LangScale("es".ToString(), 0.7f)
		};
		menuItems_[(int)CategoryOrder.MonsterBox].spriteText.transform.localScale = localizeTextScale.Instance.getScale(langList, menuItems_[(int)CategoryOrder.MonsterBox].spriteText.transform);
		// 3 columns by 2 rows gives room for exactly the six items.
		base.column_ = 3;
		base.row_ = 2;
		defaultTitle_ = msgTable.getMessage("HeaderMsg_029");
		pageTitle_ = msgTable.getMessage("HeaderMsg_029");
		create(goList);
		// Guides are skipped in tutorial mode. Each guide coroutine is awaited, so the second
		// opens only after the first closes.
		if (!Singleton<InsertEventParameter>.Instance.isTutorialMode)
		{
			if (granTankReleaseCoreSymbolGrade_g <= UserDataHolder.Own.HomeMap.NestGrade)
			{
				yield return StartCoroutine(Singleton<OneTimeGuideManager>.Instance.Open(OneTimeGuideManager.Type.GranMana, null, null));
			}
			if (legendReleaseCoreSymbolGrade_g <= UserDataHolder.Own.HomeMap.NestGrade)
			{
				yield return StartCoroutine(Singleton<OneTimeGuideManager>.Instance.Open(OneTimeGuideManager.Type.LegendBuilding, null, null));
			}
		}
		InsertEventUIManager IEUiMng = Singleton<InsertEventUIManager>.Instance;
		// Tells the insert event system that the shop top has finished setting up.
		IEUiMng.call("shopTopSetup");
		yield return null;
	}

	/// <summary>
	/// Queues shopGetPackages on the sequential RPC queue and polls once per frame until the
	/// response handler has stored the result in packages_ and set the flag. It then runs the
	/// optional callback, so callers can rely on packages_ being fresh inside it.
	/// </summary>
	private IEnumerator getShopPackageData(System.Action callback = null)
	{
		bool loadPackage = false;
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		{
			WebApiClient webApi2 = (WebApiClient)sender;
			webApi2.shopGetPackages(delegate(object result)
			{
				packages_ = (Hashtable)result;
				loadPackage = true;
			});
		});
		while (!loadPackage)
		{
			yield return null;
		}
		if (callback != null)
		{
			callback();
		}
	}

	/// <summary>
	/// Refreshes one button's badge. For a table category it counts how many of the category's item
	/// or building ids are in the HUD's new-id list; for example, ids A, B and C with B and C
	/// marked new give 2. Resource also gets the limited-sale badge. Package shows the sale badge
	/// if any package is currently on sale.
	/// </summary>
	private void updateNewIcon(ShopRoot.ShopCategory category, ShopTopMenuItem item)
	{
		ArrayList newIds = Singleton<HudNewMarkerManager>.Instance.ShopNewBuildingIds;
		ShopitemTableAccessor ShopitemTable = Singleton<ShopitemTableAccessor>.Instance;
		if (category != ShopRoot.ShopCategory.Package)
		{
			// shopCategoryTypes decides whether the ids come from the building table or the item
			// table, and under which key.
			bool isBuilding = ShopRoot.shopCategoryTypes[category].IsBuilding;
			string tableKey = ShopRoot.shopCategoryTypes[category].TableKey;
			ParameterTable.Array ids;
			if (isBuilding)
			{
				ids = ShopitemTable.getBuildingIds(tableKey);
			}
			else
			{
				ids = ShopitemTable.getItemIds(tableKey);
			}
			int newItemCount = 0;
			for (int i = 0; i < ids.Count; i++)
			{
				// Ids are compared as strings, so the new-id list must hold string ids to match.
				string itemId = ids[i].ToString();
				if (newIds.Contains(itemId))
				{
					newItemCount++;
				}
			}
			item.setNewIcon(newItemCount);
			if (category == ShopRoot.ShopCategory.Resource)
			{
				UserStatus us = UserDataHolder.Own.Status;
				// The limited badge is attached once, while the beginner shop is available. Later
				// calls find onSaleLimited_ already set and add nothing.
				if (us.isBeginnerShopAvailable(false) && null == onSaleLimited_)
				{
					string languageAssetName = ServiceLocator<Configs>.Instance.getLanguageAssetName();
					GameObject onSaleLimitedPrefab = SceneResources.load<GameObject>(languageAssetName, "shopTopMenuOnSaleLimited");
					onSaleLimited_ = UnityEngine.Object.Instantiate(onSaleLimitedPrefab);
					onSaleLimited_.transform.parent = item.Button.transform;
					// Pins the badge to the button's top-left corner, in front of it: a 200 by 100
					// button gives (-100, 50, -10).
					onSaleLimited_.transform.localPosition = new Vector3((0f - item.Button.width) / 2f, item.Button.height / 2f, -10f);
				}
			}
		}
		else
		{
			HashAccessor wrap = new HashAccessor(packages_);
			HashAccessor mainpackage = wrap["packages"];
			// With no packages the badge is left as it was.
			if (mainpackage.Count == 0)
			{
				return;
			}
			List<string> packageIds = mainpackage.getKeyList();
			bool validPackage = false;
			foreach (string packageId in packageIds)
			{
				HashAccessor package = mainpackage[packageId];
				long start = package.getLong("p_start");
				long end = package.getLong("p_end");
				int max = package.getInt("max_cnt");
				int count = package.getInt("cnt");
				// A package with no time limit and a max_cnt of 0 is not treated as on sale.
				if (ShopItemObjFillingPackage.isNoLimitTime(end) && max == 0)
				{
					continue;
				}
				// Sold out: the purchase count has reached max_cnt. A max of 0 is also caught here
				// whenever the count is 0 or more.
				if (max <= count)
				{
					continue;
				}
				// Both ends of the window are inclusive against server time. With start 100 and
				// end 200, a server time of 200 still counts as on sale. The loop stops at the
				// first package that passes.
				if (start <= ServiceLocator<ClockTimer>.Instance.ServerSec && end >= ServiceLocator<ClockTimer>.Instance.ServerSec)
				{
					validPackage = true;
					break;
				}
			}
			if (validPackage)
			{
				packageOnSale_.SetActive(true);
				packageOnSale_.transform.parent = item.Button.transform;
				packageOnSale_.transform.localPosition = new Vector3((0f - item.Button.width) / 2f, item.Button.height / 2f, -10f);
			}
		}
	}

	/// <summary>
	/// Replaces this menu with the shop root for the given category. It passes the package table
	/// only for Package. Through callback_ it restores multi-touch and clears the building image UV
	/// cache; Delegate.Combine keeps any handlers already there.
	/// </summary>
	private void replaceShop(ShopRoot.ShopCategory category)
	{
		GameObject shopRootPrefab = SceneResources.load<GameObject>("globalAssets.unity3d", "shopRoot");
		Hashtable args;
		if (category == ShopRoot.ShopCategory.Package)
		{
			args = new Hashtable
			{
				{
					ShopRoot.categoryKey_g,
					category
				},
				{
					ShopRoot.itemsHashKey_g,
					new HashAccessor(packages_)["packages"]
				}
			};
		}
		else
		{
			args = new Hashtable
			{
				{
					ShopRoot.categoryKey_g,
					category
				}
			};
		}
		callback_ = (SceneManager.PrefabEndCallback)System.Delegate.Combine(callback_, (SceneManager.PrefabEndCallback)delegate
		{
			HudMain.MultiTouchEnable = true;
			ServiceLocator<buildingImageUvCache>.clear();
		});
		replaceScenePrefab(shopRootPrefab, args);
	}

	/// <summary>
	/// Opens the Resource shop over this menu with the "limited" package table, after checking for
	/// maintenance. A return result that points to the map closes the menu. If the shop reports an
	/// updated package, the data is fetched again before the icon is refreshed. Otherwise the icon
	/// is refreshed at once. The pushed "none" layout is popped only after that refresh.
	/// </summary>
	private void onResource()
	{
		if (mainteWindow())
		{
			return;
		}
		HudMain.Instance.pushLayout("none", delegate
		{
			GameObject shopRootPrefab = SceneResources.load<GameObject>("globalAssets.unity3d", "shopRoot");
			Hashtable args = new Hashtable
			{
				{
					ShopRoot.categoryKey_g,
					ShopRoot.ShopCategory.Resource
				},
				{
					ShopRoot.itemsHashKey_g,
					new HashAccessor(packages_)["limited"]
				}
			};
			ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(shopRootPrefab, args, null, delegate(Hashtable hash)
			{
				if (ShopRoot.isResultToMap(hash))
				{
					HudMain.MultiTouchEnable = true;
					HudMain.Instance.Politic.setPoliticHudLayout();
					onDelete();
				}
				else if (hash.ContainsKey(ShopRoot.packageUpdatedKey_g) && (bool)hash[ShopRoot.packageUpdatedKey_g])
				{
					// The layout pop waits for the refetch, so the menu reappears with current
					// package data.
					StartCoroutine(getShopPackageData(delegate
					{
						updateNewIcon(ShopRoot.ShopCategory.Resource, menuItems_[(int)CategoryOrder.Resources]);
						HudMain.Instance.popLayout();
					}));
				}
				else
				{
					updateNewIcon(ShopRoot.ShopCategory.Resource, menuItems_[(int)CategoryOrder.Resources]);
					HudMain.Instance.popLayout();
				}
			});
		});
	}

	/// <summary>
	/// Opens the Shield shop. On a normal return it refreshes the Shield badge and pops the "none"
	/// layout; a map result closes the menu instead.
	/// </summary>
	private void onShild()
	{
		if (mainteWindow())
		{
			return;
		}
		HudMain.Instance.pushLayout("none", delegate
		{
			GameObject shopRootPrefab = SceneResources.load<GameObject>("globalAssets.unity3d", "shopRoot");
			Hashtable args = new Hashtable
			{
				{
					ShopRoot.categoryKey_g,
					ShopRoot.ShopCategory.Shield
				}
			};
			ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(shopRootPrefab, args, null, delegate(Hashtable hash)
			{
				if (ShopRoot.isResultToMap(hash))
				{
					HudMain.MultiTouchEnable = true;
					HudMain.Instance.Politic.setPoliticHudLayout();
					onDelete(hash);
				}
				else
				{
					updateNewIcon(ShopRoot.ShopCategory.Shield, menuItems_[(int)CategoryOrder.Shield]);
					HudMain.Instance.popLayout();
				}
			});
		});
	}

	/// <summary>
	/// Opens the package shop from the MonsterBox slot with the "packages" table. On a normal
	/// return it only pops the layout, without refreshing the sale badge.
	/// </summary>
	private void onMonsterBox()
	{
		if (mainteWindow())
		{
			return;
		}
		HudMain.Instance.pushLayout("none", delegate
		{
			GameObject shopRootPrefab = SceneResources.load<GameObject>("globalAssets.unity3d", "shopRoot");
			Hashtable args = new Hashtable
			{
				{
					ShopRoot.categoryKey_g,
					ShopRoot.ShopCategory.Package
				},
				{
					ShopRoot.itemsHashKey_g,
					new HashAccessor(packages_)["packages"]
				}
			};
			ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(shopRootPrefab, args, null, delegate(Hashtable hash)
			{
				if (ShopRoot.isResultToMap(hash))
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

	/// <summary>
	/// Disables every grid button while the monster capacity purchase runs. On success it writes
	/// the new count and capacity into the MonsterBox item, then re-enables the buttons and resets
	/// their scale to one.
	/// </summary>
	public IEnumerator waitBoxAddFlowInShop()
	{
		foreach (ShopTopMenuItem item2 in menuItems_)
		{
			item2.Button.SetControlState(UIButton.CONTROL_STATE.DISABLED);
		}
		yield return StartCoroutine(waitBoxAddFlow(delegate(UserStatus us)
		{
			MessageTableAccessor msgTable2 = Singleton<MessageTableAccessor>.Instance;
			// The message key depends on whether there is still room: 50 of 60 uses the normal
			// key, 60 of 60 uses the "Over" key.
			string key = (us.MonsterCount < us.MonsterCapacity) ? "SystemMsg_ShopPossessionNumber" : "SystemMsg_ShopPossessionNumberOver";
			// Once capacity has reached the defined monster limit, the capacity value is given the
			// colour markup prefix.
			if (us.MonsterCapacity >= (int)Singleton<DefinesTableAccessor>.Instance.getValue("limitMonsters"))
			{
				menuItems_[(int)CategoryOrder.MonsterBox].MonsterCountText = StringUtil.format(msgTable2.getMessage(key), us.MonsterCount, "RGBA(1,0.59,0.17,1)" + us.MonsterCapacity);
			}
			else
			{
				menuItems_[(int)CategoryOrder.MonsterBox].MonsterCountText = StringUtil.format(msgTable2.getMessage(key), us.MonsterCount, us.MonsterCapacity);
			}
		}));
		foreach (ShopTopMenuItem item in menuItems_)
		{
			item.Button.SetControlState(UIButton.CONTROL_STATE.NORMAL);
			item.Button.gameObject.transform.localScale = Vector3.one;
		}
	}

	/// <summary>
	/// Gem purchase flow for monster capacity. At or above the limit it only shows a notice.
	/// Otherwise it asks for confirmation, runs the gem purchase flow if gems are short, and calls
	/// extendMonsters. On success it stores the returned gems and capacity, runs the callback with
	/// the status, and waits for the result window to close.
	/// </summary>
	public static IEnumerator waitBoxAddFlow(System.Action<UserStatus> callback)
	{
		UserStatus status = UserDataHolder.Own.Status;
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		DefinesTableAccessor defines = Singleton<DefinesTableAccessor>.Instance;
		int cost = (int)defines.getValue("MonstersBoxCost");
		bool isWndClose = false;
		bool isAccept = false;
		int addValue = (int)defines.getValue("MonstersBoxAdd");
		int limitMonsters = (int)defines.getValue("limitMonsters");
		if (status.MonsterCapacity >= limitMonsters)
		{
			commonWindow.pushOneButtonWindow(msgTable.getMessage("WindowMsg_146_Title"), StringUtil.format(msgTable.getMessage("WindowMsg_146_Body"), limitMonsters), msgTable.getMessage("SystemMsg_OK"), null, delegate
			{
				isWndClose = true;
			});
		}
		else
		{
			string message = StringUtil.format(msgTable.getMessage("WindowMsg_144_Body"), cost, addValue);
			// Shows capacity before and after the purchase: 100 with an add of 5 reads 100 and
			// 105.
			string sub = StringUtil.format(msgTable.getMessage("WindowMsg_144_Body2"), status.MonsterCapacity, status.MonsterCapacity + addValue);
			commonWindow.pushUseResourceOrItemWindow(msgTable.getMessage("WindowMsg_144_Title"), message, sub, DataModel.MoneyType.Gem, cost, string.Empty, 0, null, delegate(Hashtable a)
			{
				// The choice is recorded only when the shop is not under maintenance. Accepting
				// locks input until the purchase step releases it.
				if (!mainteWindow())
				{
					isWndClose = true;
					if (a != null && commonWindow_ContentYesNo.isResultYes(a))
					{
						isAccept = true;
						UIManager.instance.LockInput();
					}
				}
			});
		}
		while (!isWndClose)
		{
			yield return null;
		}
		if (isAccept)
		{
			isWndClose = false;
			bool isCompleteBuyGem = true;
			// If gems are short, input is unlocked for the buy-gem flow. That coroutine is stepped
			// by hand so the wait ends when it finishes or when its completion callback fires.
			// isCompleteBuyGem stays false unless the purchase reports it completed.
			if (status.WalletGem.Value < cost)
			{
				isCompleteBuyGem = false;
				UIManager.instance.UnlockInput();
				IEnumerator coroutine3 = PoliticMapEditModules.BuyResourceFlow.waitBuyGemFlow(() => cost, delegate(bool isComplete)
				{
					isCompleteBuyGem = isComplete;
					isWndClose = true;
				});
				while (coroutine3.MoveNext() && !isWndClose)
				{
					yield return coroutine3.Current;
				}
			}
			if (isCompleteBuyGem)
			{
				UIManager.instance.LockInput();
				ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
				{
					WebApiClient webApi = (WebApiClient)sender;
					webApi.extendMonsters(delegate(object result)
					{
						// A null result means the request failed. Only input is released, and the
						// callback is not run.
						if (result == null)
						{
							UIManager.instance.UnlockInput();
						}
						else
						{
							HashAccessor wrap = new HashAccessor((Hashtable)result);
							HashAccessor user = wrap.getHashAccessor("user");
							UserStatus status3 = UserDataHolder.Own.Status;
							status3.WalletGem.Value = user.getInt("gem");
							status3.MonsterCapacity = user.getInt("max_monsters");
							if (callback != null)
							{
								callback(status3);
							}
							// The old capacity is derived by subtracting the add amount again: a
							// returned 105 with an add of 5 shows 100 and 105.
							string body = StringUtil.format(msgTable.getMessage("WindowMsg_145_Body"), status3.MonsterCapacity - addValue, status3.MonsterCapacity);
							UIManager.instance.UnlockInput();
							commonWindow.pushOneButtonWindow(msgTable.getMessage("WindowMsg_145_Title"), body, msgTable.getMessage("WindowMsg_OK"), null, delegate
							{
								isWndClose = true;
							});
						}
					});
				});
			}
			else
			{
				// If the gem purchase did not complete, the flag is set so the final wait ends at
				// once.
				isWndClose = true;
			}
			while (!isWndClose)
			{
				yield return null;
			}
		}
	}

	/// <summary>
	/// Same purchase pattern for friend slots, with a second yes/no window before paying. When
	/// friendMaxCount is 0, it is taken as the extension count plus the buildings' friend maximum.
	/// The callback always runs at the end, receiving null unless extendFriends succeeded.
	/// </summary>
	public static IEnumerator waitFriendBoxAddFlow(System.Action<UserStatus> callback, int friendMaxCount = 0)
	{
		UserStatus status = UserDataHolder.Own.Status;
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		DefinesTableAccessor defines = Singleton<DefinesTableAccessor>.Instance;
		int cost = (int)defines.getValue("FriendsBoxCost");
		bool isWndClose = false;
		bool isAccept = false;
		int addValue = (int)defines.getValue("FriendsBoxAdd");
		int limitFriends = (int)defines.getValue("limitFriends");
		// The limit is checked against the number of friend extensions, not against the total
		// capacity.
		if (status.ExtendFriendNum >= limitFriends)
		{
			commonWindow.pushOneButtonWindow(msgTable.getMessage("WindowMsg_632_Title"), StringUtil.format(msgTable.getMessage("WindowMsg_632_Body"), limitFriends), msgTable.getMessage("SystemMsg_OK"), null, delegate
			{
				isWndClose = true;
			});
		}
		else
		{
			string message = StringUtil.format(msgTable.getMessage("WindowMsg_630_Body"), cost, addValue);
			PoliticBuildingManager buildingManager = ServiceLocator<PoliticMap>.Instance.BuildingManager;
			if (friendMaxCount == 0)
			{
				// For example, 10 extensions plus a building maximum of 30 gives 40, and the sub
				// text then shows 40 plus the add amount.
				friendMaxCount = UserDataHolder.Own.Status.ExtendFriendNum + buildingManager.getFriendMax();
			}
			string sub = StringUtil.format(msgTable.getMessage("WindowMsg_630_Body2"), friendMaxCount + addValue, addValue);
			commonWindow.pushUseResourceOrItemWindow(msgTable.getMessage("WindowMsg_630_Title"), message, sub, DataModel.MoneyType.Gem, cost, string.Empty, 0, null, delegate(Hashtable a)
			{
				if (!mainteWindow())
				{
					isWndClose = true;
					if (a != null && commonWindow_ContentYesNo.isResultYes(a))
					{
						isAccept = true;
						UIManager.instance.LockInput();
					}
				}
			});
		}
		while (!isWndClose)
		{
			yield return null;
		}
		// Second confirmation. isAccept is reset, so only this window's answer decides, and input
		// is unlocked while it is open.
		if (isAccept)
		{
			isAccept = false;
			UIManager.instance.UnlockInput();
			isWndClose = false;
			string title = msgTable.getMessage("WindowMsg_633_Title");
			string bodyFormat = msgTable.getMessage("WindowMsg_633_Body");
			string resourceName = NestUtil.convertTextInSentence(DataModel.MoneyType.Gem.getAmountFormattedName(cost), ServiceLocator<Configs>.Instance.DispLanguage);
			string body = StringUtil.format(bodyFormat, resourceName);
			commonWindow.pushUseResource2WayWindow(title, body, DataModel.MoneyType.Gem, cost, null, delegate(Hashtable n)
			{
				isWndClose = true;
				// Only a button index of "1" counts as acceptance.
				if (n != null && "1" == n[commonWindow.buttonIndex_g].ToString())
				{
					isAccept = true;
					UIManager.instance.LockInput();
				}
			}, "SystemMsg_Yes", "SystemMsg_No");
			while (!isWndClose)
			{
				yield return null;
			}
		}
		// Stays null on every path except a successful extendFriends response, and that value is
		// what the callback receives.
		UserStatus newStatus = null;
		if (isAccept)
		{
			isWndClose = false;
			bool isCompleteBuyGem = true;
			if (status.WalletGem.Value < cost)
			{
				isCompleteBuyGem = false;
				UIManager.instance.UnlockInput();
				IEnumerator coroutine3 = PoliticMapEditModules.BuyResourceFlow.waitBuyGemFlow(() => cost, delegate(bool isComplete)
				{
					isCompleteBuyGem = isComplete;
					isWndClose = true;
				});
				while (coroutine3.MoveNext() && !isWndClose)
				{
					yield return coroutine3.Current;
				}
			}
			if (isCompleteBuyGem)
			{
				UIManager.instance.LockInput();
				ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
				{
					WebApiClient webApi = (WebApiClient)sender;
					webApi.extendFriends(delegate(object result)
					{
						if (result == null)
						{
							UIManager.instance.UnlockInput();
						}
						else
						{
							HashAccessor wrap = new HashAccessor((Hashtable)result);
							HashAccessor user = wrap.getHashAccessor("user");
							newStatus = UserDataHolder.Own.Status;
							newStatus.WalletGem.Value = user.getInt("gem");
							newStatus.FriendCapacity = user.getInt("max_friend_count");
							newStatus.ExtendFriendNum = user.getInt("friends_ext");
							// The old capacity is again the returned capacity minus the add
							// amount.
							string body2 = StringUtil.format(msgTable.getMessage("WindowMsg_631_Body"), newStatus.FriendCapacity - addValue, newStatus.FriendCapacity);
							UIManager.instance.UnlockInput();
							commonWindow.pushOneButtonWindow(msgTable.getMessage("WindowMsg_631_Title"), body2, msgTable.getMessage("WindowMsg_OK"), null, delegate
							{
								isWndClose = true;
							});
						}
					});
				});
			}
			else
			{
				isWndClose = true;
			}
			while (!isWndClose)
			{
				yield return null;
			}
		}
		// Runs on every path that reaches the end, including the limit notice, a decline and an
		// incomplete gem purchase.
		if (callback != null)
		{
			callback(newStatus);
		}
	}

	/// <summary>
	/// Returns true after showing the maintenance notice when the shop is under maintenance, so
	/// callers stop. Shop maintenance is ignored in tutorial mode.
	/// </summary>
	private static bool mainteWindow()
	{
		MainteAnnounce MainteAnnounceScript = Singleton<MainteAnnounce>.Instance;
		if (MainteAnnounceScript.isMaintenannce(MainteAnnounce.MainteType.Shop) && !Singleton<InsertEventParameter>.Instance.isTutorialMode)
		{
			MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
			commonWindow.pushOneButtonWindow(msgTable.getMessage("WindowMsg_173_Title"), MainteAnnounceScript.Message, msgTable.getMessage("SystemMsg_OK"), null);
			return true;
		}
		return false;
	}

	/// <summary>
	/// Opens the Produce shop. On a normal return it refreshes the Produce badge and pops the
	/// "none" layout; a map result closes the menu instead.
	/// </summary>
	private void onProduce()
	{
		if (mainteWindow())
		{
			return;
		}
		HudMain.Instance.pushLayout("none", delegate
		{
			GameObject shopRootPrefab = SceneResources.load<GameObject>("globalAssets.unity3d", "shopRoot");
			Hashtable args = new Hashtable
			{
				{
					ShopRoot.categoryKey_g,
					ShopRoot.ShopCategory.Produce
				}
			};
			ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(shopRootPrefab, args, null, delegate(Hashtable hash)
			{
				if (ShopRoot.isResultToMap(hash))
				{
					HudMain.MultiTouchEnable = true;
					HudMain.Instance.Politic.setPoliticHudLayout();
					onDelete(hash);
				}
				else
				{
					updateNewIcon(ShopRoot.ShopCategory.Produce, menuItems_[(int)CategoryOrder.Produce]);
					HudMain.Instance.popLayout();
				}
			});
		});
	}

	/// <summary>
	/// Opens the Army shop. On a normal return it refreshes the Army badge and pops the "none"
	/// layout; a map result closes the menu instead.
	/// </summary>
	private void onArmy()
	{
		if (mainteWindow())
		{
			return;
		}
		HudMain.Instance.pushLayout("none", delegate
		{
			GameObject shopRootPrefab2 = SceneResources.load<GameObject>("globalAssets.unity3d", "shopRoot");
			Hashtable args = new Hashtable
			{
				{
					ShopRoot.categoryKey_g,
					ShopRoot.ShopCategory.Army
				}
			};
			ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(shopRootPrefab2, args, null, delegate(Hashtable hash)
			{
				if (ShopRoot.isResultToMap(hash))
				{
					HudMain.MultiTouchEnable = true;
					HudMain.Instance.Politic.setPoliticHudLayout();
					onDelete(hash);
				}
				else
				{
					updateNewIcon(ShopRoot.ShopCategory.Army, menuItems_[(int)CategoryOrder.Army]);
					HudMain.Instance.popLayout();
				}
			});
		});
	}

	/// <summary>
	/// Opens the Decorate shop. On a normal return it refreshes the Decorate badge and pops the
	/// "none" layout; a map result closes the menu instead.
	/// </summary>
	private void onDecorate()
	{
		if (mainteWindow())
		{
			return;
		}
		HudMain.Instance.pushLayout("none", delegate
		{
			GameObject shopRootPrefab = SceneResources.load<GameObject>("globalAssets.unity3d", "shopRoot");
			Hashtable args = new Hashtable
			{
				{
					ShopRoot.categoryKey_g,
					ShopRoot.ShopCategory.Decorate
				}
			};
			ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(shopRootPrefab, args, null, delegate(Hashtable hash)
			{
				if (ShopRoot.isResultToMap(hash))
				{
					HudMain.MultiTouchEnable = true;
					HudMain.Instance.Politic.setPoliticHudLayout();
					onDelete(hash);
				}
				else
				{
					updateNewIcon(ShopRoot.ShopCategory.Decorate, menuItems_[(int)CategoryOrder.Decorate]);
					HudMain.Instance.popLayout();
				}
			});
		});
	}

	/// <summary>
	/// If requested, reloads the player's own map in edit mode and waits for it. It then forwards
	/// the base onClose's yields one by one, so the base close runs only after the reload.
	/// </summary>
	protected override IEnumerator onClose()
	{
		if (reloadOwnMap_)
		{
			bool isFinish = false;
			PoliticMapLoader loader = ServiceLocator<PoliticMapLoader>.Instance;
			loader.loadFromPlayer(UserDataHolder.Own.UserId, delegate
			{
				isFinish = true;
			}, null, PoliticMap.MapMode.Edit, viewIcon: false);
			while (!isFinish)
			{
				yield return null;
			}
		}
		IEnumerator e = base.onClose();
		while (e.MoveNext())
		{
			object i = e.Current;
			yield return i;
		}
	}

	protected override void onBack()
	{
		// Acts only while this scene is in front and not already being deleted, so repeated back
		// presses do not delete it twice.
		if (IsFowardScene && !isDeleting)
		{
			HudMain.Instance.popLayout(delegate
			{
				onDelete();
				if (!fromRevenge_)
				{
					HudMain.MultiTouchEnable = true;
					ServiceLocator<buildingImageUvCache>.clear();
					HudMain.Instance.Politic.setPoliticHudLayout();
					InsertEventUIManager iEUiMng = Singleton<InsertEventUIManager>.Instance;
					iEUiMng.call("charaTopEnd");
				}
			});
		}
	}

	/// <summary>
	/// Walks the inbox of every package in an API response. For each monster-category item that has
	/// options, it reads the level and unit options and looks up the monster's maximum level, base
	/// unit and maximum unit.
	/// </summary>
	private void illegalItemCheck(Hashtable apiRes)
	{
		ItemTableAccessor itemTable = Singleton<ItemTableAccessor>.Instance;
		MonsterTableAccessor charaTable = Singleton<MonsterTableAccessor>.Instance;
		HashAccessor wrap = new HashAccessor(apiRes);
		Hashtable packages = wrap.getHash("packages");
		foreach (Hashtable package in packages.Values)
		{
			Hashtable inbox = (Hashtable)package["inbox"];
			foreach (Hashtable box in inbox.Values)
			{
				string itemId = (string)box["item_id"];
				string category = itemTable.getCategory(itemId);
				if (!(category == "monster"))
				{
					continue;
				}
				string charaId = itemTable.getParameterId(itemId);
				ParameterTable.Array options = itemTable.getOptions(itemId);
				if (options == null || options.Count <= 0)
				{
					continue;
				}
				// The options are stored as doubles. Casting through double to int drops any
				// fraction, so 12.0 becomes 12.
				int level = (int)(double)options[0];
				int unit = (int)(double)options[1];
				int maxLv = charaTable.getMaxLevel(charaId);
				int baseUnit = charaTable.getBaseUnit(charaId);
				int maxUnit = charaTable.getMaxUnit(charaId);
			}
		}
	}

	/// <summary>
	/// Each frame, hides the limited-sale badge as soon as the beginner shop stops being available.
	/// It checks only while the badge exists and is active.
	/// </summary>
	private void Update()
	{
		if (null != onSaleLimited_ && onSaleLimited_.activeSelf)
		{
			UserStatus us = UserDataHolder.Own.Status;
			if (!us.isBeginnerShopAvailable(false))
			{
				onSaleLimited_.SetActive(false);
			}
		}
	}
}

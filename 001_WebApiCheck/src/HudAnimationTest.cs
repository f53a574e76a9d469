/*
 * Test scene prefab for HUD layouts. It builds the HUD, then uses reflection to collect the layout
 * names from the table accessor's methods that begin with "getL_". It starts with the "none"
 * layout. isAnimation stays set from a replace or push until the HUD's completion callback clears
 * it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

public class HudAnimationTest : ScenePrefab
{
	private string curLayoutId_;
	private List<string> layoutNames;

	private bool isAnimation;
	private int count;

	int cnt = 0;
	private Vector2 position = Vector2.zero;

	protected override IEnumerator onStart(Hashtable initHash)
	{
		HudMain.create();

		//ページ名抽出
		layoutNames = new List<string>();
		Hud_layout_mainTableAccessor accessor = Singleton<Hud_layout_mainTableAccessor>.Instance;
		foreach(var method in accessor.GetType().GetMethods())
		{
			// Only a prefix match counts, so "getL_shop" adds "shop".
			if(method.Name.IndexOf("getL_") == 0)
				layoutNames.Add(method.Name.Replace("getL_", ""));
		}
		
		isAnimation = false;
		replace("none");
		
		return null;
	}
	
	private void replace(string id)
	{
		isAnimation = true;
		
		// count goes up only when a replace finishes, not when a push does.
		HudMain.Instance.replaceLayout(id, (obj)=>
		{
			count ++;
			isAnimation = false;
		});

		setHeader();
		curLayoutId_ = id;
	}
	
	private void push(string id)
	{
		isAnimation = true;
		
		HudMain.Instance.pushLayout(id, (obj)=>
		{
			isAnimation = false;
		});

		setHeader();
		curLayoutId_ = id;
	}

	private void setHeader(){
		cnt++;
		string header = cnt.ToString();
		// Each call uses a new header name, such as "test_1" and then "test_2".
		HudMain.Instance.Generic.setupHeader("test_"+cnt.ToString(),()=>{return;},()=>{return;}, null);
	}
}

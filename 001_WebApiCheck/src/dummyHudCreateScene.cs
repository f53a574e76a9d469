/*
 * Scene entry that creates the main HUD only when createId_ is Politic; Battle starts nothing, and
 * onStart returns no coroutine.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class dummyHudCreateScene : ScenePrefab
{
    public CreateID createId_ = CreateID.Politic;

    public enum CreateID
    {
        Politic,
        Battle,
    }

	override protected IEnumerator onStart(Hashtable initHash){
		if(createId_ == CreateID.Politic)
		{
			HudMain.create();
		}

		return null;
	}
}

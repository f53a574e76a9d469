// The guild battle's and the guild tournament's loading scene ("sceneLoader"), which HudPolitic's guild battle and
// tournament buttons place on GuildBattleMain's canvas and push: it loads the state of the kind asked for (the init
// hash's "kind", a GuildBattleMain.Kind; none: the guild battle) and moves to the screen that state opens
// (GuildBattleMain.waitToMove: the petition screen or GuildBattleTop), which replaces every scene; where the state
// only shows a notice, the loader closes once the notice has closed.
using System.Collections;
using UnityEngine;

public class SceneLoader : ScenePrefab
{
	public const string kindKey_g = "kind";

	protected override IEnumerator onStart(Hashtable initHash)
	{
		GuildBattleMain.Kind kind = initHash.ContainsKey(kindKey_g) ? (GuildBattleMain.Kind)initHash[kindKey_g] : GuildBattleMain.Kind.Normal;
		StartCoroutine(move(kind));
		yield break;
	}

	private IEnumerator move(GuildBattleMain.Kind kind)
	{
		// The push of this scene ends first (it unlocks the input it locked): the move removes every scene.
		while (UIManager.instance.blockInput)
		{
			yield return null;
		}
		yield return StartCoroutine(Singleton<GuildBattleMain>.Instance.waitToMove(
			(prefabObj) =>
			{
				if (HudMain.Instance.CallbackHolder.SceneStartCallback != null)
				{
					HudMain.Instance.CallbackHolder.SceneStartCallback();
				}
			},
			(hashTable) =>
			{
				if (HudMain.Instance.CallbackHolder.DefaultSceneEndCallback != null)
				{
					HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
				}
			},
			kind));
		while (!IsFowardScene)
		{
			yield return null;
		}
		onDelete();
	}
}

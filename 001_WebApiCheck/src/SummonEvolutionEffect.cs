/*
 * Plays the evolution effect. onStart reads the base and new statuses and the used item IDs from
 * initHash, packs them with the last success key into the data for the monster-effect start
 * callback, and passes that callback the fontAppear coroutine and a completion action. When the
 * effect completes, endWait plays a voice line, waits three seconds and calls skipEffect.
 * skipEffect stops the coroutines, removes the font, ends the effect and replaces this scene with
 * the evolution result scene, passing on the same initHash.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SummonEvolutionEffect : HudScenePrefab {
	private const float itemBringWait_g = 2.0f;
	//ここまでの時間を待ってE-RESULTに飛ばす
	private const float endWaitTime_g = 3.0f;
	private const string evolFont_name = "summonEvolutionEffEvo";

	[SerializeField]
	private UIButton	skipMask_;

	protected SoundPlayer			soundPlayer_;
	protected summonMonsterStatus	baseStatus_;
	protected summonMonsterStatus	newStatus_;
	private static readonly string voiceId_g = "VOICE_strength_0002";
	/// <summary>
	/// Kept so that toResult can pass the same hash, including "newStatus", to the result scene.
	/// </summary>
	private Hashtable initHash_;
	private GameObject evolutionFont_;

	protected override IEnumerator onStart(Hashtable initHash) {
		LoadMonsterImage.unloadMonsterDetailImage();

		initHash_ = initHash;

		HudRoot root = ServiceLocator<HudRoot>.Instance;
		soundPlayer_ = ServiceLocator<SoundPlayer>.Instance;

		((BoxCollider)skipMask_.GetComponent<Collider>()).size = new Vector3(root.ScreenWidthHalf * 2, root.ScreenHeightHalf * 2, 0.0f);

		baseStatus_ = (summonMonsterStatus)initHash["baseStatus"];
		newStatus_ = (summonMonsterStatus)initHash["newStatus"];
		List<string> itemIds = (List<string>)initHash["useItem"];
		Hashtable idsHash = new Hashtable()
		{
			{ PoliticMapEditModules.EditStateMons.baseIdKey_g, baseStatus_.MonsterId },
			{ PoliticMapEditModules.EditStateMons.nextIdKey_g, newStatus_.MonsterId },
			{ PoliticMapEditModules.EditStateMons.itemIdKey_g, itemIds },
		};
		
		Hashtable dataHash = new Hashtable()
		{ 
			{ SummonPowerupEffect.monstersKey_g, idsHash },
			{ SummonPowerupEffect.successKey_g, SummonPowerupEffect.successKeyArray_g[SummonPowerupEffect.successKeyArray_g.Length - 1] },
		};

		// The empty layout pushed here is popped again in toResult.
		HudMain.Instance.pushLayout("none", (HudLayoutSwitcher.LayoutEndEvent obj) =>
		{
		});

		HudMain.Instance.Generic.setupHeader(string.Empty, null, null, null);
		HudMain.Instance.CallbackHolder.MonsterEffectStartCallback(dataHash, fontAppear(), () => {
			StartCoroutine(endWait());
		});
		yield return null;
	}

	private IEnumerator fontAppear()
	{
		float moveTime = 0.0f;
		float moveEndTime = 0.5f;

		evolutionFont_ = (GameObject)Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", evolFont_name));
		evolutionFont_.transform.parent = transform;
		evolutionFont_.transform.localPosition = Vector3.zero;
		var evolFont = evolutionFont_.GetComponent<SummonMonsterEffFont>();
		evolFont.startJumpFont(30.0f);

		// Half the mask width is half the screen width, so the font starts at the right edge: a
		// half width of 320 starts it at x = 320.
		Vector3 startPos = Vector3.right * ((BoxCollider)skipMask_.GetComponent<Collider>()).size.x / 2;
		evolutionFont_.transform.localPosition = startPos;

		// Moves the font to the centre over 0.5 s; after 0.25 s it is halfway there, and Lerp
		// clamps the last step at the centre.
		while (moveTime < moveEndTime) {
			moveTime += Time.deltaTime;
			evolutionFont_.transform.localPosition = Vector3.Lerp(startPos, Vector3.zero, moveTime / moveEndTime);
			yield return null;
		}
	}
	
	private IEnumerator endWait()
	{
		soundPlayer_.voicePlay(voiceId_g);
		yield return new WaitForSeconds(endWaitTime_g);

		skipEffect();
	}
	
	private void skipEffect(){
		// Stops every coroutine on this behaviour, endWait included, before removing the font.
		StopAllCoroutines();
		if (evolutionFont_ != null) {
			Destroy(evolutionFont_);
			evolutionFont_ = null;
		}
		HudMain.Instance.CallbackHolder.MonsterEffectEndCallback();
		toResult();
	}

	protected void toResult()
	{
		HudMain.Instance.popLayout(null);

		GameObject prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "summonEvoResult");
		
		replaceScenePrefab(prefab, initHash_, null);
	}
}

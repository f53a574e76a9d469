/*
 * Plays a one-shot medal animation on the battle HUD, then calls back to the caller. start()
 * launches the playAnim coroutine, which waits on trophyMoveAndScale and fadeColor in sequence to
 * do its work. First it moves and scales the medal_ icon into view and holds it there. While held
 * it fades in either the background and logo, or the radiating effect with an info-bar message,
 * then fades out, moves the medal to the target and invokes the callback. IsFinished is false from
 * the start of playAnim until one second after the callback, so callers can poll it. Awake must
 * run first because it creates the logo sprite that the fades write to.
 */
using UnityEngine;
using System;
using System.Collections;

// ゲージが満タンになったら表示するアニメ
public class BattleHudTrophyAnim : MonoBehaviour
{
	[SerializeField]
	private utilityObject medal_ = null;
	
	// 黒背景
	[SerializeField]
	private PackedSprite bg_ = null;
	
	// 文字
	PackedSprite targetSprite_ = null;
	
	// 放射
	[SerializeField]
	private simpleCrystalEff crystalSprite_ = null;
	
	// テキスト位置合わせ用
	[SerializeField]
	private Transform targetSpritePos_ = null;
	
	/// <summary>
	/// Reset at the start of every playAnim run, because the non-clear branches overwrite them with
	/// 0.6 and 0.15.
	/// </summary>
	float maxScale = 2.0f;
	float minScale = 0.5f;
	
	/// <summary>
	/// Resting position of the medal in the middle phase; its z is also used for the begin and end
	/// positions, so the medal keeps one depth throughout.
	/// </summary>
	Vector3 centerPos_ = new Vector3(0f, 45f, -5f);
	const float posFirstUpdateTime = 0.1f;
	const float posSecondUpdateTime = 0.05f;
	/// <summary>
	/// Fade length in seconds for the clear case; the other cases pass twice this, 0.2 s.
	/// </summary>
	const float fadeUpdateTime = 0.1f;
	/// <summary>
	/// Seconds the medal is held between fade-in and fade-out.
	/// </summary>
	const float waitTime = 1;
	
	
	public void Awake()
	{
		// Starts as finished, so a poll made before any start() call does not wait.
		IsFinished = true;
		
		medal_.gameObject.SetActive(false);
		
		// The logo prefab is loaded from the language asset named by Configs. It is parented under
		// targetSpritePos_ at zero offset and kept hidden until the clear case shows it.
		if (targetSprite_ == null) {
			
			string langageAssetName = ServiceLocator<Configs>.Instance.getLanguageAssetName ();
			
			GameObject prefab = SceneResources.load<GameObject> (langageAssetName, "battleHudClearLogo");
			
			GameObject go = Instantiate (prefab) as GameObject;
			
			go.transform.parent = targetSpritePos_;
			go.transform.localPosition = Vector3.zero;
			
			targetSprite_ = go.GetComponent<PackedSprite>();
			
			targetSprite_.gameObject.SetActive (false);
		}
	}
	
	
	public bool IsFinished { get; set;}
	
	/// <summary>
	/// clearId picks the medal icon and the branch. A value of 2 centers the medal at scale 0.5 to
	/// 2.0 and shows the background and logo. Any other value keeps the radiating effect at scale
	/// 0.15 to 0.6 and shows a message chosen by targetId.
	/// </summary>
	IEnumerator playAnim(Vector3 startPos, Vector3 targetPos, int targetId, int clearId, bool viewInfoBar, Action animEndCallback)
	{
		// 初期値
		maxScale = 2.0f;
		minScale = 0.5f;
		
		IsFinished = false;
		medal_.gameObject.SetActive(true);
		bg_.gameObject.SetActive(false);
		targetSprite_.gameObject.SetActive (false);
		crystalSprite_.gameObject.SetActive (true);
		crystalSprite_.start();
		
		// 閉じる前-------------------------------------
		Vector3 beginPos = new Vector3(startPos.x, startPos.y, centerPos_.z);
		Vector3 endPos = new Vector3(targetPos.x, targetPos.y, centerPos_.z);
		
		// frameUpdateFactor is the rate per second of trophyMoveAndScale's 0 to 1 progress, so 10
		// gives about 0.1 s for the opening move and 20 about 0.05 s for the closing move.
		float frameUpdateFactor = 0;
		
		medal_.AnimName = getMedalIconAnimName (clearId);
		frameUpdateFactor = 10;
		
		// クリアできた時とその他（減った時)
		if (clearId == 2) {
			
			crystalSprite_.gameObject.SetActive(false);
			yield return StartCoroutine(trophyMoveAndScale(beginPos, centerPos_ - beginPos, minScale, maxScale - minScale, frameUpdateFactor));
		} else {
			
			crystalSprite_.gameObject.SetActive(true);
			crystalSprite_.start();
			
			maxScale = 0.6f;
			minScale = 0.15f;
			
			// The medal stays at beginPos (zero move) and only grows.
			yield return StartCoroutine(trophyMoveAndScale(beginPos, Vector3.zero, minScale, maxScale - minScale, frameUpdateFactor));
		}
		
		// -----------------------------------------
		
		// 待ち時
		// クリアできた時とその他（減った時)
		if (clearId == 2) {
			
			bg_.gameObject.SetActive(true);
			targetSprite_.gameObject.SetActive (true);
			targetSprite_.PlayAnim(targetId);
		
			yield return StartCoroutine(fadeColor(0, 1, fadeUpdateTime));
		} else {
			
			// 増えた方法によるメッセージ
			string word = string.Empty;
			
			MessageTableAccessor msgMng = MessageTableAccessor.Instance;
			
			// A targetId outside 0 to 4 leaves word empty.
			switch(targetId) {
			case 0:
				word = msgMng.getMessage("SystemMsg_GetMedal2");
				break;
	
			case 1:
				word = msgMng.getMessage("SystemMsg_GetMedal3");
				break;
				
			case 2:
				word = msgMng.getMessage("SystemMsg_GetMedal1");
				break;
				
			case 3:
				word = msgMng.getMessage("SystemMsg_GetMedal5");
				break;
				
			case 4:
				word = msgMng.getMessage("SystemMsg_GetMedal4");
				break;
				
			}
			
			if (viewInfoBar) {
				HudMain.Instance.InfobarManager.createTimer( HudMain.Instance.gameObject, word, 3.0f );
			}
			
			yield return StartCoroutine(fadeColor(0, 1, fadeUpdateTime*2));
		}
		
		// 止まる
		yield return new WaitForSeconds(waitTime);

		crystalSprite_.gameObject.SetActive(false);
		
		// クリアできた時とその他（減った時)
		if (clearId == 2) {
			yield return StartCoroutine(fadeColor(1, 0, fadeUpdateTime));
		} else {
			yield return StartCoroutine(fadeColor(1, 0, fadeUpdateTime*2));	
		}
		
		// The background is reset to opaque white before hiding, so the next run starts from a
		// known color.
		if (clearId == 2) {
			bg_.Color = Color.white;
			
			bg_.gameObject.SetActive(false);
			targetSprite_.gameObject.SetActive (false);
		} else {
			// Runs in every non-clear run, whether or not viewInfoBar created a bar.
			HudMain.Instance.InfobarManager.deleteFixed();
		}
		// -----------------------------------------
		
		// -----------------------------------------
		// 閉じる
		frameUpdateFactor = 20;
		
		if (clearId == 2) {
			yield return StartCoroutine(trophyMoveAndScale(centerPos_, endPos - centerPos_, maxScale, minScale - maxScale, frameUpdateFactor));	
		} else {
			maxScale = 0.6f;
			minScale = 0.15f;
			// The medal is placed at endPos with zero move and shrinks from 0.6 to 0.15.
			yield return StartCoroutine(trophyMoveAndScale(endPos, Vector3.zero, maxScale, minScale - maxScale, frameUpdateFactor));
		
		}
	
		medal_.gameObject.SetActive(false);
		// -----------------------------------------
		
		// ゲージを増やす
		animEndCallback();
		
		yield return new WaitForSeconds(1.0f);
		
		IsFinished = true;
	}
	
	IEnumerator trophyMoveAndScale(Vector3 startPos, Vector3 moveLength, float startScale, float scaleLength, float frameUpdateFactor)
	{
		float updateFactor = 0;
		
		// 移動と拡大を同時に行う
		while(updateFactor < 1) {
			// Progress is clamped to 1, so the last frame lands exactly on startPos + moveLength
			// and startScale + scaleLength. For example, factor 10 at 60 fps adds about 0.167 per
			// frame and reaches 1 after six frames.
			updateFactor = Mathf.Min(updateFactor + Time.deltaTime * frameUpdateFactor, 1);
			
			medal_.transform.localPosition = startPos + moveLength * updateFactor;
			float setScale = startScale + scaleLength * updateFactor;
			medal_.transform.localScale = new Vector3(setScale, setScale , 1);
			
			yield return null;
		}
	}
	
	IEnumerator fadeColor(float startAlpha, float endAlpha, float time)
	{
		float updateFactor = 0;
		Color baseColor = Color.white;
		
		// Alpha follows elapsed time divided by time. The last frame may pass time, but Mathf.Lerp
		// clamps t to 0..1, so alpha ends exactly at endAlpha.
		while(updateFactor < time) {
			updateFactor += Time.deltaTime;
			
			baseColor.a = Mathf.Lerp(startAlpha, endAlpha, updateFactor/time);
			
			bg_.Color = baseColor;
			targetSprite_.Color = baseColor;
			
			yield return null;
		}
	}
	
	/// <summary>
	/// Does not check IsFinished, so a second call during a run starts another coroutine on the
	/// same objects.
	/// </summary>
	public void start(Vector3 startPos, Vector3 targetPos, int targetId, int clearId, bool viewInfoBar, Action animEndCallback)
	{
		StartCoroutine(playAnim(startPos, targetPos, targetId, clearId, viewInfoBar, animEndCallback));
	}
	
	/// <summary>
	/// Maps clearId 0, 1 and 2 to a medal icon animation name; any other value yields an empty
	/// string.
	/// </summary>
	string getMedalIconAnimName(int clearId)
	{
		string animName = string.Empty;
	
		switch(clearId) {
		case 0:
			animName = "icon_medal_005";
			break;
	
		case 1:
			animName = "icon_medal_006";
			break;
			
		case 2:
			animName = "icon_medal_007";
			break;
		}
		
		return animName;
	}
	
}

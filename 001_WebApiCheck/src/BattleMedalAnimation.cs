/*
 * Spawns and activates the result_coin prefab and hands the reward count to its Animator.
 * medalFinish sets the flag that MedalFinish exposes, medalSound plays one sound effect solo, and
 * destroy removes the whole spawned object.
 */
using UnityEngine;

public class BattleMedalAnimation : MonoBehaviour
{
	private bool medalFinish_  = false;

	public bool MedalFinish
	{
		get{return this.medalFinish_;}
	}
	
	public static BattleMedalAnimation create (int result)
	{
		//コインシーケンス
		GameObject prefab = SceneResources.load<GameObject>("globalAssets.unity3d","result_coin");
		GameObject g = (GameObject)Object.Instantiate(prefab);
		g.gameObject.SetActive (true);
		BattleMedalAnimation bka = g.GetComponent<BattleMedalAnimation>();
		bka.setup( result );
		
		return bka;
	}
	
	public static void destroy ( BattleMedalAnimation in_inst )
	{
		Object.Destroy( in_inst.gameObject );
	}

	public bool medalFinish()
	{
		medalFinish_  = true;
		return medalFinish_;
	}

	//報酬数応じて、最終パーティクルの当たる場所を調整
	private void setup ( int result )
	{
		Animator animator = transform.GetComponent<Animator>();
		// The Animator's rescoins integer parameter gets the reward count unchanged.
		animator.SetInteger("rescoins", result);
	}

	public void medalSound(){
		ServiceLocator<SoundPlayer>.Instance.sePlaySolo ("nt_bat_050");
	}
}

/*
 * Spawns a recovery-machine reward display under a given parent. setup builds the machine model, a
 * billboarded drop icon and a crystal whose animation is picked by reward id, then starts the
 * process coroutine. process moves the icon and crystal onto the machine's "attach_item" node
 * after 0.5 s, then waits 1.25 s and plays a sound. It waits for the machine animation to end and
 * then destroys the crystal and this object.
 */
using UnityEngine;
using System.Collections;

public class PoliticBattleRewardRecoveryMachine_building : MonoBehaviour {
	static readonly string	normalMachinePrefabName_g = "chr2_004";
	static readonly string	rareMachinePrefabName_g = "chr2_004";
	static readonly string	dropIconPrefabName_g = "dropIcon";
	static readonly string	iconLayerName_g = "DropedRayer";
	static readonly string	nodePath_g = "attach_item";
	static readonly string	machineAnimName_g = "chr2_004_02_0001";
	private Transform		itemAttachNode_;
	private PackedSprite	rewardIcon_;
	private GameObject		iconObj_;
	private GameObject		crystal_;
	private Animation		anim_;
	private Animation		crystalAnim_;
	private Transform		crystalRoot_;
	private Transform		crystalOffset_;
	private string			canim_ = string.Empty;
	private	const float		offset_g = 10.0f;
	/// <summary>
	/// Indexed directly by id, so id must be 0 to 6; ids 0 and 1 share the first animation.
	/// </summary>
	static private string[] anmf = {
		"bld_crystal_anim_01",
		"bld_crystal_anim_01",
		"bld_crystal_anim_02",
		"bld_crystal_anim_03",
		"bld_crystal_anim_04",
		"bld_crystal_anim_05",
		"bld_crystal_anim_06",
	};
	public void setup( int id, Transform parent ) {
	
		string	assetName;
		GameObject	prefab;
	
		assetName = (id != 6)?normalMachinePrefabName_g:rareMachinePrefabName_g;
		prefab = SceneResources.load<GameObject>( assetName );
		GameObject instance = Object.Instantiate( prefab ) as GameObject;
		
		// Collected while the new instance holds only the machine model, so the attach-node search
		// below covers only the machine.
		Transform[]	cs = instance.GetComponentsInChildren<Transform>();
		
		// ----- 位置調整
		transform.parent = parent;
		transform.localPosition = Vector3.zero;
		transform.localRotation = Quaternion.identity;
		instance.transform.parent = transform;
		instance.transform.localPosition = Vector3.zero;
		instance.transform.rotation = Quaternion.identity;
		
		// ----- アニメーション取得
		Animation[]	ans = GetComponentsInChildren<Animation>();
		for( int i=0; i<ans.Length; i++ ) {
			if( ans[i].GetClip( machineAnimName_g ) != null ) {
				anim_ = ans[i];
				anim_.cullingType = AnimationCullingType.AlwaysAnimate;
				PoliticUtil.playAnimation( anim_, machineAnimName_g, WrapMode.ClampForever );
			}
		}
		
		// If several nodes share the name, the last one wins.
		foreach( Transform cnode in cs ) {
			if( nodePath_g == cnode.name ) {
				itemAttachNode_ = cnode;
			}
		}

		// ----- アイコン作成
		{
			GameObject	_obj = Object.Instantiate( SceneResources.load<GameObject>( "globalAssets.unity3d", dropIconPrefabName_g ) ) as GameObject;
			rewardIcon_ = _obj.GetComponent< PackedSprite >();
			// Frame is id-1, floored at 0: ids 0 and 1 show frame 0, and id 3 shows frame 2.
			rewardIcon_.PlayAnim( Mathf.Max( id-1, 0 ) );
			rewardIcon_.gameObject.layer = LayerMask.NameToLayer( iconLayerName_g );
			rewardIcon_.transform.parent = transform;
			rewardIcon_.transform.localPosition = Vector3.zero;
			rewardIcon_.transform.localScale = Vector3.one * 2.0f;
			PoliticUtil.billBoard( rewardIcon_.transform );
			
			iconObj_ = _obj;
		}
		
		// ----- クリスタル作成
		{
			prefab = SceneResources.load<GameObject>( "bldCrystal" );
			instance = Object.Instantiate( prefab ) as GameObject;
			
			crystal_ = instance;
			crystal_.gameObject.layer = LayerMask.NameToLayer( iconLayerName_g );
			crystal_.transform.parent = transform;
			crystal_.transform.localPosition = Vector3.zero;
			PoliticUtil.billBoard( crystal_.transform );
		
			crystalAnim_ = crystal_.GetComponentInChildren<Animation>();
			
			canim_ = anmf[id];
			PoliticUtil.playAnimationSelf( crystalAnim_, anmf[id], WrapMode.ClampForever );
		
			crystal_.layer = LayerMask.NameToLayer( "DropedRayer" );
			
			{
				Transform[]	cs1s = crystal_.GetComponentsInChildren<Transform>();
				// Defaults to the first transform returned. A child named "catch_root" replaces
				// it, and that is the part later moved onto the attach node.
				crystalRoot_ = cs1s[0];
				for( int i=0; i<cs1s.Length; i++ ) {
					cs1s[i].gameObject.layer = LayerMask.NameToLayer( "DropedRayer" );
					if( "position" == cs1s[i].name ) {
						crystalOffset_ = cs1s[i];
					}
					if( "catch_root" == cs1s[i].name ) {
						crystalRoot_ = cs1s[i];
					}
				}
			}
		}
		
		enabled = true;
		StartCoroutine( "process" );
	}
	
	System.Collections.IEnumerator process() {
	
		// Icon and crystal stay at this object's origin for 0.5 s before moving to the node.
		yield return new WaitForSeconds( 0.5f );
		
		// ノードにカードをアタッチ
		if( null != rewardIcon_ && null != itemAttachNode_ ) {
			rewardIcon_.transform.parent = itemAttachNode_;
			rewardIcon_.transform.position = itemAttachNode_.position;
			iconObj_.gameObject.transform.position = itemAttachNode_.position;
		}
		
		// ノードにクリスタルをアタッチ
		if( null != crystal_ && null != itemAttachNode_ ) {
			// Only crystalRoot_ is reparented.
			crystalRoot_.transform.parent = itemAttachNode_;
		}
		
		yield return new WaitForSeconds( 1.25f );
		
		PoliticUtil.playSound( "nt_bat_058" );
	
		if( null != anim_ ) {
			// Polls every 0.2 s until the clip's time reaches its length.
			while( anim_[machineAnimName_g].time < anim_[machineAnimName_g].length ) {
				yield return new WaitForSeconds( 0.2f );
			}
		} else {
			// 一度無視してアニメーション再生
			anim_ = GetComponentInChildren<Animation>();
			PoliticUtil.playAnimation( anim_, machineAnimName_g, WrapMode.ClampForever );
			
			yield return new WaitForSeconds( 1.5f );
		}
		
		enabled = false;
			
		Destroy( crystal_.gameObject );
		Destroy( gameObject );
	}
}

/*
 * Finds where a cannon's shot leaves the model. setup clears old state, keeps the building
 * position as a fallback and asks the muzzle loader for the grade's prefab. The setupNodes
 * callback instantiates the prefab under the building, collects its muzzle nodes in id order and
 * installs a category-specific lookup in getNodePosition_. Until that callback runs, getPosition
 * returns the building position captured at setup. clear destroys the instance and resets the
 * delegate and the root angle.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public partial class PoliticBuildingCannonMuzzleController
{
	public PoliticBuildingCannonMuzzleController()
	{
		clear();
	}
	
	public void clear()
	{
		building_ = null;
		nodeList_.Clear();
		root_ = null;
		
		if( null != instance_ )
		{
			UnityEngine.Object.Destroy( instance_ );
			instance_ = null;
		}
		getNodePosition_ = getDefaultPosition;
		// The root starts rotated -90 on x and y; getRotateNodePosition later overwrites only y.
		angle_.x = -90;
		angle_.y = -90;
	}
	
	public void setup( PoliticBuilding building )
	{
		clear();
		
		if( null == building ){ return; }

		building_ = building;
		defaultNodePosition_ = building_.transform.position;
		
		PoliticMuzzleLoader loader =  Singleton<PoliticMuzzleLoader>.Instance;
		loader.load( building_.BuildingGradeId , setupNodes );
	}
	
	public Vector3 getPosition( Vector3 targetPos )
	{
		return getNodePosition_( targetPos );
	}
	
	private void setupNodes( GameObject prefab )
	{
		instance_ = GameObject.Instantiate( prefab );
		if( null == instance_ ) return;
		
		GameObject.Destroy( instance_.GetComponent<Animator>() );
		
		// Instantiate appends a clone suffix, so the prefab name is restored; the name cache keys
		// on this name, so every instance of one prefab shares an entry.
		instance_.name = prefab.name;
		root_ = instance_.transform;
		
		root_.parent = building_.OptionRoot.TransformCache;
		root_.localPosition = Vector3.zero;
		root_.localRotation = Quaternion.Euler( angle_ );
				
		// The lookup is installed once the root exists, since each lookup returns zero while root_
		// is null.
		getNodePosition_ = getOperation();
		
		Transform parent = root_;
		
		
		var cache = Singleton<PoliticBuildingCannonMuzzleNodesNameCache>.Instance;
		// Names come back ordered by muzzle number, with pos_mzl_1 first, so a list index matches
		// the angle ids the lookups use.
		var nodeNameList = cache.getNodeList( root_.name, root_.gameObject );
		for (var nameIndex = 0; nameIndex < nodeNameList.Count; nameIndex++)
		{
			Transform node = parent.FindChild( nodeNameList[nameIndex] );
			Vector3 tmpVec = node.position;
			node.position = getUnityNodePos(node);
			nodeList_.Add( node );
		}
	}
	
	public void setMuzzleParentPos( PoliticBuilding pb )
	{
		building_ = pb;
	}

//////////////////////////////////////////////////
	
	private PoliticBuilding building_;
	
	private UnityEngine.Transform root_;
	
	private UnityEngine.GameObject instance_;

	private Func<Vector3, Vector3> getNodePosition_;
	
	private List<Transform> nodeList_ = new List<Transform>();
	
	private Vector3 angle_ = Vector3.zero;
	private Vector3 defaultNodePosition_ = Vector3.zero;

//////////////////////////////////////////////////

	private Transform getNode( int index )
	{
		// Out-of-range ids are clamped: with three nodes, id 4 gives the last node and -1 the
		// first; an empty list gives null.
		if( 0 == nodeList_.Count ){ return null; }
		
		index = Mathf.Clamp( index, 0, nodeList_.Count - 1 );
		return nodeList_[index];
	}
	
	private Func<Vector3, Vector3> getOperation()
	{
		// Four-way fixed cannons remap angle ids, turning cannons rotate the root, other
		// directional buildings index by angle id, and the marot tower and laser pick the nearest
		// node. Unlisted categories keep the building position.
		switch( building_.Category )
		{
			case PoliticBuildingCategory.FixCannon1 :
			case PoliticBuildingCategory.FixCannon2 :
			case PoliticBuildingCategory.FixCannon3 :
			case PoliticBuildingCategory.FixCannon4 :
			case PoliticBuildingCategory.KnockbackCannon1 :
			case PoliticBuildingCategory.KnockbackCannon2 :
			case PoliticBuildingCategory.KnockbackCannon3 :
			case PoliticBuildingCategory.KnockbackCannon4 :
			case PoliticBuildingCategory.FixCannon :
			case PoliticBuildingCategory.KnockbackCannon :
				return getDicrectRotateNodePosition;

			case PoliticBuildingCategory.Cannon :
			case PoliticBuildingCategory.CannonTower :
			case PoliticBuildingCategory.RapidCannon :
				return getRotateNodePosition;

			case PoliticBuildingCategory.EnemyCastle :
			case PoliticBuildingCategory.KnockbackTotemCannon1:
			case PoliticBuildingCategory.KnockbackTotemCannon2:
			case PoliticBuildingCategory.KnockbackTotemCannon3:
			case PoliticBuildingCategory.KnockbackTotemCannon4:
			case PoliticBuildingCategory.AntiDragon :
			case PoliticBuildingCategory.AntiDragonPump :
			case PoliticBuildingCategory.DragonCannon:
			case PoliticBuildingCategory.BarrelCannon :
			case PoliticBuildingCategory.AnticraftCannon :
			case PoliticBuildingCategory.HideCannon:
				return getDicrectNodePosition;

			case PoliticBuildingCategory.MarotTower:
			case PoliticBuildingCategory.LaserCannon:
				return getNearNodePosition;
		}
		
		return getDefaultPosition;
	}
	
	private Vector3 getDefaultPosition(Vector3 targetPos ) {  return defaultNodePosition_; }
	// A node's place in the scene: the rotated root already turns the prefab's axes into the map's.
	private Vector3 getUnityNodePos(Transform node) { return node.position; }
	private Vector3 getDicrectNodePosition(Vector3 targetPos )
	{
		if( null == root_ || null == building_ ){ return Vector3.zero; }
		
		int id = building_.getAnimationAngleId( 4 );
		
		Transform node = getNode( id );
		
		return node.position;
	}
	
	private Vector3 getDicrectRotateNodePosition(Vector3 targetPos ) {
		
		if( null == root_ || null == building_ ){ return Vector3.zero; }

		int id = building_.getAnimationAngleId( 4 );
		// Angle ids 1, 2 and 3 go to nodes 0, 1 and 2, and both 0 and 4 go to node 3; other ids
		// pass straight to getNode's clamp.
		switch (id)
		{
			case 1: id = 0; break;
			case 2: id = 1; break;
			case 3: id = 2; break;
			case 0:
			case 4: id = 3; break;
		}

		Transform node = getNode( id );
		
		return node.position;
	}

	private Vector3 getRotateNodePosition( Vector3 targetPos )
	{
		if( null == root_ || null == building_ ){ return Vector3.zero; }
		
		int id;
		// Turns the root to the building's animation angle so the nodes move with it, then picks
		// the node for the returned id.
		angle_.y = building_.getAnimationAngle( 4, out id );
		root_.rotation = Quaternion.Euler( angle_ );
		
		Transform node = getNode( id );
		
		return node.position;
	}
	
	private Vector3 getNearNodePosition(Vector3 targetPos)
	{
		if( null == root_ || null == building_ || 0 >= nodeList_.Count ){ return Vector3.zero; }
		int id = 0;
		Transform node = nodeList_[id];
		float prevSqLen = (node.position-targetPos).sqrMagnitude;
		
		// Starts from node 0 and walks down from the last node, switching only on a strictly
		// shorter squared distance, so on a tie the node already held is kept.
		for( var i = nodeList_.Count - 1; 0 < i; i-- )
		{
			var nextTransform = nodeList_[i];
			Vector3 dis = nextTransform.position - targetPos;
			float nextSqLen = dis.sqrMagnitude;

			if( nextSqLen < prevSqLen )
			{
				prevSqLen = nextSqLen;
				node = nextTransform;
				id = i;
			}
		}
		return node.position;
	}
}

/*
 * Base for HUD scene prefabs. createGauge instantiates the resource gauges and the player gauge
 * from the global asset bundle and parents them here. It records each one in the edge lists.
 * hudRepositioning then pushes every object in those lists to its screen edge, using HudRoot's
 * half width and height. The gauge setters pass through to ResourceGaugeMain, so createGauge must
 * run first.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public abstract class HudMainBase : ScenePrefab
{
	/// <summary>
	/// Cast to int, these index the gauge array: Gold 0, Mana 1, Gem 2. This matches the order
	/// ResourceGaugeMain.setup fills.
	/// </summary>
	public enum GaugeId
	{
		Gold,
		Mana,
		Gem,
	};

	public PoliticHudPlayerGauge PlayerGauge
	{
		get{ return this.playerGauge_; }
		set{ this.playerGauge_ = value; }
	}

	// Areaの左右上下オブジェクトのリスト
	[UnityEngine.SerializeField]
	 private List<GameObject> leftObjects;
	[UnityEngine.SerializeField]
	 private List<GameObject> rightObjects;
	[UnityEngine.SerializeField]
	 private List<GameObject> topObjects;
	[UnityEngine.SerializeField]
	 private List<GameObject> bottomObjects;

	private PoliticHudPlayerGauge playerGauge_;
	private ResourceGaugeMain resourceGauges_;
	protected HudMainBase()
	{
	}

	protected override IEnumerator onStart(Hashtable initHash)
	{
		return null;
	}

	protected void createGauge()
	{
		GameObject obj = null;
		obj = Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d","resourceGauges")) as GameObject; 
		resourceGauges_ = obj.GetComponent<ResourceGaugeMain>();
		resourceGauges_.setup();
		obj.transform.parent = transform;
		obj.transform.localPosition = Vector3.zero;
		// Listing it under topObjects makes hudRepositioning move it to the top edge.
		this.topObjects.Add(obj);

		//! プレイヤーゲージ
		obj = Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d","playerGauge")) as GameObject; 
		this.PlayerGauge = obj.GetComponent<PoliticHudPlayerGauge>();
		obj.transform.parent = transform;
		obj.transform.localPosition = Vector3.zero;
		this.leftObjects.Add(obj);
		// The player gauge sits in both the left and top lists, so it gets the x shift and the y
		// shift.
		this.topObjects.Add(obj);
	}

	/// <summary>
	/// Objects with a SpriteRoot keep their local offset, added to the edge. Others snap exactly
	/// onto it. With halfWidth 480, a left sprite at x=20 goes to -460, and a plain object goes to
	/// -480. The shift starts from the current localPosition, so repeated calls add it again for
	/// SpriteRoot objects.
	/// </summary>
	protected void hudRepositioning()
	{
		var sRoot = ServiceLocator<HudRoot>.Instance;

		var halfWidth = (sRoot.ScreenWidthHalf);
		var halfHeight = (sRoot.ScreenHeightHalf);

		for (int i=0; i<leftObjects.Count; i++)
		{
			SpriteRoot sprite = leftObjects[i].GetComponent<SpriteRoot>();
			Vector3 pos = new Vector3();
			if(sprite != null){
				//原点が左上にあるので
				pos = new Vector3(-halfWidth + leftObjects[i].transform.localPosition.x,leftObjects[i].transform.localPosition.y,leftObjects[i].transform.localPosition.z);
			}else{
				pos = new Vector3(-halfWidth,leftObjects[i].transform.localPosition.y,leftObjects[i].transform.localPosition.z);
			}
			leftObjects[i].transform.localPosition = pos;
		}

		for (int i=0; i<rightObjects.Count; i++)
		{
			SpriteRoot sprite = rightObjects[i].GetComponent<SpriteRoot>();
			Vector3 pos = new Vector3();
			if(sprite != null){
				//原点が左上にあるので
				pos = new Vector3(halfWidth + rightObjects[i].transform.localPosition.x,rightObjects[i].transform.localPosition.y,rightObjects[i].transform.localPosition.z);
			}else{
				pos = new Vector3(halfWidth,rightObjects[i].transform.localPosition.y,rightObjects[i].transform.localPosition.z);
			}
			rightObjects[i].transform.localPosition = pos;
		}

		// Top and bottom lists shift only y; left and right lists shift only x.
		for (int i=0; i<topObjects.Count; i++)
		{
			SpriteRoot sprite = topObjects[i].GetComponent<SpriteRoot>();
			//原点が左下にあるので
			Vector3 pos = new Vector3();
			if(sprite != null){
				pos = new Vector3(topObjects[i].transform.localPosition.x,halfHeight + topObjects[i].transform.localPosition.y,topObjects[i].transform.localPosition.z);
			}else{
				pos = new Vector3(topObjects[i].transform.localPosition.x,halfHeight,topObjects[i].transform.localPosition.z);
			}
			topObjects[i].transform.localPosition = pos;
		}

		for (int i=0; i<bottomObjects.Count; i++)
		{
			SpriteRoot sprite = bottomObjects[i].GetComponent<SpriteRoot>();
			//原点が左上にあるので
			Vector3 pos = new Vector3();
			if(sprite != null){
				pos = new Vector3(bottomObjects[i].transform.localPosition.x,-halfHeight + bottomObjects[i].transform.localPosition.y,bottomObjects[i].transform.localPosition.z);
			}else{
				pos = new Vector3(bottomObjects[i].transform.localPosition.x,-halfHeight,bottomObjects[i].transform.localPosition.z);
			}
			bottomObjects[i].transform.localPosition = pos;
		}
	}

	public void setGaugeMaxParam( GaugeId id, int param )
	{
		// Calls before createGauge have no gauge object to reach.
		resourceGauges_.setMaxValue((int)id, param );
	}

	public void setGaugeCurrentParam( GaugeId id, int param )
	{
		resourceGauges_.setCurrentValue((int)id, param );
	}

	public void addGaugeCurrentParam( GaugeId id, int val )
	{
		resourceGauges_.addCurrentValue((int)id, val );
	}

	public void setPlayerGaugeActive( bool active )
	{
		// playerGauge_ is set only by createGauge or the PlayerGauge setter.
		this.playerGauge_.gameObject.SetActive( active );
	}

	public void setName( string name )
	{
	}
}

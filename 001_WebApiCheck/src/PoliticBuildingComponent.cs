/*
 * Base for building add-ons with no-op hooks; beforeFire allows firing.
 */
using UnityEngine;

public class PoliticBuildingComponent : MonoBehaviour
{
	//破棄
	public virtual void destroy(){}
	
	public virtual bool beforeFire(){ return true; }
	
	public virtual void fired(){}
}

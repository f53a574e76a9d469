/*
 * Shows a popup with a material's info text; the popup hides by moving to z 1000 and shows by
 * moving to z -500.
 */
using UnityEngine;

public class SummonMonsterEvolutionMaterialInfo : MonoBehaviour 
{
	[SerializeField]
	private GameObject infoObj_;
	[SerializeField]
	private SpriteText infoText_;
	[SerializeField]
	private UIButton collider_;
	
	void Start(){
		transform.localPosition = Vector3.forward * 1000f;
		if(ServiceLocator<HudRoot>.Instance!=null){
			HudRoot hudRoot = ServiceLocator<HudRoot>.Instance;
			// Stretches the collider to the full screen size, so a tap anywhere hides the popup.
			BoxCollider c = collider_.GetComponent<Collider>() as BoxCollider;
			c.size = new Vector3((hudRoot.ScreenWidthHalf*2),(hudRoot.ScreenHeightHalf*2),0f) ;
		}
		collider_.SetValueChangedDelegate( obj => {transform.localPosition = Vector3.forward * 1000f;});
	}
	
	public void setMaterial(SummonMonsterEvolutionMaterial mt)
	{
		string text_ = mt.getInfoText();
		// A slot with no text leaves the popup unchanged.
		if(string.IsNullOrEmpty(text_)){
			return;
		}
		
		infoText_.Text = text_;
		
		transform.localPosition = Vector3.back * 500f;
		// Places the info just in front of the tapped slot.
		infoObj_.gameObject.transform.position = mt.gameObject.transform.position + Vector3.back * 10f;
	}
}

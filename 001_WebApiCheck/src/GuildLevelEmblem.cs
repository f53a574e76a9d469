/*
 * Shows a guild flag icon with an optional level edge and level ribbon, and can switch the icon
 * and edge between half and full opacity.
 */
using UnityEngine;

public class GuildLevelEmblem : MonoBehaviour
{
	[SerializeField] utilityObject			icon_;
	[SerializeField] utilityObject			edge_;
	[SerializeField] utilityObject			ribbon_;
	[SerializeField] SpriteText				levelText_;
	
	string		edgeFormat = "{0}_{1}";
	
	public void setup(string flagId,int level,bool showRibbon=true)
	{
		//	変数設定
		icon_.AnimName=flagId;
		// The level picks one of ten edge and ribbon variants: level 1 gives suffix 0, level 10
		// suffix 9, level 11 wraps back to 0; at level 0 both objects are hidden below.
		string edgeStr = StringUtil.format( edgeFormat, flagId, (level-1)%10);

		//	エッジ設定
		if(edge_!=null)
		{
			if(level==0)
			{
				edge_.gameObject.SetActive(false);
			}
			else 
			{
				edge_.gameObject.SetActive(true);
				edge_.AnimName=edgeStr;
			}
		}
		
		//	レベルリボン設定
		if(ribbon_!=null)
		{
			if(showRibbon && level>0)
			{
				ribbon_.gameObject.SetActive(true);
				ribbon_.AnimName=edgeStr;
				levelText_.Text = level.ToString();
			}
			else
			{
				ribbon_.gameObject.SetActive(false);
			}	
		}
	}
	
	public void changeSemiTransparent()
	{
		// White with alpha 0.5 changes only opacity; resetTransparent restores alpha 1.
		icon_.SpriteObject.GetComponent<PackedSprite>().Color = new  Color(1.0f,1.0f,1.0f,0.5f);
		edge_.SpriteObject.GetComponent<PackedSprite>().Color = new  Color(1.0f,1.0f,1.0f,0.5f);
	}
	
	public void resetTransparent()
	{
		icon_.SpriteObject.GetComponent<PackedSprite>().Color = new  Color(1.0f,1.0f,1.0f,1.0f);
		edge_.SpriteObject.GetComponent<PackedSprite>().Color = new  Color(1.0f,1.0f,1.0f,1.0f);
	}
}

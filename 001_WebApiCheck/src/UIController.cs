/*
 * Declares layout, button-mask and arrow-icon calls for effect UI, each with an empty body.
 */
using UnityEngine;
using System.Collections.Generic;

// 演出用UIのコントロール
public class UIController : MonoBehaviour {

	public void setUiLayout(string layoutId){

	}
	
	public void setButtonMasking(List<string> targetangleName, bool isBlackMask){

	}

	public void setArrowicon(string targetName , int angle){

	}
}

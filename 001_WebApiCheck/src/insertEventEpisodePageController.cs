/*
 * Creates the "eventPage" prefab once in setup, attaches it under the UI mask layer's center
 * anchor, and forwards sequence-table rows to the InsertEventEpisodePage component on it. Each set
 * method reads fixed columns of the row at the given phase, filling in defaults for missing
 * values, and passes them on. setup must run before the set methods, because page_ is assigned
 * there.
 */
using UnityEngine;
using System;

public class insertEventEpisodePageController : InsertEventControllerBase {

	private InsertEventEpisodePage page_;


	public insertEventEpisodePageController(){
		// NOP
	}


	public override void setup(InsertEventSequencer inIEController) {
		base.setup(inIEController);

		GameObject pageObj = SceneResources.load<GameObject>("eventPage");
		GameObject pageRootObj = UnityEngine.Object.Instantiate(pageObj) as GameObject;

		page_ = pageRootObj.GetComponent<InsertEventEpisodePage>();

		// 絵本ページをインサード演出用UIのレイヤーの子にする
		page_.transform.parent = sequencer_.LayerCntl_.getLayerAnchor(LayerController.LayerName.UiMaskLayer, InsertEventLayer.Anchor.Center);
		//レイヤーのずれ
		page_.transform.localPosition = Vector3.back * 80.0f; 
		// The page is given the sequencer only after it is parented and moved 80 units along -z
		// under the anchor.
		page_.setPage(sequencer_);
	}

	public void setPageEneble(InsertEventSequenceTableAccessor table, int phase){
		// A missing column gives false.
		bool isEnable = table.getBoolValue(1, phase, false);
		page_.setPageEneble(isEnable);
	}

	/// <summary>
	/// Columns 1 to 6 give sentence id, sentence anime, symbol anime, symbol sound, start frame and
	/// initial volume; a missing column gives an empty string or 0.
	/// </summary>
	public void setSentence(InsertEventSequenceTableAccessor table, int phase){
		string sentenceId = table.getStringValue(1, phase, string.Empty);
		int sentenceAnimeId = table.getIntValue(2, phase, 0);
		int symbolAnimeId = table.getIntValue(3, phase, 0);
		int symbolSoundId = table.getIntValue(4, phase, 0);
		int startFrame = table.getIntValue(5, phase, 0);
		float initialSoundVol = table.getFloatValue(6, phase, 0.0f);

		page_.setSentence(sentenceId, sentenceAnimeId, symbolAnimeId, symbolSoundId, startFrame, initialSoundVol);
	}

	public void setElocution(InsertEventSequenceTableAccessor table, int phase){
		string changeUrl = table.getStringValue(1, phase, string.Empty);
		page_.setElocution(changeUrl);
	}

	/// <summary>
	/// Columns 1 to 4 give resource id, sprite anime, sound id and start frame.
	/// </summary>
	public void setSprite(InsertEventSequenceTableAccessor table, int phase){
		string resourceId = table.getStringValue(1, phase, string.Empty);
		int spriteAnimId = table.getIntValue(2, phase, 0);
		int soundId = table.getIntValue(3, phase, 0);
		int startFrame = table.getIntValue(4, phase, 0);
		page_.setSprite(resourceId, spriteAnimId, soundId, startFrame);
	}

	public void clear(){

	}

}//class

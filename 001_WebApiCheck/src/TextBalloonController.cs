/*
 * Creates, tracks and destroys TextBalloon instances on the balloon layer. CommandValue fills
 * anchor, position, message id, size and finish frame from a sequence-table row, with separate
 * column layouts for character messages, system messages and Mecanim character rows. createBalloon
 * instantiates a prefab under the layer's center anchor, looks up and parses the message, sets up
 * the balloon and records it. The callback overload then schedules the close either after
 * FinishFrame_ frames or on the next input, and removes the balloon when its end animation
 * finishes. setup must run first to create the list.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// TextBalloonを扱うクラス
/// </summary>
public class TextBalloonController : InsertEventControllerBase {

	/// <summary>
	/// Holds each created balloon until removeBalloon or clear takes it out.
	/// </summary>
	private List<TextBalloon> balloonList_;  //!< とりあえず記憶

	public class CommandValue {
		public TextBalloon.Anchor Anchor_ { get; private set; }
		public Vector3 Position_ { get; private set; }
		public string MsgId_ { get; private set; }
		public int CharactorSize_ { get; private set; }
		public int FinishFrame_ { get; private set; }

		public CommandValue(){
			Anchor_ = TextBalloon.Anchor.Center;
			Position_ = Vector3.zero;
			MsgId_ = string.Empty;
			CharactorSize_ = 0;
			FinishFrame_ = 0;
		}

		/// <summary>
		/// Any position other than "left", including an empty value, anchors the balloon at the
		/// bottom right. CharactorSize_ is not read here, so the setup default applies to a new
		/// instance.
		/// </summary>
		public void setChrMessageValues(InsertEventSequenceTableAccessor table, int phase){
			string position = table.getStringValue(1, phase, string.Empty);
			if ( "left" == position ){
				Anchor_ = TextBalloon.Anchor.BottomLeft;
			} else {
				Anchor_ = TextBalloon.Anchor.BottomRight;
			}
			Position_ = Vector3.zero;
			MsgId_ = table.getStringValue(3, phase, string.Empty);
			FinishFrame_ = table.getIntValue(5, phase, 0);
		}
		
		/// <summary>
		/// Columns 1 and 2 give the position in the layer; without column 4 the size stays 0, and
		/// TextBalloon then uses its default.
		/// </summary>
		public void setSysMessageValues(InsertEventSequenceTableAccessor table, int phase){
			Anchor_ = TextBalloon.Anchor.Center;
			float  x = table.getFloatValue(1, phase, 0.0f);
			float  y = table.getFloatValue(2, phase, 0.0f);
			Position_ = new Vector3(x, y);
			MsgId_ = table.getStringValue(3, phase, string.Empty);
			if ( table.ContainValue(4, phase) ){
				CharactorSize_ = table.getIntValue(4, phase, -1);
			}
			FinishFrame_ = table.getIntValue(5, phase, 0);
		}

		/// <summary>
		/// Reads the message id and size from columns 10 and 11 of the Mecanim character row.
		/// FinishFrame_ of 0 makes the balloon close on input.
		/// </summary>
		public void setChrValues(InsertEventSequenceTableAccessor table, int phase){
			string position = table.getStringValue(1, phase, string.Empty);
			if ( "left" == position ){
				Anchor_ = TextBalloon.Anchor.BottomLeft;
			} else {
				Anchor_ = TextBalloon.Anchor.BottomRight;
			}
			Position_ = Vector3.zero;
			MsgId_ = table.getStringValue(10, phase, string.Empty);
			if ( table.ContainValue(11, phase) ){
				CharactorSize_ = table.getIntValue(11, phase, -1);
			}
			FinishFrame_ = 0;
		}

		public void setPosition(Vector3 pos){
			Position_ = pos;
		}
	}

	public override void setup(InsertEventSequencer inIEController) {
		base.setup(inIEController);

		balloonList_ = new List<TextBalloon>();
	}


	/// <summary>
	/// TextBalloon オブジェクトの作成
	/// </summary>
	/// <param name="values">Values.</param>
	/// <param name="prefabName">フキダシのプレハブの名前</param>
	public TextBalloon createBalloon(CommandValue values, string prefabName){
		// プレハブ生成
		GameObject balloonChildOrg = sequencer_.getResource<GameObject>(prefabName);
		GameObject balloonChild = UnityEngine.Object.Instantiate(balloonChildOrg) as GameObject;
		InsertEventLayer layer = sequencer_.LayerCntl_.getLayer(LayerController.LayerName.BalloonLaryer);
		balloonChild.transform.parent = layer.getAnchor(InsertEventLayer.Anchor.Center);
		// Set after parenting, so Position_ is relative to the layer's center anchor.
		balloonChild.transform.localPosition = values.Position_;

		// メッセージ取得
		MessageTableAccessor mesTable = MessageTableAccessor.Instance;
		TextBalloon balloon = balloonChild.GetComponent<TextBalloon>();
		// The raw message passes through analyzeTextCommand before it reaches the balloon.
		string text = StringUtil.analyzeTextCommand(mesTable.getMessage(values.MsgId_));
		balloon.setup(text, values.CharactorSize_, values.Anchor_);

		balloonList_.Add(balloon);

		return balloon;
	}


	public void createBalloon(CommandValue values, Action callback) {
		TextBalloon balloon = createBalloon(values, "textBalloon");

		var curBalloon = balloon;
		Action closeBalloonCallback = () => {
			if ( null != curBalloon ){
				curBalloon.playEndAnim( (delBalloon) => { removeBalloon(delBalloon); if ( null != callback ) {callback(); } } );
			}
		};
		// A positive frame count closes the balloon after that many frames; 0 or less waits for
		// input instead.
		if ( 0 < values.FinishFrame_ ){
			sequencer_.FrameTaskMng_.addTask(values.FinishFrame_, closeBalloonCallback);
		} else {
			sequencer_.InputMng_.addInputTask(closeBalloonCallback);
		}

	}

	/// <summary>
	/// 指定のバルーンを削除
	/// </summary>
	public void removeBalloon(TextBalloon balloon){
		// Removes the balloon from tracking before destroying its object; callers pass the balloon
		// given by the end-animation callback.
		balloonList_.Remove(balloon);
		UnityEngine.Object.Destroy(balloon.gameObject);
	}

	/// <summary>
	/// 全テキストバルーンのクリア
	/// </summary>
	public void clear(){
		// Destroys every tracked balloon without playing end animations or running close
		// callbacks.
		int size = balloonList_.Count;
		for ( int ii = 0 ; ii < size ; ii++ ){
			TextBalloon balloon = balloonList_[ii];
			UnityEngine.Object.Destroy(balloon.gameObject);
		}
		balloonList_.Clear();
	}
}

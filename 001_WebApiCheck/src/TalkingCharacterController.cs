/*
 * Keeps one ChrData slot per screen side, keyed "left" and "right", and swaps, places and animates
 * the character shown in each slot as insert-event sequence commands arrive. The command value
 * classes read one row of the sequence table at a given phase into typed fields. Each playAnime
 * overload uses those fields to decide whether the slot's character must be replaced; if so, it
 * instantiates the prefab named in the character table under the character layer's bottom-left or
 * bottom-right anchor. The Mecanim path also starts the voice and lip sync and registers a
 * per-frame routine that stops both when the voice ends. setup must run before any other method,
 * because the slot dictionary is created there.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Character を管理するクラス
/// </summary>
public class TalkingCharacterController : InsertEventControllerBase {

	/// <summary>
	/// InsertEvent表示用のパーツ ID
	/// </summary>
	public static class AnimePartsId {
		/// <summary>
		/// These are the part numbers written into CommandValue.PartId_: remove commands use body_g
		/// and message commands use mouth_g. They match the part field that TalkingMecanimCharacter
		/// puts in animation names for body (1), eye (2) and mouth (3).
		/// </summary>
		public const int body_g = 1;
		public const int mouth_g = 2;
		public const int eye_g = 3;
	};


	/// <summary>
	/// 左右それぞれの Character　の情報を持つ
	/// </summary>
	public class ChrData {
		/// <summary>
		/// A null id marks an empty slot; both playAnime overloads read it to choose between
		/// reusing the character and replacing it.
		/// </summary>
		public string CharacterId_ { get; private set; }
		public string PrefabName_ { get; private set; }
		/// <summary>
		/// Is -1 while the slot is empty; it becomes the first two-digit field of every Mecanim
		/// animation name for this character.
		/// </summary>
		public int ChrNo_ { get; private set; }
		/// <summary>
		/// 画面左端からの座標(位置調整用プロパティ)
		/// </summary>
		public float ChrOffsetLeft_ { get; private set; }
		/// <summary>
		/// 画面右端からの座標(位置調整用プロパティ)
		/// </summary>
		public float ChrOffsetRight_ { get; private set; }
		/// <summary>
		/// 吹き出しの座標(位置調整用プロパティ)
		/// </summary>
		public Vector3 BalloonOffsetLeft_ { get; private set; }
		public Vector3 BalloonOffsetRight_ { get; private set; }
		public TalkingCharacter talkingCharacter_ { get; private set; }
		public TalkingMecanimCharacter mecanimCharacter_ { get; private set; }
		/// <summary>
		/// Is set when a voice starts and reset to null by stopVoiceAndMouthAnim; checkVoiceFinish
		/// stops polling once it sees null.
		/// </summary>
		public AudioSource voiceSource_ { get; private set; } 
		public TextBalloon balloon_ { get; private set; }

		/// <summary>
		/// Starts as an empty slot: a null CharacterId_ and a ChrNo_ of -1 are what playAnime
		/// treats as "no character yet".
		/// </summary>
		public ChrData(){
			CharacterId_ = null;
			PrefabName_ = null;
			ChrNo_ = -1;
			ChrOffsetLeft_ = 0.0f;
			ChrOffsetRight_ = 0.0f;
			BalloonOffsetLeft_ = Vector3.zero;
			BalloonOffsetRight_ = Vector3.zero;
			talkingCharacter_ = null;
			mecanimCharacter_ = null;
			voiceSource_ = null;
			balloon_ = null;	
		}

		/// <summary>
		/// CharacterのDB情報を保持する
		/// </summary>
		/// <param name="characterId">キャラID</param>
		public void setCharacterData(string characterId){
			// Every value is looked up in the character table by the same id, so a swap replaces
			// the prefab name, the offsets and the character number together.
			Insert_event_characterTableAccessor table = Insert_event_characterTableAccessor.Instance;
			CharacterId_ = characterId;
			PrefabName_ = table.getPrefabName(CharacterId_);
			ChrOffsetLeft_ = table.getChrOffsetLeftX(CharacterId_);
			ChrOffsetRight_ = table.getChrOffsetRightX(CharacterId_);
			// The two-argument Vector3 constructor leaves z at 0, so balloon offsets move only in
			// x and y.
			BalloonOffsetLeft_ = new Vector3(table.getBalloonOffsetLeftX(CharacterId_), table.getBalloonOffsetLeftY(CharacterId_));
			BalloonOffsetRight_ = new Vector3(table.getBalloonOffsetRightX(CharacterId_), table.getBalloonOffsetRightY(CharacterId_));
			// The table value is rounded to the nearest int, so 3.0 gives 3 and 2.6 gives 3.
			ChrNo_ = Mathf.RoundToInt( table.getChrNo(CharacterId_) );
		}

		public void setTalkingCharacter(TalkingCharacter chr){
			talkingCharacter_ = chr;
		}

		public void setMecaimCharacter(TalkingMecanimCharacter chr){
			mecanimCharacter_ = chr;
		}

		public void setVoiceAudioSource(AudioSource source){
			voiceSource_ = source;
		}


		public void setBalloon(TextBalloon balloon){
			balloon_ = balloon;
		}

		/// <summary>
		/// Any side other than exactly "left" or "right", including null, gives a zero offset.
		/// </summary>
		public Vector3 getBalloonOffset(string side){
			if ("left" == side){
				return BalloonOffsetLeft_;
			} 
			if ("right" == side ){
				return BalloonOffsetRight_;
			}
			return Vector3.zero;
		}

		/// <summary>
		/// Clearing voiceSource_ after stopping it makes a running checkVoiceFinish loop exit on
		/// its null check without stopping again. stopLipSync returns the mouth to the last mouth
		/// animation that was played.
		/// </summary>
		public void stopVoiceAndMouthAnim(){
			if (null != voiceSource_){
				voiceSource_.Stop();
				voiceSource_ = null;
			}
			if (null != mecanimCharacter_){
				mecanimCharacter_.stopLipSync(ChrNo_);
			}
		}

		/// <summary>
		/// ボイスの再生が終わるまで監視し続ける
		/// </summary>
		/// <returns>The voice finish.</returns>
		public IEnumerator checkVoiceFinish(){
			// Polls once per frame. If something else has already cleared the source (for example
			// stopChr), the loop ends silently; if the voice finishes by itself, the loop breaks
			// out and stops the voice and the mouth here.
			while(true){
				if (null == voiceSource_){
					yield break;
				}
				if ( ! voiceSource_.isPlaying ) {
					break;
				}
				yield return null;
			}
			stopVoiceAndMouthAnim();
		}


		/// <summary>
		/// キャラの情報を全クリアー
		/// </summary>
		public void clear(){
			// Destroys both character objects but leaves the prefab name, the offsets, the voice
			// source and the balloon as they are; setCharacterData overwrites the table values on
			// the next swap.
			CharacterId_ = null;
			ChrNo_ = -1;
			if (null != talkingCharacter_){
				UnityEngine.Object.Destroy(talkingCharacter_.gameObject);
				talkingCharacter_ = null;
			}
			if (null != mecanimCharacter_){
				UnityEngine.Object.Destroy(mecanimCharacter_.gameObject);
				mecanimCharacter_ = null;
			}
		}
	}//ChrData

	
	public class CommandValue {
		public string Side_ { get; private set; }
		public string CharacterId_ { get; private set; }
		public int PartId_ { get; private set; }
		public int AnimeId_ { get; private set; }
		public bool isLoop_ { get; private set; }

		public CommandValue(){
			Side_ = null; //!< left, right
			CharacterId_ = null;
			PartId_ = -1;
			AnimeId_ = -1;
			isLoop_ = false;
		}

		/// <summary>
		/// Column layout: 1 side, 2 character id, 3 part, 4 anime id, 5 loop flag. A missing column
		/// gives an empty string, 0 or false.
		/// </summary>
		public void setChrAnimeValues(InsertEventSequenceTableAccessor table, int phase){
			Side_ = table.getStringValue(1, phase, String.Empty);
			CharacterId_ = table.getStringValue(2, phase, String.Empty);
			PartId_ = table.getIntValue(3, phase, 0);
			AnimeId_ = table.getIntValue(4, phase, 0);
			isLoop_ = table.getBoolValue(5, phase, false);
		}
		
		/// <summary>
		/// Only the side (column 1) and the anime id (column 2) are read. A null CharacterId_ makes
		/// playAnime reuse the character already in the slot.
		/// </summary>
		public void setChrRemoveValues(InsertEventSequenceTableAccessor table, int phase){
			Side_ = table.getStringValue(1, phase, String.Empty);
			CharacterId_ = null;
			PartId_ = TalkingCharacterController.AnimePartsId.body_g;
			AnimeId_ =  table.getIntValue(2, phase, 0);
			isLoop_ = false;
		}

		public void setChrMessageValues(InsertEventSequenceTableAccessor table, int phase){
			Side_ = table.getStringValue(1, phase, String.Empty);
			CharacterId_ = null;
			PartId_ = TalkingCharacterController.AnimePartsId.mouth_g;
			AnimeId_ =  table.getIntValue(2, phase, 0);
			isLoop_ = false;
		}
	}//CommandValue

	/// <summary>
	/// アニメータ版　値クラス 
	/// </summary>
	/// <remarks>
	/// とりあえずマジックナンバー使用
	/// </remarks>
	public class MecanimCommandValue {
		public string Side_ { get; private set; } //!< left, right
		public string CharacterId_ { get; private set; }
		public string FinishType_ { get; private set; }
		public int FinishValue_ { get; private set; }
		/// <summary>
		/// Both 0 and the -1 set by clear skip the part, because TalkingMecanimCharacter plays a
		/// part only when its id is above 0.
		/// </summary>
		public int BodyAnimId_ { get; private set; }		//!< 0 ならば実行しない
		public int EyeAnimId_ { get; private set; }		//!< 0 ならば実行しない
		public int MouthAnimId_ { get; private set; }		//!< 0 ならば実行しない
		public int SymbolAnimId_ { get; private set; }		//!< 0 ならば実行しない
		public int FaceColorAnimId_ { get; private set; }		//!< 0 ならば実行しない
		public string MessageId_ { get; private set; }
		public int CharacterSize_ { get; private set; }
		public string VoiceId_ { get; private set; }
		
		public MecanimCommandValue(){
			clear();
		}

		/// <summary>
		/// Resetting first means columns missing from this row keep the cleared defaults instead of
		/// values from an earlier row. Columns 8 and 9 hold face color and then symbol, which is
		/// not the order of the properties. Columns 10 and 11 are the same ones
		/// TextBalloonController reads as message id and size.
		/// </summary>
		public void setChrValues(InsertEventSequenceTableAccessor table, int phase){
			clear();
			Side_ = table.getStringValue(1, phase, string.Empty);
			CharacterId_ = table.getStringValue(2, phase, string.Empty);
			FinishType_ = table.getStringValue(3, phase, string.Empty);
			if ( table.ContainValue(4, phase) ){
				FinishValue_ = table.getIntValue(4, phase, 0);
			}
			if ( table.ContainValue(5, phase) ){
				BodyAnimId_ = table.getIntValue(5, phase, 0);
			}
			if ( table.ContainValue(6, phase) ){
				EyeAnimId_ = table.getIntValue(6, phase, 0);
			}
			if ( table.ContainValue(7, phase) ){
				MouthAnimId_ = table.getIntValue(7, phase, 0);
			}
			if ( table.ContainValue(8, phase) ){
				FaceColorAnimId_ = table.getIntValue(8, phase, 0);
			}
			if ( table.ContainValue(9, phase) ){
				SymbolAnimId_ = table.getIntValue(9, phase, 0);
			}
			if ( table.ContainValue(10, phase) ){
				MessageId_ = table.getStringValue(10, phase, string.Empty);
			}
			if ( table.ContainValue(11, phase) ){
				CharacterSize_ = table.getIntValue(11, phase, 0);
			}
			if ( table.ContainValue(12, phase) ){
				VoiceId_ = table.getStringValue(12, phase, string.Empty);
			}
		}

		/// <summary>
		/// チャット演出から呼ばれる用
		/// </summary>
		public void setAnimeIds(int body, int eye, int mouth, int symbol, int faceColor){
			BodyAnimId_ = body;
			EyeAnimId_ = eye;
			MouthAnimId_ = mouth;
			SymbolAnimId_ = symbol;
			FaceColorAnimId_ = faceColor;
		}


		private void clear(){
			Side_ =  string.Empty; 
			CharacterId_ = string.Empty;
			FinishType_ = string.Empty;
			FinishValue_ = 0;
			BodyAnimId_ = -1; //!< 0 ならば実行しない
			EyeAnimId_ = -1;		//!< 0 ならば実行しない
			MouthAnimId_ = -1;		//!< 0 ならば実行しない
			FaceColorAnimId_ = -1;		//!< 0 ならば実行しない
			SymbolAnimId_ = -1;		//!< 0 ならば実行しない
			MessageId_ = null;
			CharacterSize_ = 0;
			VoiceId_ = null;
		}
	}

	/// <summary>
	/// The keys are fixed to "left" and "right" by setup; a command with any other side is logged
	/// as an error and ignored.
	/// </summary>
	private Dictionary<string, ChrData> chrDataDict_;	//!< 左右のキャラ情報

	public override void setup(InsertEventSequencer inIEController) {
		chrDataDict_ = new Dictionary<string, ChrData>();
		chrDataDict_.Add("left", new ChrData());
		chrDataDict_.Add("right", new ChrData());
		base.setup(inIEController);
	}

	/// <summary>
	/// Returns early with a logged error when the side is unknown, or when neither the command nor
	/// the slot names a character.
	/// </summary>
	public void playAnime(CommandValue values, float callbackTime, Action callback){
		if ( ! chrDataDict_.ContainsKey(values.Side_) ){
			sequencer_.LogError("InsertEvent Error : 'Side' unjust value. -> " + values.Side_);
			return;
		}
		ChrData chrData = chrDataDict_[values.Side_];
		if ( null == values.CharacterId_ && null == chrData.CharacterId_ ){
			sequencer_.LogError("InsertEvent Error : 'CharacterId' unknown");
			return;
		}

		TalkingCharacter chr = null;
		// Replaces the character when the slot is empty or the command names a different non-null
		// id. Example: the slot holds "A"; a command with "B" swaps in B, while a command with
		// null keeps A.
		if ( null == chrData.CharacterId_ || (values.CharacterId_ != chrData.CharacterId_ && null != values.CharacterId_) ){
			// キャラの入れ替え
			chrData.clear();
			chrData.setCharacterData(values.CharacterId_);
			GameObject chrObjOrg = sequencer_.getResource<GameObject>(chrData.PrefabName_);
			GameObject chrObj = UnityEngine.Object.Instantiate(chrObjOrg) as GameObject;
			InsertEventLayer layer = sequencer_.LayerCntl_.getLayer(LayerController.LayerName.ChrLayer);
			Transform anchor = null;
			Vector3 pos = Vector3.zero;
			if ( "left" == values.Side_ ){
				anchor = layer.getAnchor(InsertEventLayer.Anchor.BottomLeft);
				// The left character sits at half the base width to the left plus its offset, with
				// y at the bottom edge. Example: with a width of 640, a height of 960 and a left
				// offset of 100, the position is (-220, -480).
				pos = new Vector3(-Configs.baseScreenWidth_g / 2.0f + chrData.ChrOffsetLeft_, -Configs.baseScreenHeight_g / 2.0f);
			} else {
				anchor = layer.getAnchor(InsertEventLayer.Anchor.BottomRight);
				pos = new Vector3(Configs.baseScreenWidth_g / 2.0f + chrData.ChrOffsetRight_, -Configs.baseScreenHeight_g / 2.0f);
			}
			// Parenting comes before localPosition so the position is taken relative to the chosen
			// anchor.
			chrObj.transform.parent = anchor;
			chrObj.transform.localPosition = pos;
			chr = chrObj.AddComponent<TalkingCharacter>();
			chr.setup();
			chrData.setTalkingCharacter(chr);
		} else {
			chr = chrData.talkingCharacter_;
		}
		chrDataDict_[values.Side_] = chrData;
	}

	public void playAnime(MecanimCommandValue values){
		if ( ! chrDataDict_.ContainsKey(values.Side_) ){
			sequencer_.LogError("InsertEvent Error : 'Side' unjust value. -> " + values.Side_);
			return;
		}
		ChrData chrData = chrDataDict_[values.Side_];
		// Unlike the CommandValue overload, an empty id counts as missing here, because
		// MecanimCommandValue.setChrValues reads an absent column as an empty string.
		if ( string.IsNullOrEmpty(values.CharacterId_) && null == chrData.CharacterId_ ){
			sequencer_.LogError("InsertEvent Error : 'CharacterId' unknown");
			return;
		}

		TalkingMecanimCharacter chr = null;
		if ( null == chrData.CharacterId_ || (values.CharacterId_ != chrData.CharacterId_ && ! string.IsNullOrEmpty(values.CharacterId_)) ){
			// キャラの入れ替え
			chrData.clear();
			chrData.setCharacterData(values.CharacterId_);
			GameObject chrObjOrg = sequencer_.getResource<GameObject>(chrData.PrefabName_);
			GameObject chrObj = UnityEngine.Object.Instantiate(chrObjOrg) as GameObject;
			InsertEventLayer layer = sequencer_.LayerCntl_.getLayer(LayerController.LayerName.ChrLayer);
			Transform anchor = null;
			Vector3 pos = Vector3.zero;
			if ( "left" == values.Side_ ){
				anchor = layer.getAnchor(InsertEventLayer.Anchor.BottomLeft);
				pos = new Vector3(-Configs.baseScreenWidth_g / 2.0f + chrData.ChrOffsetLeft_, -Configs.baseScreenHeight_g / 2.0f);
			} else {
				anchor = layer.getAnchor(InsertEventLayer.Anchor.BottomRight);
				pos = new Vector3(Configs.baseScreenWidth_g / 2.0f + chrData.ChrOffsetRight_, -Configs.baseScreenHeight_g / 2.0f);
			}
			chrObj.transform.parent = anchor;
			chrObj.transform.localPosition = pos;
			chr = chrObj.AddComponent<TalkingMecanimCharacter>();
			chr.setup();
			chrData.setMecaimCharacter(chr);
		} else {
			chr = chrData.mecanimCharacter_;
		}
		// Clears any body-finish callback set earlier, so the body animation started next runs
		// with no callback attached.
		chrData.mecanimCharacter_.setBodyFinishCallback(null);
		chr.playAnime(chrData.ChrNo_, values);
		chrDataDict_[values.Side_] = chrData;

		// ボイス再生とリップシンク
		if ( ! string.IsNullOrEmpty(values.VoiceId_) ){
			AudioSource voiceSource = ServiceLocator<SoundPlayer>.Instance.voicePlay(values.VoiceId_);
			chrData.setVoiceAudioSource(voiceSource);
			chr.playLipSync(chrData.ChrNo_);
			sequencer_.FrameTaskMng_.addRoutineTask(chrData.checkVoiceFinish());
		}
	}

	/// <summary>
	/// キャラに合わせたフキダシの位置を返す
	/// </summary>
	public Vector3 getBalloonPos(string side){
		Vector3 pos = Vector3.zero;
		// An unknown side throws from the dictionary indexer, unlike getChrData, which returns
		// null.
		ChrData chrData = chrDataDict_[side];
		if ( null == chrData ){
			return pos;
		}
		InsertEventLayer layer = sequencer_.LayerCntl_.getLayer(LayerController.LayerName.ChrLayer);
		Vector3 centerPos = layer.getAnchor(InsertEventLayer.Anchor.Center).position;
		// The result is the character's world position relative to the layer's center anchor, plus
		// the side offset. Example: a character at (-3,-5,0), the center at (0,0,0) and an offset
		// of (1,4,0) give (-2,-1,0). A Mecanim character must exist in the slot.
		pos = chrData.mecanimCharacter_.transform.position - centerPos + chrData.getBalloonOffset(side);
		return pos;
	}

	/// <summary>
	/// Returns null for any side that is not a key.
	/// </summary>
	public ChrData getChrData(string side){
		ChrData chrData = null;
		if ( chrDataDict_.ContainsKey(side) ){
			chrData = chrDataDict_[side];
		}
		return chrData;
	}

	/// <summary>
	/// キャラのフキダシとボイスを止める
	/// </summary>
	public void stopChr(string side, Action onFinish){
		ChrData chrData = getChrData(side);
		if ( null != chrData ){
			// onFinish is called only after a balloon's close animation finishes; with no balloon
			// it is called at once.
			if ( null != chrData.balloon_ ){
				chrData.balloon_.playEndAnim( (delBalloon) => {
					sequencer_.TextBalloonCntl_.removeBalloon(delBalloon);
					onFinish();
				} );
			} else {
				onFinish();
			}
			// The voice and lip sync stop right away, before the balloon's close animation ends.
			chrData.stopVoiceAndMouthAnim();
		}
	}

	public void remove(CommandValue values, float callbackTime, Action callback){
		// The += adds the slot clear after any callback the caller passed; if the caller passed
		// null, the lambda alone becomes the delegate.
		callback += () => { chrDataDict_[values.Side_].clear(); };
		playAnime(values, callbackTime, callback);
	}

	/// <summary>
	/// 左右のキャラを全クリアー
	/// </summary>
	public void clear(){
		chrDataDict_["left"].clear();
		chrDataDict_["right"].clear();
	}
}//class

/*
 * Plays numbered clips on the Animation component found under "Scale/Animation". Each clip name is
 * built from a keyword, a part id and an animation id. Each part holds at most one current clip:
 * playing a part first stops its previous clip and removes that clip's one-shot callback. Part 1
 * uses Play and other parts use Blend. setup must find the child before playAnime or stopAnime is
 * used.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// 会話キャラ制御.
/// </summary>
public class TalkingCharacter : MonoBehaviour {
	
	/// <summary>
	/// アニメーションオブジェクト名.
	/// </summary>
	private readonly string animationObjctName_ = "Scale/Animation";
	
	/// <summary>
	/// アニメーションオブジェクト.
	/// </summary>
	private GameObject animeGo_;
	
	class AnimePlayData {
		public AnimePlayData(string inClipName, int inCallbackHandler) {
			ClipName_ = inClipName;
			CallbackHandler_ = inCallbackHandler;
		}
		public string ClipName_ { get; private set; }
		public int CallbackHandler_ { get; private set; }
	}
	/// <summary>
	/// アニメーション再生データ.
	/// </summary>
	private Dictionary<int, AnimePlayData> animePlayDataDict_;
	
	/// <summary>
	/// クリップ名生成.
	/// </summary>
	private readonly string clipNameFormat_ = "{0}_{1:D2}_{2:D2}";
	
	/// <summary>
	/// セットアップ.
	/// </summary>
	public void setup() {
		// アニメーション.
		Transform t = transform.FindChild(animationObjctName_);
		// If the child is missing, setup returns early and animeGo_ and animePlayDataDict_ are
		// never assigned.
		if(null == t) {
			return;
		}
		animeGo_ = t.gameObject;
		animePlayDataDict_ = new Dictionary<int, AnimePlayData>();
	}

	/// <summary>
	/// アニメーション再生.
	/// </summary>
	public void playAnime(string keyword, int partId, int animeId, bool isLoop, float callbackTime, Action callback) { 
		// 指定位置のクリップ停止.
		stopAnime(partId);

		// クリップ名を決定.
		string clipName = StringUtil.format(clipNameFormat_, keyword, partId, animeId);

		// 再生モード切り替え.
		if(isLoop) {
			// wrapMode is set on the clip itself, so it remains in effect for later plays of that
			// clip.
			animeGo_.GetComponent<Animation>().GetClip(clipName).wrapMode = WrapMode.Loop;
		} else {
			animeGo_.GetComponent<Animation>().GetClip(clipName).wrapMode = WrapMode.Once;
		}

		// アニメーション再生.
		if(1 == partId) {
			// 一番目は重ねて再生をしない.
			animeGo_.GetComponent<Animation>().Play(clipName);
		}else{
			// 二番目以降はブレンドで.
			animeGo_.GetComponent<Animation>().Blend(clipName);
		}
		
		// 再生時間取得時のコールバック登録.
		int callbackHandler = AnimationCallback.addOneShot(animeGo_, clipName, callbackTime, callback);

		// 再生時間管理用データテーブル.
		if(animePlayDataDict_.ContainsKey(partId)) {
			// Replaces the part's entry, so only the latest clip and handler are tracked.
			animePlayDataDict_[partId] = new AnimePlayData(clipName, callbackHandler);
		} else {
			animePlayDataDict_.Add(partId, new AnimePlayData(clipName, callbackHandler));
		}
	}
	
	/// <summary>
	/// アニメ再生終了.
	/// </summary>
	public void stopAnime(int partId) {
		// The entry stays in the dictionary after stopping, so a second stopAnime stops the same
		// clip again.
		if(animePlayDataDict_.ContainsKey(partId)) {
			// 再生を止める.
			animeGo_.GetComponent<Animation>().Stop(animePlayDataDict_[partId].ClipName_);

			// 再生時間を調べてる処理をここで削除.
			AnimationCallback.remove(animeGo_, animePlayDataDict_[partId].CallbackHandler_);
		}
	}
}

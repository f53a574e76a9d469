/*
 * Shows a block of text one line at a time, then fades every line out together. play splits the
 * text on '\n' into LineData entries, reading any "<wait:" and "<tap>" commands. It then lays out
 * one pooled line object per entry, centred vertically, and starts a chain of routines on the
 * sequencer's FrameTaskMng_. Each routine fades its line in, waits, and starts the next line's
 * routine. After the last line, a fade-out routine hides the lines, empties the list and calls
 * endCallback_. curLineRoutine_ always refers to the most recently registered routine, so clear
 * can unregister it. setup must run before play.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class InsertEventSpecialText : MonoBehaviour {
	
	// 終了コールバック.
	private Action endCallback_;
	
	// 演出管理クラスインスタンス.
	private InsertEventSequencer sequencer_;
	
	// シーケンスデータ.
	private List<InsertEventSpecialText.LineData> lineDataList_;
	
	// 現在演出中のデータインデックス.
	private int curIndex_;
	
	// テキストプレハブ.
	private GameObject textPrefab_;
	/// <summary>
	/// Name passed to sequencer_.getResource in setup to load the prefab that every line object is
	/// cloned from.
	/// </summary>
	private readonly string textPrefabName_ = "specialTextLine";
	
	// 貯めたテキストのインスタンス.
	private List<InsertEventSpecialTextLine> textObjList_;
	
	// 現在のテキストルーチン.
	private System.Collections.IEnumerator curLineRoutine_;
	
	// テキスト入力待ちを表すコマンド.
	private readonly string inputWaitCommand_ = "<tap>";
	
	// テキスト時間待ちを表すコマンド.
	private readonly string timeWaitCommand_ = "<wait:";
	
	// テキストフェードインの時間.
	private float fadeTime_ = 1.0f;
	
	/// <summary>
	/// 1行データクラス.
	/// </summary>
	private class LineData {
		/// <summary>
		/// コンストラクタ.
		/// </summary>
		public LineData() {
			Text = string.Empty;
			WaitTime = 0.0f;
			IsTap = false;
			TextObj = null;
		}
		
		/// <summary>
		/// テキスト.
		/// </summary>
		public string Text { get; set; }
		
		/// <summary>
		/// 待機時間.
		/// </summary>
		public float WaitTime { get; set; }
		
		/// <summary>
		/// 入力待ち.
		/// </summary>
		public bool IsTap { get; set; }
		
		/// <summary>
		/// テキストオブジェクト.
		/// </summary>
		public InsertEventSpecialTextLine TextObj { get; set; }
	}
	
	/// <summary>
	/// 初期化.
	/// </summary>
	public void setup(InsertEventSequencer sequencer) {
		sequencer_ = sequencer;
		textObjList_ = new List<InsertEventSpecialTextLine>();
		lineDataList_ = new List<InsertEventSpecialText.LineData>();
		// setup creates the lists that play, clear and the routines use, so it must run first.
		textPrefab_ = sequencer_.getResource<GameObject>(textPrefabName_);
	}
	
	/// <summary>
	/// 再生.
	/// </summary>
	public void play(string text, int characterSize, float lineSpan, float fadeTime, float defaultWaitTime, Action endCallback) {
		// analyzeString appends to lineDataList_, so the list must already be empty, as clear or
		// the end of the fade-out leave it; otherwise earlier lines stay in front of the new ones.
		curIndex_   = 0;
		endCallback_ = endCallback;
		fadeTime_ = fadeTime;		
		analyzeString(text, defaultWaitTime);
		
		// Order matters: setupObject needs the entries from analyzeString, and textFadeIn needs
		// the TextObj that setupObject assigns to each entry.
		setupObject(characterSize, lineSpan);
		textFadeIn();
	}
	
	/// <summary>.
	/// クリア
	/// </summary>
	public void clear() {
		// Pooled objects are only hidden; they stay in textObjList_ for reuse by the next play.
		inactive();
		lineDataList_.Clear();
		
		// Unregistering the running routine stops the chain, so no later line starts and
		// endCallback_ is not called.
		if(curLineRoutine_ != null) {
			sequencer_.FrameTaskMng_.removeRoutineTask(curLineRoutine_);
		}
		curLineRoutine_ = null;
		endCallback_ = null;
	}
	
	/// <summary>
	/// オブジェクトセットアップ.
	/// </summary>
	private void setupObject(int characterSize, float lineSpan) {
		// Centres the block on local y = 0; for example, 3 lines with lineSpan 40 give topPos 40,
		// placing the lines at 40, 0 and -40, while a single line sits at 0.
		float topPos = lineSpan * (lineDataList_.Count - 1) / 2.0f;
		// Every line starts fully transparent; the fade-in routine raises each one's alpha in
		// turn.
		Color tmp = Color.white;
			tmp.a = 0.0f;
		
		int count = lineDataList_.Count;
		for(int i = 0 ; i < count ; i++) {
			InsertEventSpecialText.LineData data = lineDataList_[i];
			// Reuses pooled object i when it exists, otherwise instantiates one, so the pool only
			// grows to the largest line count played.
			InsertEventSpecialTextLine textObj = getTextObj(i);
			textObj.gameObject.SetActive(true);
			textObj.gameObject.transform.localPosition = new Vector3(0.0f, topPos - (lineSpan * i), 0.0f);
			textObj.setText(data.Text, characterSize, tmp);
		
			data.TextObj = textObj;
		}
	}
	
	/// <summary>
	/// テキストフェードインルーチン.
	/// </summary>
	private System.Collections.IEnumerator textFadeInRoutine(int index) {
		InsertEventSpecialText.LineData data = lineDataList_[index];
		
		// An empty line, such as one produced by two '\n' in a row, skips the fade and the wait
		// and advances in the same frame; it still keeps its slot in the layout.
		if(0 < data.Text.Length) {
			if(0.0f < fadeTime_) {
				// Alpha rises by deltaTime / fadeTime_ each frame and is capped at 1; with
				// fadeTime_ 1.0 and 60 frames per second, this takes about 60 frames.
				while(1.0f > data.TextObj.Alpha) {
					data.TextObj.Alpha = Mathf.Min(data.TextObj.Alpha + Time.deltaTime / fadeTime_, 1.0f);
					yield return null;
				}
			} else {
				data.TextObj.Alpha = 1.0f;
			}
			
			// 指定時間が経過したら.
			float wait = data.WaitTime;
			// The countdown runs on frame time; a WaitTime of 0 or less adds no frames.
			while(0.0f < wait) {
				wait -= Time.deltaTime;
				yield return null;
			}
		}
		
		// ボタン入力で進む場合は
		// ここでループ終了.
		if(data.IsTap) {
			// A tap line ends its routine without advancing curIndex_ or starting the next line,
			// so the chain stops with this line left visible.
			yield break;
		}
		
		// After the last line, the whole block fades out instead of starting another line.
		++curIndex_;
		if(lineDataList_.Count <= curIndex_) {
			allTextFadeOut();
		} else {
			textFadeIn();
		}
	}
	
	/// <summary>
	/// テキストフェードイン処理.
	/// </summary>
	private void textFadeIn() {
		// curLineRoutine_ is overwritten at each step, so clear only removes the latest routine.
		curLineRoutine_ = textFadeInRoutine(curIndex_);
		sequencer_.FrameTaskMng_.addRoutineTask(curLineRoutine_);
	}
	
	/// <summary>
	/// 全テキストのアルファ値を設定.
	/// </summary>
	private void setAllTextAlpha(float alpha) {
		// Walks lineDataList_ rather than the pool, so only the lines of the current play change,
		// using the TextObj set in setupObject.
		for(int i = 0 ; i < lineDataList_.Count ; i++) {
			lineDataList_[i].TextObj.Alpha = alpha;
		}
	}
	
	/// <summary>
	/// 全テキストフェードアウトルーチン.
	/// </summary>
	private System.Collections.IEnumerator allTextFadeOutRoutine() {
		// Starts from full alpha for every line; for example, fadeTime_ 0.5 with deltaTime 0.1
		// gives 0.8, 0.6, 0.4, 0.2 and 0, which is five frames.
		float alpha = 1.0f;
		while(0.0f < alpha) {
			// A zero or negative fade time hides the lines at once, as the fade-in shows them at once.
			alpha = (0.0f < fadeTime_) ? Mathf.Max(alpha - Time.deltaTime / fadeTime_, 0.0f) : 0.0f;
			setAllTextAlpha(alpha);
			yield return null;
		}
		
		// Hiding and clearing happen before the callback, so a callback that calls play again
		// starts with an empty list.
		inactive();
		lineDataList_.Clear();
		if(endCallback_ != null) {
			endCallback_();
		}
	}
	
	/// <summary>
	/// 全テキストフェードアウト開始.
	/// </summary>
	private void allTextFadeOut() {
		curLineRoutine_ = allTextFadeOutRoutine();
		sequencer_.FrameTaskMng_.addRoutineTask(curLineRoutine_);
	}
	
	/// <summary>
	/// テキストオブジェクト取得.
	/// </summary>
	private InsertEventSpecialTextLine getTextObj(int index) {
		InsertEventSpecialTextLine ret = null;
		if(textObjList_.Count > index) {
			ret = textObjList_[index];
		} else {
			GameObject tmp = Instantiate(textPrefab_) as GameObject;
			// Parenting to this object makes the localPosition set in setupObject relative to it.
			tmp.transform.parent = transform;
			
			ret = tmp.GetComponent<InsertEventSpecialTextLine>();
			// The TextColor setter only takes effect while the line's text object is active.
			ret.TextColor = Color.white;
			textObjList_.Add(ret);
		}
		return ret;
	}
	
	/// <summary>
	/// 貯めたテキストを無効化.
	/// </summary>
	private void inactive() {
		int count = textObjList_.Count;
		for(int i = 0 ; i < count ; i++) {
			textObjList_[i].gameObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// 文字列解析.
	/// </summary>
	private void analyzeString(string str, float defaultWaitTime) {
		
		// 行ごとに分割.
		string[] splitStr = str.Split('\n');
		int count = splitStr.Length;
		for(int i = 0 ; i < count ; i++) {
			LineData data = analyzeLine(splitStr[i], defaultWaitTime);
			lineDataList_.Add(data);
		}
	}
	
	/// <summary>.
	/// 1行を解析.
	/// </summary>
	private LineData analyzeLine(string str, float defaultWaitTime) {
		LineData ret = new LineData();
		
		// An empty line keeps WaitTime 0 and IsTap false from the constructor.
		if(0 < str.Length) {
			float waitTime = defaultWaitTime;
			// If this yields "2.5" for "Hi<wait:2.5>", the line gets WaitTime 2.5 and text "Hi"; a
			// value that does not parse keeps defaultWaitTime, but the command text is still
			// removed.
			string waitTimeStr = StringUtil.getCommandValue(str, timeWaitCommand_, ">");
			if(0 < waitTimeStr.Length) {
				float tmp = 0.0f;
				if(float.TryParse(waitTimeStr, out tmp)) {
					waitTime = tmp;
				}
				
				// Replace removes every occurrence of the exact command string rebuilt from the
				// value found.
				str = str.Replace(timeWaitCommand_ + waitTimeStr + ">", string.Empty);
			}	
			ret.WaitTime = waitTime;
			
			// 入力待ち.
			if(str.Contains(inputWaitCommand_)) {
				ret.IsTap = true;
				str = str.Replace(inputWaitCommand_, string.Empty);
			}
		}
	
		ret.Text = str;
		
		return ret;
	}
}

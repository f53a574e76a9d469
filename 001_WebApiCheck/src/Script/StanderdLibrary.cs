/*
 * Wires Unity-side services into the script interpreter and supplies the runtime containers it
 * uses. setup installs print and file-loading hooks on Interpreter and binds script-callable
 * functions that wait on loads, frames, seconds or input. StateStack keeps execution states, each
 * an XML program counter with its environment, and never pops its base state. Variables is a
 * string-keyed store that returns null for unknown names.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Xml;
using Opecode;
using Opecode.Analyzer;
using Opecode.Compiler;

namespace Script
{
	
public static class StanderdLibrary {
	public static DebugLogWindow debugLog_g = null;			///< デバッグ用ログウィンドウ
	//! ローディング対象のAssetBundleのグループ名
	public static string loadingFileGroup_g = string.Empty; 

	//! AshuraScript用の必要な標準ライブラリをセットアップする
	public static void setup(Environment env) {
		if(null == debugLog_g) {
			debugLog_g = null;
		}

		//! Debug用set
		Interpreter.debugPrint_g = print;
		Interpreter.debugError_g = print;
		
		//! 読み込みロジック
		Interpreter.loadFile_g = loadFile;	
		Interpreter.loadLocalFile_g = loadLocalFile;				
		
		// Each bind registers a name scripts can call; the IEnumerator-returning ones yield across
		// frames until their condition holds.
		Functions functions = env.Funcstion;
		functions.bind<string>("print", print);
		functions.bind<int,int,int>("rand", rand);
		functions.bind<IEnumerator>("waitLoad", waitLoad);
		functions.bind<IEnumerator,int>("waitFrame", waitFrame);
		functions.bind<IEnumerator,float>("waitSec", waitSec);
		functions.bind<IEnumerator>("waitKey", waitKey);
		functions.bind<IEnumerator,string>("loadResources", loadResources);
	}
	
	//! すべてのロードが完了するまで待つ
	private static IEnumerator waitLoad() {
		// Yields one frame at a time for as long as any load is in progress.
		while(Loader.IsSomethingLoading) {
			yield return 0;
		}
	}
	
	//! 「frame」で指定した数だけフレーム待つ
	private static IEnumerator waitFrame(int frame) {
		// Yields exactly frame times, e.g. 3 gives three yields, while 0 or a negative count
		// returns at once.
		int count = 0;
		while(count++ < frame) {
			yield return null;
		}
	}
	
	//! 指定秒数待つ
	private static IEnumerator waitSec(float sec) {
		// Real time is used, so changing the time scale does not stretch the wait.
		float started = Time.realtimeSinceStartup;
		
		while(Time.realtimeSinceStartup < started + sec) {
			yield return null;
		}
	}
	
	//! キーの入力があるまで待つ
	private static IEnumerator waitKey() {
		bool isInput = false;
		// The do-while always yields at least once. Input is read before each yield, so a release
		// in the first frame ends the wait after one frame.
		do {
			isInput = Input.GetKeyUp(KeyCode.Space);
			isInput |= Input.GetKeyUp(KeyCode.Return);
			isInput |= Input.GetMouseButtonUp(0);
			yield return null;
		} while(false == isInput);
	}
	
	//! ローディング対象のAssetBundleをLoadingFile
	private static IEnumerator loadResources(string name) {
		yield return SceneResources.load(name, typeof(System.Object));
	}

	//! フルパスネームに変換する
	public static string getFullPathName(string filename) {	
		// A null or empty name pauses the editor through Debug.Break and returns an empty string.
		if(filename == null || filename == string.Empty) {
			Debug.Break();
			return string.Empty;
		}
		return AssetPathConverter.convertUnity3dUrl(filename);
	}
	
	public static string getScriptFullPathName(string filename) {	
		if(filename == null || filename == string.Empty) {
			Debug.Break();
			return string.Empty;
		}
		string[] names = filename.Split('_');
		// Names starting with stq or scr keep their first two underscore parts, e.g. scr_town_01
		// becomes scr_town; other names keep only the first part, e.g. abc_def becomes abc.
		if(filename.StartsWith("stq")||filename.StartsWith("scr")) {
			string name = names[0]+"_"+names[1];
			return AssetPathConverter.convertUnity3dUrl(name);
		}
		return AssetPathConverter.convertUnity3dUrl(names[0]);
	}
	
	//! ファイルをロードする
	private static IEnumerator loadFile(string filename, string resourceName) {
		UnityEngine.Object res = null;
		
		// The callback stores the loaded object, and the loop below polls it every frame until it
		// is non-null.
		ServiceLocator<AsyncAssetLoader>.Instance.loadObject(getScriptFullPathName(filename), resourceName, loadingFileGroup_g, delegate(UnityEngine.Object result){ res = result; });
		
		while(null == res) {
			yield return null;
		}
	
		// The object is yielded last, which is how the loaded result reaches the interpreter.
		yield return res;
	}
	//! ローカルファイルをロード
	private static string loadDevFile(string name) {
		// The development scripts folder sits three levels above the Assets folder.
		string filePath = "file://"+Application.dataPath+"/../../../scripts/"+name;
		string result = SimpleLoader.loadText (filePath);
		return result;
	}
	//! ローカルファイルをロード
	private static IEnumerator loadLocalFile(string fileName) {
		string rootDir = Application.streamingAssetsPath;
		
		string[] names = fileName.Split('_') ;
		
		if(names.Length == 0)
		{
			Debug.LogError("error: invalid filename:" + fileName);
			Debug.Break();
			yield break;
		}
		string categoryDir = fileName.Substring(0,3);
		string targetDir = names[0].Substring(3);
		string name = categoryDir + "/" + targetDir + "/" + fileName+ ".txt";
		string filePath = rootDir + "/" + name;

		string result = string.Empty;
		if(filePath.Contains("://") == true) {
			WWW www = new WWW(filePath);        
			while(www.progress < 1)
			{
				yield return null; 
			}
			result = www.text;
			www.Dispose();
		}
		else
		{
			Configs configs = ServiceLocator<Configs>.Instance;
			// With the LOCAL load target the text comes from the development folder; otherwise it
			// is read through WWW from a scripts folder under dataPath.
			if(configs.TableLoadTarget == ConstDefinition.LoadTarget.LOCAL)
			{
				result = loadDevFile(name);
			}
			else
			{
				//! モバイル・スタンドアロンでスクリプトをローカルに置かれている用に見せる
				filePath = "file://"+Application.dataPath+"/scripts/"+name;
				WWW www = new WWW(filePath);        
				while(www.progress < 1)
				{
					yield return null; 
				}
				// A failed read logs the error, pauses the editor and ends without yielding any
				// text.
				if(!string.IsNullOrEmpty(www.error))
				{
					Debug.LogError("error: load failed:" + filePath + " " + www.error);
					Debug.Break();
					yield break;
				}
				result = www.text;
			}
		}

		// The text is yielded last so the interpreter receives it as the result.
		yield return result;
	}
	
	//! 標準出力
	private static void print(string str) {
		if(null != debugLog_g) {
			debugLog_g.print(str);
			return;
		}
		Debug.Log(str);
	}

	//! 乱数を出力
	private static int rand(int min, int max) {
		// Unity's integer Range excludes max, so rand(1, 6) gives 1 to 5.
		return UnityEngine.Random.Range(min, max);
	}
}

 public class StateStack
 {
 	//! コンストラクタ
    public StateStack(State top)
    {
        this.top_ = top;
        // clear leaves just the base state, so the stack is never empty after construction.
        this.clear();
    }
    //! すべてのスタックをクリアする
    public void clear()
    {
        stack_.Clear();
        stack_.Push(this.top_);
    }
    
    //-----------------------------------------------------
    //! 先頭
    //-----------------------------------------------------
    //! 取得
    public State peek()
    {
        if (stack_.Count == 0)
        {
            return null;
        }
        return stack_.Peek();
    }

    //-----------------------------------------------------
    //! プッシュ
    //-----------------------------------------------------
    public State push(System.Xml.XmlNode top, Environment env)
    {
        // The new state's depth is the count before the push, so the first push above the base
        // gets depth 1.
        int depth = stack_.Count;
        State old = this.peek();
        State state = new State(top, env, depth);
        stack_.Push(state);
        return state;
    }

    //-----------------------------------------------------
    //! ポップ
    //-----------------------------------------------------
    public State pop()
    {
        State top = peek();
        // クビ
        if (top == null)
        {
            return top;
        }

        // TOPは削除しない
        if (top.Depth == 0)
        {
            return top;
        }

        // 次の先頭を返す
        stack_.Pop();
        // Returns the new top, not the state that was removed.
        return this.peek();
    }
    
    //! ステートクラス
    public class State
    {
        //! コンストラクタ
        public State(System.Xml.XmlNode node, Environment env, int depth)
        {
            Pc = node;
            Env = env;
            Depth = depth;
            CompareFlag = false;
            YieldInstruction = null;

            // thisをすぐに使用できるように環境変数に登録しておく
            Env.Variable["this"] = this;
        }

        //! プログラムカウンタ
        public System.Xml.XmlNode Pc { get; private set; }

        //! スコープ
        public Environment Env { get; private set; }

        //! スタックの深さ(TOPが0)
        public int Depth { get; private set; }

        //! 比較結果フラグ
        public bool CompareFlag { get; set; }

        //! 制御フラグ
        public System.Collections.IEnumerator YieldInstruction { get; set; }

        //! ネクストノードをセットする
        public System.Xml.XmlNode next()
        {
            // Moves to the next sibling; once the last node is passed, Pc becomes null and stays
            // null.
            this.Pc = (this.Pc != null) ? this.Pc.NextSibling : null;
            return this.Pc;
        }

        //! 飛び先ノードをセットする
        public System.Xml.XmlNode jump(System.Object node)
        {
            // Any argument that is not an XmlNode sets Pc to null.
            this.Pc = node as System.Xml.XmlNode;
            return this.Pc;
        }
    }

    //! ステートスタック
    private Stack<State> stack_ = new Stack<State>();

    //! スタックトップなステート
    private State top_ = null;
 }

 public class Variables
 {
 	//! コンストラクタ
    public Variables()
    { }

    //! 取得アクセサ
    public object this[string key]
    {
        get
        {
            // Missing keys read as null, so isExist is needed to tell an absent name from one
            // holding null.
            if (!this.collection_.ContainsKey(key))
            {
                return null;
            }
            return this.collection_[key];
        }
        set
        {
            // Assignment declares the key when it is missing and overwrites it otherwise.
            if (!this.collection_.ContainsKey(key))
            {
                this.collection_.Add(key, value);
                return;
            }
            this.collection_[key] = value;
        }
    }

    //! 宣言済みかどうか
    public bool isExist(string key)
    {
        return this.collection_.ContainsKey(key);
    }
 	//! 削除
    public void remove(string key)
    {
        // Removing an unknown key does nothing.
        if (this.isExist(key) == false)
        {
            return;
        }
        collection_.Remove(key); 
    }
    //! 全消去
    public void clear()
    {
        collection_.Clear();
    }
    //! コレクション
    private Dictionary<string, object> collection_ = new Dictionary<string, object>();
}	
}

/*
 * Plays background music, sound effects and voices. Awake builds child AudioSources (two for
 * music, three for effects, one for voice) and a listener, and Update recomputes each source's
 * volume every frame as the user volume times a fade ratio, and for music also times a per-track
 * base volume. A music request first passes the gate checks, then records the track id and base
 * volume, and then starts a coroutine. That coroutine fades out the current music through stopBgm,
 * loads and plays the new clip, and keeps it going until isBgmPlaying_ is cleared. Stops run
 * through bgmStopWWW_ and the bgmStop coroutine, and the isBgmStop_ flag tells running loads and
 * fades to give up. Sound effects need setup() first: it builds a table of variant groups per key,
 * and a key is then resolved to a random variant, throttled per key, loaded through a 512-slot
 * clip cache and played as a pitched one-shot or a looping holder object.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;


/// <summary> サウンドプレイヤー </summary>
public class SoundPlayer : MonoBehaviour
{
	/// <summary>
	/// These counts set the array sizes below. Update, the Enable properties and the rotation
	/// helpers walk the whole arrays, while sePlayWithStream uses seSource_[2] and the music paths
	/// use slots 0 and 1 directly, so the counts must stay at least that large.
	/// </summary>
	private const int seSourceCount_g = 3;
	private const int voiceSourceCount_g = 1;
	private const int bgmSourceCount_g = 2;
	/// <summary>
	/// Awake uses these defaults only when PlayerPrefs holds no saved value for the key. The music
	/// default also seeds bgmVolume_ before Awake runs.
	/// </summary>
	private const float defaultBGMVolume_g = 1f;
	private const float defaultSEVolume_g  = 0.8f;
	private const float defaultVOICEVolume_g = 0.8f;	// SEより5db下げた値

	//-------------------------------------------------
	/// <summary> AudioSource </summary>
	//-------------------------------------------------
	private AudioSource[] bgmSource_ = new AudioSource[bgmSourceCount_g];
	private AudioSource[] seSource_ = new AudioSource[seSourceCount_g];
	private AudioSource[] voiceSource_ = new AudioSource[voiceSourceCount_g];
	private AudioListener listener_;

	//-------------------------------------------------
	/// <summary> フェード用</summary>
	//-------------------------------------------------
	private AudioSource newAudioSource_ = null;
	/// <summary>
	/// Fade multipliers, normally between 0 and 1, that Update folds into every source's volume
	/// each frame. The iTween handlers and the music coroutines write these instead of setting
	/// final volumes.
	/// </summary>
	private float voiceFadeRatio_ = 1f;
	private float seFadeRatio_ = 1f;
	private float bgmFadeRatio_ = 1f;

	//-------------------------------------------------
	/// <summary> ボリューム </summary>
	//-------------------------------------------------
	/// <summary> se ボリューム </summary>
	private float seVolume_ = 1f;
	/// <summary> bgm ボリューム </summary>
	private float bgmVolume_ = defaultBGMVolume_g;
	/// <summary>Voice </summary>
	private float voiceVolume_ = 1f;

	//-------------------------------------------------
	/// <summary> ボリュームping </summary>
	//-------------------------------------------------
	/// <summary> フェード終了時のBGMのベースボリューム </summary>
	private float bgmBaseVolume_ = 1f;

	/// <summary> 読みこみ優先 </summary>
	private string soundGroupName_g = "soundPlayer";

	/// <summary> 再生中のBGMID </summary>
	private string bgmId_ = string.Empty;

//	ポイントループ処理を読み込む為にSource変更
	int unityBuffersize = 1024;
	
	// SEのバッファの定義
	public AudioClip[] seRingBuffer = new AudioClip[512];
	//-------------------------------------------------
	/// <summary> bgm用の状態制御変数。バックグラウンドでロードしているだけか、再生しているか </summary>
	//-------------------------------------------------
	private int seCountIndex_ = 0;
	/// <summary>
	/// Next slot that getVoiceAudioSource hands out. It wraps modulo the array length.
	/// </summary>
	private int voiceCountIndex_ = 0;
	/// <summary>
	/// While true, Update and each start coroutine's keep-alive loop restart a looping music source
	/// that has stopped. Clearing it is what lets those loops end.
	/// </summary>
	private bool isBgmPlaying_ = false;
	/// <summary>
	/// Set by bgmStopWWW_ and polled by the load and fade loops so they can abandon their work.
	/// Only forceBgmStop and the play entry points clear it, so while it stays true bgmStopWWW_
	/// ignores further stop calls.
	/// </summary>
	private bool isBgmStop_ = false;
	/// <summary>
	/// True from the moment a play request is accepted until the start coroutine assigns the clip
	/// to a source.
	/// </summary>
	private bool isBgmReady_ = false;
	/// <summary>
	/// Length in seconds of the clip most recently started. The stop paths do not reset it.
	/// </summary>
	private float bgmLengthTime_ = 0f;
	private AssetBundle bgmBundle_ = null;
	/// <summary>
	/// Stays null until setup() runs. While it is null, the key-based effect and voice lookups
	/// return null.
	/// </summary>
	private SeTable seTable_ = null;
	/// <summary>
	/// Parent of every looping effect holder. loopSeStop destroys all of its children.
	/// </summary>
	private GameObject loopSeNode_ = null;
	/// <summary>
	/// Minimum gap between plays of one key: 0.1 s for sePlay and 0.05 s for sePlaySolo, each
	/// tracked in its own dictionary below.
	/// </summary>
	private const float seLockSec_g = 0.1f;
	private const float seSoloLockSec_g = 0.05f;
	/// <summary>
	/// Maps a key to the Time.time at which it may play again. Entries are overwritten on each
	/// accepted play and never removed.
	/// </summary>
	private Dictionary<string, float> seSoLoLockEndSecs_ = new Dictionary<string, float>();
	private Dictionary<string, float> seLockEndSecs_ = new Dictionary<string, float>();

	/// <summary>
	/// PlayerPrefs keys, shared by the loading in Awake and by saveVolume.
	/// </summary>
	public static readonly string SeVolumeKey_g = "SEVolume";
	public static readonly string BGMVolumeKey_g = "BGMVolume";
	public static readonly string VoiceVolumeKey_g = "VoiceVolume";
	/// <summary>
	/// Placeholder name passed through AssetPathConverter. getUrl and getBgmPath then replace it
	/// with the real file name.
	/// </summary>
	private const string bgmNameBase_g = "bgmTemplate";
	/// <summary>
	/// Shared generator, seeded once in the static constructor. It picks effect variants and pitch
	/// offsets.
	/// </summary>
	private static Xorshift random_g = null;

	private void Awake()
	{
		// The listener sits on this object, so sources parented here at the local origin are heard
		// at the listener's position.
		listener_ = this.gameObject.AddComponent<AudioListener>();
		listener_.enabled = true;

		for (int i = 0; i < bgmSource_.Length; ++i)
		{
			// Music sources get priority 0, and voice and effect sources get 256. In Unity 0 is
			// the most important and 256 the least, so when voices run short, effects and voices
			// are culled before music.
			bgmSource_[i] = addAudioSource("bgm", 0);
			bgmSource_[i].playOnAwake = false;
		}
		for (int i = 0; i < voiceSource_.Length; ++i)
		{
			voiceSource_[i] = addAudioSource("voice", 256);
		}
		for (int i = 0; i < seSource_.Length; ++i)
		{
			seSource_[i] = addAudioSource("se", 256);
		}
		// Looked up by name so that a root made earlier, and kept across scenes by
		// DontDestroyOnLoad, is reused instead of duplicated.
		loopSeNode_ = GameObject.Find("LoopSERoot");
		if (loopSeNode_ == null)
		{
			loopSeNode_ = new GameObject("LoopSERoot");
			loopSeNode_.isStatic = true;
			DontDestroyOnLoad(loopSeNode_);
		}

		// Slot 0 starts non-looping and slot 1 looping. The point-loop path uses slot 0 for the
		// intro that plays once and slot 1 for the repeating body, and the play paths set these
		// flags again before playing.
		bgmSource_[0].loop = false;
		bgmSource_[1].loop = true;

		isBgmPlaying_ = false;
		isBgmStop_ = false;

		// Going through the properties unmutes every source. CanOperateBgm starts true, so gated
		// music calls are accepted from the start.
		SeEnable = true;
		BgmEnable = true;
		VoiceEnable = true;
		CanOperateBgm = true;
		// The SeVolume setter does not clamp, so a stored effect volume is used as is. The music
		// and voice setters clamp to 0–1.
		SeVolume = 	PlayerPrefs.GetFloat(SeVolumeKey_g, defaultSEVolume_g);
		BGMVolume = PlayerPrefs.GetFloat(BGMVolumeKey_g, defaultBGMVolume_g);
		VoiceVolume =	PlayerPrefs.GetFloat(VoiceVolumeKey_g, defaultVOICEVolume_g);
		bgmId_ = string.Empty;
		this.gameObject.isStatic = true;
	}

	/// <summary>
	/// Rebuilds the effect table from Sound_effectTableAccessor. It must run before sePlay,
	/// sePlaySolo or the table path of voicePlay can return a source.
	/// </summary>
	public void setup(){
		this.seTable_ = null;
		this.seTable_ = new SeTable();
	}

	/// <summary>
	/// Key-based effect and voice lookups return null after this until setup() runs again. Clips
	/// already cached in seRingBuffer stay until clearSeClipBuffers.
	/// </summary>
	public void clearSeTable(){
		this.seTable_ = null;
	}

	private static string getBasePath()
	{
		// The result is UrlBase + DownloadAssetsBase + Platform + "/" + Language + "/". getUrl and
		// bgmPlayWWW append the file path to it.
		Configs conf = ServiceLocator<Configs>.Instance;

		string basePath = conf.UrlBase + conf.DownloadAssetsBase +
			Configs.Platform + "/" + conf.Language + "/";
		return basePath;
	}

	//-------------------------------------------------
	/// <summary> 音声ソース追加 </summary>
	//-------------------------------------------------
	private AudioSource addAudioSource(string category, int priority)
	{
		// Each source gets its own child GameObject, named after its category and placed at the
		// local origin, so it moves with this object.
		AudioSource source = new GameObject(category).AddComponent<AudioSource>();
		source.priority = priority;
		source.velocityUpdateMode = AudioVelocityUpdateMode.Fixed;
		source.gameObject.transform.parent = this.gameObject.transform;
		source.gameObject.transform.localPosition = Vector3.zero;
		return source;
	}
	//-------------------------------------------------
	/// <summary> voiceが利用するAudioSourceを切り替え </summary>
	//-------------------------------------------------
	private AudioSource getVoiceAudioSource()
	{
		// Hands out the current slot and then advances the index, stopping the slot first if it
		// still plays. With a single voice source the index stays 0, so each new voice cuts off
		// the one before it.
		AudioSource tgt = voiceSource_[voiceCountIndex_];
		if (tgt.isPlaying)
		{
			tgt.Stop();
		}
		voiceCountIndex_ = (voiceCountIndex_ + 1) % voiceSource_.Length;
		return tgt;
	}
	//-------------------------------------------------
	/// <summary> seが利用するAudioSourceを切り替え </summary>
	//-------------------------------------------------
	private AudioSource getSeAudioSourc()
	{
		// Same rotation over the three effect sources: calls receive slots 0, 1, 2, 0, and so on.
		// A returned slot that is still sounding is stopped first.
		AudioSource tgt = seSource_[seCountIndex_];
		if (tgt.isPlaying)
		{
			tgt.Stop();
		}
		seCountIndex_ = (seCountIndex_ + 1) % seSource_.Length;
		return tgt;
	}
	//-------------------------------------------------
	/// <summary> 毎フレーム更新 </summary>
	//-------------------------------------------------
	private void Update()
	{
		// BGMの再生待ち
		if (isBgmPlaying_)
		{
			// Source 1 is restarted every frame while BGM is flagged as playing and source 1 is set
			// to loop. Stopping BGM therefore requires clearing isBgmPlaying_.
			if (BgmEnable == true && bgmSource_[1].loop && !bgmSource_[1].isPlaying)
			{	// BGMが設定で鳴らないようにしてるときはスキップ
				bgmSource_[1].Play();
			}
		}
		// Volumes are recomputed from settings and fade ratios on every frame, so a volume a
		// coroutine writes straight to one of these sources lasts only until the next Update.
		// Example: effect volume 0.8 with fade ratio 0.5 gives 0.4.
		foreach (AudioSource source in seSource_)
		{
			source.volume = seVolume_ * seFadeRatio_;
		}
		// Both music slots use bgmVolume_ × bgmBaseVolume_ × bgmFadeRatio_, for example 1 × 0.7 ×
		// 0.5 = 0.35. A crossfade source not yet moved into slot 1 is not set here; its coroutine
		// drives its volume.
		bgmSource_[1].volume = bgmVolume_ * bgmBaseVolume_ * bgmFadeRatio_;
		bgmSource_[0].volume = bgmVolume_ * bgmBaseVolume_ * bgmFadeRatio_;
		foreach (AudioSource source in voiceSource_)
		{
			source.volume = voiceVolume_ * voiceFadeRatio_;
		}
	}

	//-------------------------------------------------
	/// <summary> BGMの再生有効/無効 </summary>
	//-------------------------------------------------
	public bool BgmEnable
	{
		get 
		{
			// Reads the state from slot 1 alone. The setter mutes slot 1 and any crossfade source
			// in progress, and a crossfade source copies slot 1's mute when it is created.
			return !bgmSource_[1].mute; 
		}
		set
		{
			bgmSource_[1].mute = !value;
			if (newAudioSource_ != null)
			{
				newAudioSource_.mute = !value;
			}
		}
	}
	//-------------------------------------------------
	/// <summary>SEの再生有効/無効 </summary>
	//-------------------------------------------------
	public bool SeEnable
	{
		// Reads the state from the first effect source, and the setter writes all three. Looping
		// holders under loopSeNode_ are not in this array, so they are not muted.
		get{ return !seSource_[0].mute;}
		set
		{
			foreach (AudioSource source in seSource_)
			{
				source.mute = !value;
			}
		}
	}
	//-------------------------------------------------
	/// <summary>Voiceの再生有効/無効 </summary>
	//-------------------------------------------------
	public bool VoiceEnable
	{
		get{ return !voiceSource_[0].mute;}
		set
		{
			foreach (AudioSource source in voiceSource_)
			{
				source.mute = !value;
			}
		}
	}

	//-------------------------------------------------
	/// <summary> se ボリュームアクセサ </summary>
	//-------------------------------------------------
	public float SeVolume
	{
		set
		{
			seVolume_ = value;
		}
		get
		{
			return seVolume_;
		}
	}
	//-------------------------------------------------
	/// <summary> bgm ボリュームアクセサ </summary>
	//-------------------------------------------------
	public float BGMVolume
	{
		set
		{
			// Clamped to the range 0 to 1, so 1.3 is stored as 1 and −0.2 as 0.
			bgmVolume_ = Mathf.Clamp(value, 0,1);
		}
		get
		{
			return bgmVolume_;
		}
	}
	//-------------------------------------------------
	/// <summary>Voice ボリュームアクセサ </summary>
	//-------------------------------------------------
	public float VoiceVolume
	{
		set
		{
			voiceVolume_ = Mathf.Clamp(value,0,1);
		}
		get
		{
			return voiceVolume_;
		}	
	}
	//-------------------------------------------------
	/// <summary>フェードレシオ </summary>
	//-------------------------------------------------
	public float BgmFadeRatio
	{
		// The fade ratio setters do not clamp. Update multiplies in whatever value is stored.
		set
		{
			bgmFadeRatio_ = value;
		}
		get
		{
			return bgmFadeRatio_;
		}
	}
	//-------------------------------------------------
	///<summary>seフェードレシオ</summary>
	//-------------------------------------------------
	public float SeFadeRatio
	{
		set
		{
			seFadeRatio_ = value;
		}
		get
		{
			return seFadeRatio_;
		}
	}
	//-------------------------------------------------
	///<summary>voiceフェードレシオ</summary>
	//-------------------------------------------------
	public float VoiceFadeRatio
	{
		set
		{
			voiceFadeRatio_ = value;
		}
		get
		{
			return voiceFadeRatio_;
		}
	}
	//-------------------------------------------------
	///<summary>bgm再生時間（秒）</summary>
	//-------------------------------------------------
	public float BgmCurrentTime
	{
		get
		{
			// Reports the position of slot 1 only. Tracks started on slot 0 (bgmStart, or the
			// point-loop intro) are not reflected here.
			return bgmSource_[1].time;
		}
	}
	//-------------------------------------------------
	///<summary>bgm全体時間（秒）</summary>
	//-------------------------------------------------
	public float BgmLengthTime
	{
		get
		{
			// Written when a start coroutine assigns a clip. It keeps its last value after a stop.
			return bgmLengthTime_;
		}
	}
	//-------------------------------------------------
	/// <summary> 読み込み完了して、fade中かどうか </summary>
	//-------------------------------------------------
	public bool IsBgmReady
	{
		get
		{
			return isBgmReady_;
		}
	}
	//-------------------------------------------------
	/// <summary> 再生中のmusicId </summary>
	//-------------------------------------------------
	public string BgmId
	{
		get
		{
			// Recorded by each accepted play request. The stop paths and the end of a non-looping
			// track reset it to empty, and isSkipBgmWithMusicId compares requests against it.
			return bgmId_;
		}	
	}

	//-------------------------------------------------
	/// <summary> 再生中か </summary>
	//-------------------------------------------------
	public bool IsBGMPlaying
	{
		get
		{
			// Reports whether slot 1 is playing, so a track on slot 0 alone reads as not playing.
			if (null == bgmSource_[1])
			{
				return false;
			}
			return bgmSource_[1].isPlaying;
		}
	}
	
	//-------------------------------------------------
	/// <summary> BGMの操作を受け付けるかどうか (プロパティ)</summary>
	//-------------------------------------------------
	public bool CanOperateBgm
	{
		// Checked by bgmPlay, bgmPlayWithPointLoop and bgmStopWWW. The force… variants ignore it.
		get; set;
	}
	
	//-------------------------------------------------
	/// <summary> BGM操作を全てスキップするかどうか </summary>
	//-------------------------------------------------
	public bool IsSkipBgm
	{
		get
		{
			// True when music is muted through BgmEnable or when the Configs music setting is Off.
			return BgmEnable == false || 
				ServiceLocator<Configs>.Instance.BgmSetting == Configs.SwitchType.Off;
		}
	}
	//-------------------------------------------------
	/// <summary> bgm既に再生中の物を排除するか</summary>
	///<param name="musicId">cid</param>
	//-------------------------------------------------
	public bool isSkipBgmWithMusicId(string musicId)
	{
		// A request for the id already recorded returns true, so repeating the current track does
		// not restart it. An empty id also matches while nothing is recorded, because bgmId_ is
		// then empty too.
		if (this.IsSkipBgm || this.bgmId_ == musicId)
		{
			return true;
		}
		return false;	
	}

	//-------------------------------------------------
	/// <summary> BGMの強制停止(内部用) </summary>
	//-------------------------------------------------
	private void forceBgmStop()
	{
		// Resets music at once, without coroutines: the named coroutines are stopped, both slots
		// are silenced, stopped and cleared, and the flags and id are reset. It also destroys the
		// crossfade source and unloads the bundle with Unload(false), which keeps assets already
		// loaded. Because isBgmStop_ ends up false, later stop requests are accepted again.
		StopCoroutine("bgmStop");
		StopCoroutine("bgmPreLoadStart");
		StopCoroutine("bgmPlayStream1");
		StopCoroutine("bgmStart");
		StopCoroutine("bgmCrossFade2");
		StopCoroutine("bgmCrossFade");

		bgmFadeRatio_ = 0f;
		this.isBgmStop_ = false;
		this.bgmSource_[1].volume = 0f;
		this.bgmSource_[1].Stop();
		this.bgmSource_[0].volume = 0f;
		this.bgmSource_[0].Stop();
		this.bgmSource_[0].clip = null;
		this.bgmSource_[1].clip = null;
		this.isBgmPlaying_ = false;
		this.bgmId_ = string.Empty;

		if (null != this.newAudioSource_)
		{
			UnityEngine.Object.DestroyObject(this.newAudioSource_.gameObject);
			this.newAudioSource_ = null;
		}
		if (null != this.bgmBundle_)
		{
			this.bgmBundle_.Unload(false);
			this.bgmBundle_ = null;
		}
	}
	
	//-------------------------------------------------
	/// <summary> BGMの強制停止(内部用) </summary>
	//-------------------------------------------------
	IEnumerator bgmStop(float sec)
	{
		// The crossfade source is discarded first, so only the two fixed slots remain to fade.
		if (null != this.newAudioSource_)
		{
			UnityEngine.Object.DestroyObject(this.newAudioSource_.gameObject);
			this.newAudioSource_ = null;
		}
		if (0 < sec)
		{
			// The fade ratio is 1 − elapsed/sec in real time. With sec 2 it is 0.5 after 1 s, and
			// the loop exits once it turns negative, just past 2 s. If a play request clears
			// isBgmStop_ meanwhile, the fade stops at once and leaves the sources to that request.
			float startTime = Time.realtimeSinceStartup;
			float percentOut = 1 / sec;
			float fadeRa;
			do
			{
				if (this.isBgmStop_ == false)
				{
					yield break;
				}
				yield return new WaitForEndOfFrame();
				fadeRa = 1 - (percentOut * (Time.realtimeSinceStartup - startTime));
				this.bgmFadeRatio_ = fadeRa;
			} while (fadeRa >= 0);	// フェードの終端に達したら、抜ける
		}
		// Silences both slots for one frame and stops them on the next. Only then are clips,
		// flags, id and bundle cleared, so the stop happens after the volume has dropped.
		this.bgmFadeRatio_ = 0f;
		yield return null;
		this.bgmSource_[0].volume = 0f;
		this.bgmSource_[1].volume = 0f;
		yield return null;
		this.bgmSource_[0].Stop();
		this.bgmSource_[1].Stop();
		this.bgmSource_[0].clip = null;
		this.bgmSource_[1].clip = null;
		this.isBgmPlaying_ = false;
		this.bgmId_ = string.Empty;

		if (null != this.bgmBundle_)
		{
			this.bgmBundle_.Unload(false);
			this.bgmBundle_ = null;
		}
		yield break;
	}

	//-------------------------------------------------
	/// <summary> BGMを停止したい時はこれを呼ぶ </summary>
	//-------------------------------------------------
	public YieldInstruction bgmStopWWW(float sec)
	{
		// Returns null when rejected, so a caller yielding on the result carries on at once.
		if (this.CanOperateBgm == false)
		{
			return null;
		}
		return this.bgmStopWWW_(sec);
	}

	//-------------------------------------------------
	/// <summary> BGMを強制停止したい時はこれを呼ぶ </summary>
	//-------------------------------------------------
	public YieldInstruction forceBgmStopWWW(float sec)
	{
		return this.bgmStopWWW_(sec);
	}

	//-------------------------------------------------
	/// <summary> 曲をフェードしながら停止する </summary>
	//-------------------------------------------------
	private YieldInstruction bgmStopWWW_(float sec)
	{
		// A stop already under way wins: this returns null and the running bgmStop carries on.
		if (isBgmStop_)
		{
			return null;
		}
		if (sec < 0)
		{
			// A negative duration is taken as its magnitude, so −0.5 fades over 0.5 s. A zero
			// duration skips the fade loop in bgmStop.
			sec = Mathf.Abs(sec);
		}
		// The flag must be set before bgmStop starts, because bgmStop's fade loop quits as soon as
		// it sees the flag false.
		isBgmStop_ = true;
		StopCoroutine("bgmStop");
		StopCoroutine("bgmPreLoadStart");
		StopCoroutine("bgmPlayStream1");
		StopCoroutine("bgmStart");
		StopCoroutine("bgmCrossFade2");
		StopCoroutine("bgmCrossFade");
		return StartCoroutine(bgmStop(sec));
	}
	//-------------------------------------------------
	/// <summary>
	/// BGM再生(リソースフォルダ)
	/// </summary>
	//-------------------------------------------------
	public YieldInstruction bgmPlayResource(string fileName, float sec)
	{
		// Plays a clip from Resources on slot 0 through the three-argument bgmStart, which ramps
		// in over one second. There are no gate checks here and no bgmId_ is recorded.
		AudioClip rowAudio = (AudioClip)Resources.Load(fileName);
		if (null == rowAudio) 
		{ 
			return null; 
		}
		return StartCoroutine(bgmStart(rowAudio, sec, () => {
		}));
	}
	//-------------------------------------------------
	/// <summary>
	/// 即座にBGM再生(PlayerPrefs、デフォルト値で再生)
	/// </summary>
	//-------------------------------------------------
	public void bgmPlayStream(string musicId, float sec)
	{
		// Does nothing when the config turns music off. Otherwise it takes the volume from the
		// music table and forwards to the five-argument overload with looping on and an empty
		// callback.
		Configs conf = ServiceLocator<Configs>.Instance;
		if (conf.BgmSetting == Configs.SwitchType.Off)
		{
			return;
		}
		float volume = Singleton<MusicTableAccessor>.Instance.getVolume(musicId);
		this.bgmPlayStream(musicId, sec, volume, true, () => {
		});
	}

	//-------------------------------------------------
	/// <summary>
	/// 即座にBGM再生
	/// </summary>
	//-------------------------------------------------
	public YieldInstruction bgmPlayStream1(string musicId, float sec, float volume, bool isLoop, Callback callback)
	{
		// The music id is used as the file name as is, with no table lookup. getUrl adds ".ogg"
		// and the download base path.
		string fileName = musicId;
		if (string.Empty == fileName)
		{
			return null;
		}
		string url = getUrl(fileName);

		// GetAudioClip(false, true, OGGVORBIS) asks for a non-3D streaming clip. bgmStart waits
		// until the clip's load state is Loaded before playing it.
		WWW download = new WWW(url);
		if (null == download) return null;

		AudioClip audioClip = download.GetAudioClip(false, true, AudioType.OGGVORBIS);
		if (null == audioClip)
		{
			return null;
		}

		isBgmReady_ = true;

//		音楽の頭出し設定
		bgmSource_[1].loop = isLoop;
		bgmSource_[1].time = 0;

		// A negative volume means base volume 1 here, whereas the table-based paths read the music
		// table instead.
		if (volume < 0) {
			bgmBaseVolume_ = 1;
		} else {
			bgmBaseVolume_ = volume;
		}

		return StartCoroutine(bgmStart(audioClip, sec, callback));
	}

	//-------------------------------------------------
	/// <summary> 曲のURLを取得 </summary>
	//-------------------------------------------------
	private string getUrl(string fileName)
	{
		// Replaces the placeholder in the converted template path with "<fileName>.ogg" and
		// prefixes getBasePath(). For example, a converted "bgm/bgmTemplate" and file "title" give
		// base + "bgm/title.ogg".
		string baseName = AssetPathConverter.convertUrl(
				SoundPlayer.bgmNameBase_g);
		string url = SoundPlayer.getBasePath() + 
				baseName.Replace(SoundPlayer.bgmNameBase_g, 
				(fileName + ".ogg"));	
		return url;
	}
	//-------------------------------------------------
	/// <summary> 曲のBgmPathを取得 </summary>
	//-------------------------------------------------
	private string getBgmPath(string fileName)
	{
		// Same substitution with ".unity3d" and no base prefix. bgmPlayStream and
		// bgmCrossFadePlayStream pass the result to the asset loader as its URL.
		String baseName = AssetPathConverter.convertUrl(
				SoundPlayer.bgmNameBase_g);
		baseName = baseName.Replace(SoundPlayer.bgmNameBase_g, 
				fileName + ".unity3d");	
		return baseName;
	}

	//-------------------------------------------------
	/// <summary> BGMをプリロード </summary>
	//-------------------------------------------------
	public void bgmPreLoadByMusicId(string musicId, Action<AudioClip> callback)
	{
		// An id with no file name in the music table returns at once, and the callback is never
		// invoked.
		string fileName = Singleton<MusicTableAccessor>.Instance.getFileName(musicId);
		if (string.Empty == fileName)
		{
			return;
		}
		StartCoroutine(bgmPreLoad(fileName, callback));
	}

	//-------------------------------------------------
	/// <summary> 通常のBGM再生 </summary>
	//-------------------------------------------------
	public void bgmPlay(string musicId, float sec = 0.25f, float volume = -1f, bool isLoop = false, int tracks = 1, Callback callback = null)
	{
		// Gated by CanOperateBgm and the skip check. The defaults give a 0.25 s fade-out of the
		// old track, the table volume, no looping and slot 1.
		if (this.CanOperateBgm == false || this.isSkipBgmWithMusicId(musicId))
		{
			return;
		}
		this.bgmPlayByMusicId(musicId, sec, volume, isLoop, tracks, callback);
	}

//	<!-- ポイントループBGM再生（通常のBGM再生)
	public void bgmPlayWithPointLoop(string musicId, float sec = 0.25f, float volume = -1f, bool isLoop = true, Callback callback = null)
	{
		// Same gates as bgmPlay, but the track is started through the intro-and-loop path.
		if ( this.CanOperateBgm == false || this.isSkipBgmWithMusicId(musicId))
		{
			return;
		}
		this.PointloopBgmPlayByMusicId(musicId, sec, volume, isLoop, callback);
	}

	//-------------------------------------------------
	/// <summary> 強制ジングル </summary>
	//-------------------------------------------------
	public void forceJingPlay(string musicId, float sec, float volume, bool isLoop, int tracks, Callback callback = null)
	{
        // Ignores CanOperateBgm but still honours the skip check, so a muted player or a repeated
        // id does nothing.
        if (this.isSkipBgmWithMusicId(musicId))
        {
            return;
        }
        this.bgmPlayByMusicId(musicId, sec, volume, isLoop, tracks, callback);
	}

//		 <!-- ポイントループBGM再生（強制再生)
	public void forceBgmPlayWithPointLoop(string musicId, float sec, float volume, bool isLoop, Callback callback)
	{
		if (this.isSkipBgmWithMusicId(musicId))
		{
			return;
		}
		this.PointloopBgmPlayByMusicId(musicId, sec, volume, isLoop, callback);
	}

	private void PointloopBgmPlayByMusicId(string musicId, float sec, float volume, bool isLoop, Callback callback)
	{
		string fileName = Singleton<MusicTableAccessor>.Instance.getFileName(musicId);
		if (string.Empty == fileName)
		{
			return;
		}
		
		// Shared prologue of the play paths: mark the request ready, choose the base volume
		// (negative means the music table's value), clear the stop flag and record the id before
		// the loading coroutine starts.
		this.isBgmReady_ = true;
		if (volume < 0)
		{
			bgmBaseVolume_ = Singleton<MusicTableAccessor>.Instance.getVolume(musicId);
		}
		else
		{
			bgmBaseVolume_ = volume;
		}
		
		// Clearing isBgmStop_ also makes a running bgmStop fade loop quit at its next check, which
		// hands the sources over to this request.
		this.StopCoroutine("bgmStop");
		this.isBgmStop_ = false;
		this.bgmId_ = musicId;
		this.StartCoroutine(pointloopbgmAssetLoadStart(fileName, sec, isLoop, callback));
	}
	
	/// <summary> アセットバンドルに格納しているAudioClipを再生 </summary>
	/// <param name="volume"> -1以下を指定したら、設定ファイルから取る</param>
	private void bgmPlayByMusicId(string musicId, float sec, float volume, bool isLoop, int tracks, Callback callback)
	{
		string fileName = Singleton<MusicTableAccessor>.Instance.getFileName(musicId);
		if (string.Empty == fileName)
		{
			return;
		}

		this.isBgmReady_ = true;
		if (volume < 0)
		{
			bgmBaseVolume_ = Singleton<MusicTableAccessor>.Instance.getVolume(musicId);
		}
		else
		{
			bgmBaseVolume_ = volume;
		}
		
		this.StopCoroutine("bgmStop");
		this.isBgmStop_ = false;
		this.bgmId_ = musicId;
		this.StartCoroutine(bgmAssetLoadStart(fileName, sec, isLoop, tracks, callback));
	}
	//-------------------------------------------------
	/// <summary> あらかじめプリロードしておいた曲を再生 </summary>
	//-------------------------------------------------
	public void bgmPlayPreLoaded(string musicId, AudioClip audioClip, float sec, float volume, bool isLoop, Callback callback)
	{
		// A preloaded clip plays on slot 0 through the four-argument bgmStart, after the old track
		// fades out.
		this.isBgmReady_ = true;
		if (volume < 0)
		{
			bgmBaseVolume_ = Singleton<MusicTableAccessor>.Instance.getVolume(musicId);
		}
		else
		{
			bgmBaseVolume_ = volume;
		}

		this.StopCoroutine("bgmStop");
		this.isBgmStop_ = false;
		this.bgmId_ = musicId;
		this.StartCoroutine(this.bgmStart(audioClip, sec, isLoop, callback));
	}

	//-------------------------------------------------
	/// <summary> リソースから取ってきたAudioClipを再生 </summary>
	//-------------------------------------------------
	public void bgmPlay(AudioClip audio, float sec, float volume, bool isLoop, Callback callback)
	{
		if (this.IsSkipBgm)
		{
			return;
		}
		if (null == audio)
		{
			return;
		}
        // The volume is stored as given, with no table fallback for negative values. The id
        // recorded is the clip's name.
        bgmBaseVolume_ = volume;
  
        this.isBgmReady_ = true;
        this.StopCoroutine("bgmStop");
        this.isBgmStop_ = false;
        this.bgmId_ = audio.name;
        this.StartCoroutine(bgmStart(audio, sec, isLoop, callback));
	}

	//-------------------------------------------------
	/// <summary> 通常のBGM再生(StreamingAssets版)アセットバンドル再生 /// </summary>
	//-------------------------------------------------
	public void bgmPlayStream(string musicId, float sec ,float volume, bool isLoop, Callback callback)
	{
		// Loads through the asset loader from the bundle path and plays on slot 1 through
		// bgmPreLoadStart.
		if (this.isSkipBgmWithMusicId(musicId))
		{
			return;
		}

		string fileName = Singleton<MusicTableAccessor>.Instance.getFileName(musicId);
		if (fileName == string.Empty)
		{
			return;
		}
		string url = getBgmPath(fileName);

		this.isBgmReady_ = true;
		if (volume < 0)
		{
			bgmBaseVolume_ = Singleton<MusicTableAccessor>.Instance.getVolume(musicId);
		}
		else
		{
			bgmBaseVolume_ = volume;
		}
		
		this.StopCoroutine("bgmStop");
		this.isBgmStop_ = false;
		this.bgmId_ = musicId;
		this.StartCoroutine(this.bgmPreLoadStart(url, fileName, sec, isLoop, callback));
	}
	//-------------------------------------------------
	/// <summary>
	/// シーンロード直後のbgm再生
	/// </summary>
	//-------------------------------------------------
	public YieldInstruction bgmPlayWWW(string in_url, float sec)
	{
		// Appends in_url to the download base path. There are no gate checks and no id is
		// recorded.
		string url = getBasePath() + in_url;
		WWW download = new WWW(url);
		if (null == download)
		{
			return null;
		}
		AudioClip audioClip = download.GetAudioClip(false, true, AudioType.OGGVORBIS);
		if (null == audioClip)
		{
			return null;
		}
		return StartCoroutine(bgmStart(audioClip, sec, () => {}));
	}

	//-------------------------------------------------
	/// <summary>
	/// 曲を変更したい時に使用(Resources版)
	/// </summary>
	//-------------------------------------------------
	public YieldInstruction bgmCrossFadeResource(string fileName, float sec)
	{
		// Crossfades to a Resources clip with a target base volume of 1.
		AudioClip audioClip = (AudioClip)Resources.Load(fileName);
		if (null == audioClip)
		{
			return null;
		}
		
		return StartCoroutine(bgmCrossFade2(audioClip, sec, 1));
	}
	//-------------------------------------------------
	/// <summary>
	/// 曲を変更したい時に使用
	/// </summary>
	//-------------------------------------------------
	public YieldInstruction bgmCrossFadeWWW(string url, float sec)
	{
		// Uses the URL as given, without the download base path.
		WWW download = new WWW(url);
		if (null == download)
		{
			return null;
		}
		AudioClip audioClip = download.GetAudioClip(false, true, AudioType.OGGVORBIS);
		if (null == audioClip)
		{
			return null;
		}
		return StartCoroutine(bgmCrossFade2(audioClip, sec, 1));
	}

//	 <!-- クロスフェードBGM再生（StreamingAssetsに存在している音楽ファイルを再生)
	public YieldInstruction bgmCrossFadePlayStream2(string musicId, float sec)
	{
		// The music id is used directly as the file name, as in bgmPlayStream1, and the target
		// base volume is fixed at 1.
		string fileName = musicId;
		if (string.Empty == fileName)
		{
			return null;
		}
		string url = getUrl(fileName);
		
		WWW download = new WWW(url);
		if (null == download) return null;

		AudioClip audioClip = download.GetAudioClip(false, true, AudioType.OGGVORBIS);
		if (null == audioClip)
		{
			return null;
		}
		float volume = 1;
		return this.StartCoroutine(this.bgmCrossFade2(audioClip, sec, volume));
	}



	//-------------------------------------------------
	/// <summary> クロスフェードBGM再生（StreamingAssetsに存在している音楽ファイルを再生） </summary>
	//-------------------------------------------------
	private YieldInstruction bgmCrossFadePlayStream(string musicId, float sec)
	{
		// Records the id before loading, so isSkipBgmWithMusicId already matches it during the
		// crossfade.
		Configs conf = ServiceLocator<Configs>.Instance;
		if (conf.BgmSetting == Configs.SwitchType.Off)
		{
			return null;
		}
		
		string fileName = musicId;
		if (string.Empty == fileName)
		{
			return null;
		}
		bgmId_ = musicId;
		string url = getBgmPath(fileName);
		float volume = 1;
		return StartCoroutine(bgmCrossFade(url, fileName, sec, volume));
	}


	//-------------------------------------------------
	/// <summary> クロスフェードでBGM再生 </summary>
	//-------------------------------------------------
	IEnumerator bgmCrossFade(string url, string resourceName, float sec, float targetBaseVolume)
	{
		// Drives the loader by hand, one step per frame. Afterwards Current holds the last value
		// the loader yielded: the clip on success, or null if it gave up on a stop request.
		IEnumerator e = loadAudioClip(url, resourceName);
		while (e.MoveNext())
		{
			yield return null;
		}
		AudioClip newBgm = e.Current as AudioClip;
		if (null == newBgm)
		{
			yield break;
		}

		// 別の音源も再生中フラグを立てておく
		bgmSource_[1].priority = 1;
		// 新しいソースを作成

		newAudioSource_ = addAudioSource("Bgm", 0);

		// Crossfade trace: the new source's level is elapsed/sec and the old tracks get fade ratio
		// 1 − that level. With sec 2, after 0.5 s the new source is at 0.25 × BGMVolume × target
		// and the old ones at fade 0.75 through Update; the loop ends once the level passes 1.
		float startTime = Time.realtimeSinceStartup;

		// Copies the mute state so a disabled BgmEnable stays in effect on the new source.
		newAudioSource_.mute = bgmSource_[1].mute;

		float percentOut = 1 / sec;

		newAudioSource_.volume = 0;
		newAudioSource_.clip = newBgm;
		newAudioSource_.loop = true;
		newAudioSource_.Play();
		// Marks music as playing so Update and the keep-alive loops treat it as active.
		if (!this.isBgmPlaying_)
		{
			isBgmPlaying_ = true;
		}


		// 新しく生成したaudio sourceの音量をフェードインしていく
		float newAudioVolume = 0;
		do
		{
			this.bgmFadeRatio_ = 1 - newAudioVolume;
			yield return null;
			newAudioVolume = percentOut * (Time.realtimeSinceStartup - startTime);
			newAudioSource_.volume = BGMVolume * newAudioVolume * targetBaseVolume;
			if (this.isBgmStop_ == true)
			{
				yield break;
			}
		} while (newAudioVolume <= 1);

		// After the fade, the old slot 1 source is stopped and its GameObject destroyed, and the
		// new source takes slot 1, so BgmEnable, Update and IsBGMPlaying now address it.
		// newAudioSource_ is cleared so a later stop does not destroy the source now in use.
		this.bgmFadeRatio_ = 1f;
		newAudioSource_.volume = 1 * BGMVolume * targetBaseVolume;
		bgmBaseVolume_ = targetBaseVolume;
		
		bgmSource_[1].Stop();

		DestroyObject(bgmSource_[1].gameObject);
		bgmSource_[1] = newAudioSource_;

		newAudioSource_ = null;
		
		
		// Keep-alive loop: it restarts the looping source whenever it stops, until isBgmPlaying_
		// is cleared.
		while (isBgmPlaying_)
		{
			if (bgmSource_[1].loop && !bgmSource_[1].isPlaying)
			{
				bgmSource_[1].Play();
			}
			
			yield return null;
		}

		yield break;
	}

	//-------------------------------------------------
	/// <summary> クロスフェードでBGM再生(AudioClipを引数にしている) </summary>
	//-------------------------------------------------
	IEnumerator bgmCrossFade2(AudioClip newBgm, float sec, float targetBaseVolume)
	{
		// Polls once a frame until the clip's data has loaded. A clip that never reaches Loaded
		// keeps this coroutine waiting.
		while (newBgm.loadState != AudioDataLoadState.Loaded)
		{
			yield return 0;
		}

		// 別の音源も再生中フラグを立てておく
		bgmSource_[1].priority = 1;
		// 新しいソースを作成

		newAudioSource_ = addAudioSource("bgm", 0);

		float startTime = Time.realtimeSinceStartup;

		newAudioSource_.mute = bgmSource_[1].mute;

		float percentOut = 1 / sec;

		newAudioSource_.volume = 0;
		newAudioSource_.clip = newBgm;
		newAudioSource_.loop = true;
		newAudioSource_.Play();
		if (!this.isBgmPlaying_)
		{
			isBgmPlaying_ = true;
		}


		// 新しく生成したaudio sourceの音量をフェードインしていく
		float newAudioVolume = 0;
		// Like bgmCrossFade, this loop exits when a stop has been requested or the new source has
		// been released.
		do
		{
			this.bgmFadeRatio_ = 1 - newAudioVolume;
			yield return null;
			if (this.isBgmStop_ == true || null == newAudioSource_)
			{
				yield break;
			}
			newAudioVolume = percentOut * (Time.realtimeSinceStartup - startTime);
			newAudioSource_.volume = BGMVolume * newAudioVolume * targetBaseVolume;

		} while (newAudioVolume <= 1);

		newAudioSource_.volume = 1 * BGMVolume * targetBaseVolume;
		bgmBaseVolume_ = targetBaseVolume;
		
		// Same swap as in bgmCrossFade: the old slot 1 is destroyed and the faded-in source
		// becomes slot 1.
		bgmSource_[1].Stop();

		DestroyObject(bgmSource_[1].gameObject);
		bgmSource_[1] = newAudioSource_;

		newAudioSource_ = null;
		
		while (isBgmPlaying_)
		{
			if (bgmSource_[1].loop && !bgmSource_[1].isPlaying)
			{
				bgmSource_[1].Play();
			}
			
			yield return null;
		}

		yield break;
	}

	//-------------------------------------------------
	/// <summary> プリロード </summary>
	//-------------------------------------------------
	IEnumerator bgmPreLoad(string resourceName, Action<AudioClip> callback)
	{
		// Steps SceneResources.loadAsync once per end of frame and then passes the clip to the
		// callback, or null if nothing loaded. The callback must not be null.
		AudioClip audioClip = null;
		
		IEnumerator e = SceneResources.loadAsync<AudioClip>(resourceName, (object obj) =>
		{
			audioClip = obj as AudioClip;
		});
		
		while (e.MoveNext())
		{
			yield return new WaitForEndOfFrame();
		}
		
		callback(audioClip);
	}
	//-------------------------------------------------
	/// <summary> bgm再生開始(プリロード完了時に再生) </summary>
	//-------------------------------------------------
	IEnumerator bgmPreLoadStart(string url, string resourceName, float sec, bool isLoop, Callback callback)
	{
		// The || short-circuits, so e2 (the fade-out) advances only after the loader e has
		// finished. Loading therefore comes first and the old track fades afterwards, one step per
		// frame.
		IEnumerator e = loadAudioClip(url, resourceName);
		IEnumerator e2 = stopBgm(sec);
		while (e.MoveNext() || e2.MoveNext())
		{
			yield return new WaitForEndOfFrame();
		}
		AudioClip newBgm = e.Current as AudioClip;
		// The callback fires even when loading failed or a stop was requested.
		callback();
		if (newBgm == null || this.isBgmStop_ == true) 
		{
			bgmSource_[1].volume = 0;
			bgmSource_[1].Stop();
			yield break;
		}
		
		// Slot 1 starts at fade ratio 1 straight away, with no fade-in.
		bgmSource_[1].clip = newBgm;
		bgmLengthTime_ = bgmSource_[1].clip.length;
		isBgmReady_ = false;
		bgmFadeRatio_ = 0f;
		this.isBgmPlaying_ = true;
		bgmSource_[1].loop = isLoop;
		bgmSource_[1].Play();
		bgmFadeRatio_ = 1f;
		while (isBgmPlaying_)
		{
			if (bgmSource_[1].loop && !bgmSource_[1].isPlaying)
			{
				bgmSource_[1].Play();
			}
			
			yield return new WaitForEndOfFrame();
		}
	}
	//-------------------------------------------------
	/// <summary> オーディオクリップ得る </summary>
	//-------------------------------------------------
	IEnumerator loadAudioClip(string url, string filename)
	{
		// Waits one frame, and one more if Loader reports work in progress. This is a single extra
		// frame, not a wait until the loader is idle.
		yield return null;

		if (Loader.IsSomethingLoading)
		{
			yield return null;
		}

		AsyncAssetLoader loader = ServiceLocator<AsyncAssetLoader>.Instance;
		AudioClip result = null;

		// The loader's callback fills result, which is polled each frame. A stop request abandons
		// the wait, and a loader that never delivers a non-null clip keeps it waiting until then.
		loader.loadAsync(url, filename, soundGroupName_g, (AudioClip clip) => 
		{
			result = clip;
		});

		while (null == result)
		{
			if (isBgmStop_)
			{
				yield break;
			}
			yield return null;
		}

		// The clip is yielded as the last value so the caller can read it from Current after
		// MoveNext returns false.
		yield return result;
	}
	
	
	void GetunitySoundBuffer( )
	{
		int unityNumbuffers;
		// Replaces unityBuffersize with Unity's DSP buffer length. The point-loop delay uses it,
		// and until this runs it is 1024.
		AudioSettings.GetDSPBufferSize( out unityBuffersize, out unityNumbuffers );
	}
	
	

	/// <summary> ポイントループBGM開始 </summary>
	IEnumerator pointloopbgmAssetLoadStart(string resourceName, float sec, bool isLoop, Callback callback)
	{
		// The old track fades out fully before the two clips are loaded.
		IEnumerator e2 = stopBgm(sec);
		while (e2.MoveNext())
		{
			yield return new WaitForEndOfFrame();
		}

		AudioClip[] pointloopBgm = new AudioClip[2];
		for (int i = 0; i < pointloopBgm.Length; i++)
		{
			pointloopBgm [i] = SceneResources.load<AudioClip> (i + "_" + resourceName);
		}
	
		// Both intro and loop are loaded as "0_" and "1_" followed by the name. The check below
		// stops if either clip is missing.
		if (callback != null)
		{
			// The callback runs before the load check, so it fires even when a clip is missing.
			callback();
		}

		if (pointloopBgm[0] == null || pointloopBgm[1] == null || this.isBgmStop_ == true) 
		{
			bgmSource_[0].volume = 0;
			bgmSource_[1].volume = 0;

			bgmSource_[0].Stop();
			bgmSource_[1].Stop();

			yield break;
		}
		
		// The intro goes on slot 0 without looping and the body on slot 1, whose looping follows
		// isLoop.
		bgmSource_[0].clip = null;
		bgmSource_[1].clip = null;

		bgmSource_[0].clip = pointloopBgm[0];
		bgmSource_[1].clip = pointloopBgm[1];

		bgmLengthTime_ = bgmSource_[1].clip.length;
		isBgmReady_ = false;
		bgmFadeRatio_ = 0f;
		this.isBgmPlaying_ = true;
		bgmSource_[0].loop = false;
		bgmSource_[1].loop = isLoop;


		// The body is scheduled (intro samples − buffer size) / intro frequency seconds after the
		// intro starts. For 441000 samples at 44100 Hz with a buffer of 1024 that is about 9.977
		// s, one buffer short of the intro's end.
		var thisMusicSampleRate_ = bgmSource_[0].clip.frequency;
		double delaysampes = bgmSource_[0].clip.samples;

		bgmSource_[0].Play();

		bgmSource_[1].PlayDelayed((float)((delaysampes - unityBuffersize) / (float)thisMusicSampleRate_));

		bgmFadeRatio_ = 1f;

		// Watches slot 1: a looping body is restarted when it stops, and a non-looping body ends
		// the music state and clears the id once it stops.
		while (isBgmPlaying_)
		{
			if (bgmSource_[1].loop && !bgmSource_[1].isPlaying)
			{
				bgmSource_[1].Play();
			}
			else if (!bgmSource_[1].loop && !bgmSource_[1].isPlaying)
			{
				bgmSource_[1].volume = 0;
				bgmSource_[1].Stop();
				this.isBgmPlaying_ = false;
				this.bgmId_ = string.Empty;
				yield break;
			}

			yield return new WaitForEndOfFrame();
		}
	}



	//-------------------------------------------------
	/// <summary> アセット読み込み、bgm開始 </summary>
	//-------------------------------------------------
	IEnumerator bgmAssetLoadStart(string resourceName, float sec, bool isLoop, int track, Callback callback)
	{
		// The track argument picks the slot, so it must be 0 or 1. bgmPlay passes 1 by default.
		IEnumerator e2 = stopBgm(sec);
		while (e2.MoveNext())
		{
			yield return new WaitForEndOfFrame();
		}
		// Loads synchronously once the fade-out has finished.
		AudioClip newBgm = SceneResources.load<AudioClip>(resourceName);
		if (callback != null)
		{
			callback();
		}
		if (newBgm == null || this.isBgmStop_ == true) 
		{
			bgmSource_[track].volume = 0;
			bgmSource_[track].Stop();
			yield break;
		}
		
		bgmSource_[track].clip = newBgm;
		bgmLengthTime_ = bgmSource_[track].clip.length;
		isBgmReady_ = false;
		bgmFadeRatio_ = 0f;
		this.isBgmPlaying_ = true;
		bgmSource_[track].loop = isLoop;
		bgmSource_[track].Play();
		bgmFadeRatio_ = 1f;
		while (isBgmPlaying_)
		{
			// Same watch loop as the point-loop path, applied to the chosen slot.
			if (bgmSource_[track].loop && !bgmSource_[track].isPlaying)
			{
				bgmSource_[track].Play();
			}
			else if (!bgmSource_[track].loop && !bgmSource_[track].isPlaying)
			{
				bgmSource_[track].volume = 0;
				bgmSource_[track].Stop();
				this.isBgmPlaying_ = false;
				this.bgmId_ = string.Empty;
				yield break;
			}

			yield return new WaitForEndOfFrame();
		}
	}

	//-------------------------------------------------
	/// <summary> bgm開始 </summary>
	//-------------------------------------------------
	IEnumerator bgmStart(AudioClip newBgm, float sec, bool isLoop, Callback callback)
	{
		// Fades out the old track, then plays the given clip on slot 0.
		IEnumerator e2 = stopBgm(sec);
		while (e2.MoveNext())
		{
			yield return new WaitForEndOfFrame();
		}
		if (callback != null)
		{
			callback();
		}
		if (newBgm == null || this.isBgmStop_ == true) 
		{
			bgmSource_[0].volume = 0;
			bgmSource_[0].Stop();
			yield break;
		}
		
		bgmSource_[0].clip = newBgm;
		bgmLengthTime_ = bgmSource_[0].clip.length;
		isBgmReady_ = false;
		bgmFadeRatio_ = 0f;
		this.isBgmPlaying_ = true;
		bgmSource_[0].loop = isLoop;
		bgmSource_[0].Play();
		bgmFadeRatio_ = 1f;
		while (isBgmPlaying_)
		{
			if (bgmSource_[0].loop && !bgmSource_[0].isPlaying)
			{
				bgmSource_[0].Play();
			}
			
			yield return new WaitForEndOfFrame();
		}
	}
	//-------------------------------------------------
	/// <summary> bgm開始 </summary>
	//-------------------------------------------------
	IEnumerator bgmStart(AudioClip audioClip, float sec, Callback callback)
	{
		// This overload does not fade out the old track. It waits until the clip is Loaded, calls
		// the callback, starts slot 0 looping, and ramps the fade ratio from 0 to 1 over one
		// second of real time.
		while (audioClip.loadState != AudioDataLoadState.Loaded)
		{
			yield return 0;
		}

		callback();

		bgmSource_[0].clip = audioClip;
		bgmLengthTime_ = audioClip.length;
		isBgmReady_ = false;

		float startTime = Time.realtimeSinceStartup;
		float percentOut = 1;

		bgmFadeRatio_ = 0f;
		this.isBgmPlaying_ = true;

		bgmSource_[0].loop = true;
		bgmSource_[0].Play();
		// The assignment inside the condition updates the ratio each frame, so it reads 0.5 after
		// 0.5 s, and the loop exits once it passes 1.
		while ((bgmFadeRatio_ = percentOut * (Time.realtimeSinceStartup - startTime)) <= 1)
		{
			yield return null;
		}
		
		bgmFadeRatio_ = 1f;
		
		while (isBgmPlaying_)
		{
			if (bgmSource_[0].loop && !bgmSource_[0].isPlaying)
			{
				bgmSource_[0].Play();
			}
			
			yield return null;
		}

		yield break;
	}
	//-------------------------------------------------
	/// <summary> BGM停止(フェード有り) </summary>
	//-------------------------------------------------
	IEnumerator stopBgm(float sec)
	{
		// If neither source is playing, there is nothing to fade and this returns at once.
		if (!bgmSource_[1].isPlaying && !bgmSource_[0].isPlaying)
		{
			yield break;
		}

		// A non-positive duration stops and silences both slots, then stops them again one frame
		// later.
		if (sec <= 0)
		{
			bgmSource_[0].Stop();
			bgmSource_[1].Stop();
			bgmSource_[0].volume = 0;
			bgmSource_[1].volume = 0;
			yield return null;
			bgmSource_[0].Stop();
			bgmSource_[1].Stop();
			yield break;
		}

		// targetBaseVolume is a snapshot of slot 1's volume. Each step writes BGMVolume × level ×
		// snapshot to both slots. With sec 0.25, percentOut is 4, so the level reaches 0.5 at
		// 0.125 s of unscaled time.
		float percentOut = 1 / sec;
		
		float newAudioVolume = 1;
		float elapsedTime = 0f;
		float targetBaseVolume = bgmSource_[1].volume;
		do
		{
			bgmFadeRatio_ = newAudioVolume;
			yield return null;
			newAudioVolume = Mathf.Clamp(1 - percentOut * elapsedTime, 0, 1);
			bgmSource_[0].volume = BGMVolume * newAudioVolume * targetBaseVolume;
			bgmSource_[1].volume = BGMVolume * newAudioVolume * targetBaseVolume;

			// A stop request mid-fade zeroes both volumes and ends after one frame, without
			// stopping or clearing the sources.
			if (this.isBgmStop_ == true) 
			{
				bgmSource_[0].volume = 0;
				bgmSource_[1].volume = 0;
				yield return null;
				yield break;
			}
			// Elapsed time advances by the real duration of each rendered frame, so the fade lasts
			// the requested seconds whatever the frame rate.
			elapsedTime += Time.unscaledDeltaTime;
			
		} while (newAudioVolume > 0);

		
		// Once the level reaches 0, both slots are silenced, and on the next frame they are
		// stopped and their clips cleared.
		bgmSource_[0].volume = 0;
		bgmSource_[1].volume = 0;

		yield return null;

		bgmSource_[1].Stop();
		bgmSource_[1].clip = null;
		bgmSource_[0].Stop();
		bgmSource_[0].clip = null;

		if (null != bgmSource_[1].clip)
		{
			UnityEngine.Object.DestroyObject(bgmSource_[1].clip);
			bgmSource_[1].clip = null;
		}
		if (null != bgmSource_[0].clip)
		{
			UnityEngine.Object.DestroyObject(bgmSource_[0].clip);
			bgmSource_[0].clip = null;
		}

	}

	/// <summary>
	/// One row of the effect table: clip name, volume, loop flag, pitch range in cents, bundle
	/// name, and the serial number used as the cache slot in seRingBuffer.
	/// </summary>
	private class SeParam{
		public string clip_ = null;
		public float volume_ = 1f;
		public bool isLoop_ = false;
		public int lowCent_ = 0;
		public int highCent_ = 0;
		public int stepCent_ = 1;
		public string bundleName = string.Empty;
		public int serialnumber = 0;

		public SeParam(string id){
			Sound_effectTableAccessor table = Singleton<Sound_effectTableAccessor>.Instance;
			string fileName = table.getFileName(id);
			// A row with no file name keeps clip_ null, and sePlay then returns null for it.
			if (fileName == string.Empty)
			{
				return;
			}
			this.clip_ = fileName;
			this.volume_ = table.getVolume(id);
			this.isLoop_ = table.getLoop(id);
			this.lowCent_ = (int)table.getLowCent(id);
			this.highCent_ = (int)table.getHighCent(id);
			this.stepCent_ = (int)table.getStepCent(id);
			// The table's bundle name gets ".unity3d" appended.
			this.bundleName = table.getBundleName(id) + ".unity3d";		
			this.serialnumber = (int)table.getSerialnumber(id);
		}
		public SeParam(){
		}
	}

	/// <summary>
	/// Holds the variants listed under one key.
	/// </summary>
	private class SeParamPack{
		public List<SeParam> seParams_ = new List<SeParam>();

		public SeParam getByRandom(Xorshift random){
			// The index comes from the shared generator, called with bounds 0 and Count − 1.
			int idx = random.Range(0, this.seParams_.Count - 1);
			return this.seParams_[idx];
		}

		public SeParamPack(){
		}
	}

	private class SeTable{
		public Dictionary<uint, SeParamPack> seParamPacks_ = new Dictionary<uint, SeParamPack>();

		/// <summary>
		/// Reads rows "0", "1", … until a key is missing. A row with a non-empty key starts a new
		/// pack under the CRC32 of that key, and a row with an empty key joins the previous pack.
		/// Example: rows 0 "hit", 1 "", 2 "jump" give "hit" rows 0 and 1, and "jump" row 2. A
		/// repeated key or hash makes Dictionary.Add throw ArgumentException.
		/// </summary>
		public SeTable(){
			Sound_effectTableAccessor soundEffectTableAccessor =Singleton<Sound_effectTableAccessor>.Instance;
			SeParamPack seParamPack = null;
			int i = 0;
			while (true)
			{
				string sid = i.ToString();
				if (!soundEffectTableAccessor.ContainsKey(sid))
				{
					break;
				}
				string seId = soundEffectTableAccessor.getKey(sid);;
				if (!string.IsNullOrEmpty(seId))
				{
					seParamPack = new SeParamPack();
					uint hash = CRC32.Compute(seId);
					this.seParamPacks_.Add(hash, seParamPack);
				}

				seParamPack.seParams_.Add(new SeParam(sid));
				i++;
			}
		}

		public SeParam getByRandom(Xorshift random, string key){
			// Keys are matched by their CRC32. An unknown key returns null.
			uint hash = CRC32.Compute(key);
			SeParamPack pack;
			if (!this.seParamPacks_.TryGetValue(hash, out pack))
			{
				return null;
			}

			return pack.getByRandom(random);
		}
	}
	/// <summary>
	/// Callback type the music start paths invoke once loading is done.
	/// </summary>
	public delegate void Callback();

	static SoundPlayer()
	{
		// Seeds the generator with the low 32 bits of the current tick count, once per type.
		uint tick = (uint)(DateTime.Now.Ticks & 0x00000000ffffffffL);
		SoundPlayer.random_g = new Xorshift(tick);
	}

	//-------------------------------------------------
	/// <summary> SEの再生(多重再生しないもの)</summary>
	//-------------------------------------------------
	public AudioSource sePlaySolo(string seId){
		if (this.seTable_ == null){
			return null;
		}

		// The variant is drawn before the lock check, so a rejected call still advances the
		// generator.
		SeParam seParam = this.seTable_.getByRandom(random_g, seId);
		if (seParam == null)
		{
			return null;	// エラー出したくない
		}
		float endSec;
		// Lock trace: a play at 2.00 s sets the end to 2.05 s. A call at 2.03 s is rejected, and
		// one at 2.05 s is allowed because 2.05 is not less than the end. Time.time is scaled game
		// time, so a time scale of 0 holds the lock.
		if (seSoLoLockEndSecs_.TryGetValue(seId, out endSec) && Time.time < endSec)
		{
			return null;
		}

		endSec = Time.time + seSoloLockSec_g;
		
		seSoLoLockEndSecs_[seId] = endSec;

		return sePlay(seParam.serialnumber, seParam.clip_, seParam.volume_, seParam.isLoop_, seParam.lowCent_, seParam.highCent_, seParam.stepCent_, seParam.bundleName);
	}

	//-------------------------------------------------
	/// <summary> SEの再生(key/randomからclip名を決定する) </summary>
	//-------------------------------------------------
	public AudioSource sePlay(string seId){
		if (this.seTable_ == null){
			return null;
		}

		SeParam seParam = this.seTable_.getByRandom(random_g, seId);
		if (seParam == null)
		{
			return null;	// エラー出したくない			
		}
		float endSec;
		// Same per-key lock as sePlaySolo but kept in its own dictionary with a 0.1 s gap, so the
		// two entry points do not block each other.
		if (seLockEndSecs_.TryGetValue(seId, out endSec) && Time.time < endSec)
		{
			return null;
		}

		endSec = Time.time + seLockSec_g;
		
		seLockEndSecs_[seId] = endSec;

		return sePlay(seParam.serialnumber, seParam.clip_, seParam.volume_, seParam.isLoop_, seParam.lowCent_, seParam.highCent_, seParam.stepCent_, seParam.bundleName);
	}

	//-------------------------------------------------
	/// <summary>
	/// SE再生
	/// </summary>
	/// <param name="serialnumber"> リストの中でのserialnumber</param>
	/// <param name="fileName"> SE名</param>
	/// <param name="volume"> ボリューム</param>
	/// <param name="isLoop"> ループ再生するかどうか</param>
	/// <param name="lowCent"> 音程の最小値(0の場合は原音)</param>
	/// <param name="highCent"> 音程の最大値</param>
	/// <param name="stepCent"> 音程の基準値</param>
	//-------------------------------------------------
	public AudioSource sePlay(int serialnumber, string fileName, float volume,
			bool isLoop, int lowCent, int highCent, int stepCent, string bundlename)
	{
		AudioClip audio = null;
		if (fileName == null) 
		{
			return null;
		}
		
		// Serial numbers below 512 use the cache. The first request stores the bundle load result
		// even if it is null, while the Resources and "dummy" fallbacks are not stored, so a clip
		// missing from its bundle is looked up again on every play. Serial numbers of 512 or more
		// load on every call.
		if (serialnumber < seRingBuffer.Length)
		{
			audio = seRingBuffer [serialnumber];
			if (null == audio)
			{
				audio = SceneResources.loadSoundEffect<UnityEngine.AudioClip>(fileName,bundlename);
				seRingBuffer [serialnumber] = audio;

				if (null == audio) 
				{
					audio = Resources.Load (fileName) as AudioClip;
					if (null == audio) 
					{
						audio = Resources.Load ("dummy") as AudioClip;
					}
				}

			}
		}
		else
		{
			audio = SceneResources.loadSoundEffect<UnityEngine.AudioClip>(fileName,bundlename);

			if (null == audio) 
			{
				audio = Resources.Load (fileName) as AudioClip;
				if (null == audio) 
				{
					audio = Resources.Load ("dummy") as AudioClip;
				}
			}
		}		

		// A looping effect gets a new holder under loopSeNode_ at volume × SeVolume. Only
		// loopSeStop or seStopAll removes it.
		if (isLoop) 
		{
			LoopSeHolder loopSe = new GameObject("LoopSeHolder").AddComponent<LoopSeHolder> ();
			loopSe.transform.parent = this.loopSeNode_.transform;
			return loopSe.play (audio, volume * SeVolume);
		} 
		else 
		{
			// Pitch trace: low −100, high 100 and step 100 pass (200/100) + 1 = 3 to Range, and a
			// draw of 2 gives cent 100 and pitch 1 + 100/1200 ≈ 1.083. A stepCent of 0 throws
			// DivideByZeroException in the integer division.
			int cent = lowCent + random_g.Range (0, ((highCent - lowCent) / stepCent) +1) * stepCent;
			float pitch = 1;
			if (cent != 0) 
			{
				pitch = pitch + (((float)cent) / 1200f);
			}
			// Every non-looping effect goes through PlayOneShot on slot 0. Its volume × SeVolume
			// is scaled further by the slot volume that Update sets.
			seSource_ [0].pitch = pitch;
			seSource_ [0].PlayOneShot (audio, volume * SeVolume);
			return seSource_ [0];
		}
	}
	
	/// <summary>
	/// Plays the given clip with the same pitch rule, but without the table, the per-key lock or
	/// the cache.
	/// </summary>
	public AudioSource sePlayWithClip(AudioClip clip, float volume = 1f, bool isLoop = false, int lowCent = 0, int highCent = 0, int stepCent = 1)
	{
		int cent = lowCent + random_g.Range(0, ((highCent - lowCent) / stepCent) + 1) * stepCent;
		
		float pitch = 1;
		if (cent != 0)
		{
			pitch = pitch + (((float)cent) / 1200f);
		}
		seSource_[0].pitch = pitch;
		seSource_[0].PlayOneShot(clip, volume * SeVolume);
		return seSource_[0];

	}

	//-------------------------------------------------
	/// <summary>
	/// 音声等の再生用(streamingAssets 3D Sound)
	/// </summary>
	//-------------------------------------------------
	public AudioSource sePlayWithStream(string id)
	{
		// Uses slot 2. The clip comes from SceneResources by id, and the volume is the
		// streamassets table value × SeVolume.
		StreamassetsTableAccessor table = Singleton<StreamassetsTableAccessor>.Instance;
		float volume = table.getVolume(id);
		AudioSource as_ = seSource_[2];
		AudioClip ac = SceneResources.load<AudioClip>(id);	// キャラ用
		as_.clip = ac;
		as_.volume = SeVolume * volume;
		as_.pitch = 1;
		as_.loop = false;
		as_.Play();
		return as_;
	}

	public AudioSource voicePlayWithStream(string id)
	{
		// Always uses voice slot 0, replacing whatever voice it is playing.
		AudioSource as_ = this.voiceSource_[0];
		as_.clip = SceneResources.loadVoice(id, typeof(AudioClip)) as AudioClip;
		as_.volume = VoiceVolume;
		as_.pitch = 1;
		as_.loop = false;
		as_.Play();
		return as_;
	}

	//-------------------------------------------------
	/// <summary> キャラクタボイスの再生 </summary>
	///<param name="voiceId">sound_effect.tableのkey</param>
	//-------------------------------------------------
	public AudioSource voicePlay(string voiceId)
	{
		// Ids listed in the streamassets table play through voicePlayWithStream. Other ids fall
		// back to the effect table.
		string streamAssetFileName = Singleton<StreamassetsTableAccessor>.Instance.getFileName(voiceId);
		if (streamAssetFileName != string.Empty)
		{
			return this.voicePlayWithStream(voiceId);
		}
		
		// Returns null, like the other SE entry points, if setup has not built the SE table.
		if (this.seTable_ == null)
		{
			return null;
		}
		SeParam seParam = this.seTable_.getByRandom(random_g, voiceId);
		if (seParam == null)
		{
			return null;	// エラー出したくない			
		}
		return voicePlay(seParam.clip_, seParam.volume_, seParam.isLoop_, seParam.lowCent_, seParam.highCent_, seParam.stepCent_);
	}

	//-------------------------------------------------
	/// <summary> キャラクタボイスの再生 </summary>
	//-------------------------------------------------
	public AudioSource voicePlay(string fileName, float volume,bool isLoop, int lowCent, int highCent, int stepCent)
	{
		if (fileName == null)
		{
			return null;
		}
		// Tries SceneResources.loadVoice, then Resources, then a clip named "dummy".
		AudioClip audio = SceneResources.loadVoice(fileName, typeof(AudioClip)) as AudioClip;

		if (null == audio)
		{
			audio = Resources.Load(fileName) as AudioClip;
			if (null == audio)
			{
				audio = Resources.Load("dummy") as AudioClip;
			}
		}
		// Looping voices go to a holder scaled by SeVolume. Non-looping voices use the voice
		// rotation and VoiceVolume.
		if (isLoop)
		{
			LoopSeHolder loopSe = new GameObject(audio.name).AddComponent<LoopSeHolder>();
			loopSe.transform.parent = this.loopSeNode_.transform;
			return loopSe.play(audio, volume * SeVolume);
		}
		else
		{
			int cent = lowCent + random_g.Range(0, ((highCent - lowCent) / stepCent) + 1) * stepCent;
			
			float pitch = 1;
			if (cent != 0)
			{
				pitch = pitch + (((float)cent) / 1200f);
			}
			AudioSource as_ = getVoiceAudioSource();
			as_.clip = audio;
			as_.volume = volume * VoiceVolume;
			as_.pitch = pitch;
			as_.loop = false;
			as_.Play();
			return as_;
		}
	}

	//-------------------------------------------------
	/// <summary> SEのフェード開始 </summary>
	//-------------------------------------------------
	public void seFadeStart(float target, float sec)
	{
		// A non-positive duration sets the ratio to 0 at once, whatever the target.
		if (sec <= 0)
		{
			this.seFadeRatio_ = 0;
			return;
		}

		// Starts one iTween ValueTo on each effect source's object. All of them report to
		// seFadeUpdateHandler on this object, so three tweens write the same ratio.
		Hashtable hash = iTween.Hash("from", seFadeRatio_, "to", target, "time", sec, "onupdate", "seFadeUpdateHandler", "onupdatetarget", this.gameObject);
		foreach (AudioSource source in seSource_)
		{
			iTween.ValueTo(source.gameObject, hash);
		}
	}
	//-------------------------------------------------
	/// <summary> SEのフェード停止 </summary>
	//-------------------------------------------------
	public void seFadeStop()
	{
		// Stops the ValueTo tweens that seFadeStart placed on each effect source's object.
		foreach (AudioSource source in seSource_)
		{
			iTween.Stop(source.gameObject, "ValueTo");
		}
	}
	//-------------------------------------------------
	/// <summary> SE全停止 </summary>
	//-------------------------------------------------
	public void seStopAll()
	{
		// Stops the three effect sources, clears their clips, and destroys every looping holder.
		foreach (AudioSource source in seSource_)
		{
			source.Stop();
			source.clip = null;
		}

		this.loopSeStop ();
	}
	//-------------------------------------------------
	/// <summary> LoopSe全停止 </summary>
	//-------------------------------------------------
	public void loopSeStop()
	{
		// Destroys each child of the loop root. Destroy is deferred to the end of the frame, so
		// the transform list stays intact while this loop runs.
		foreach(Transform t in loopSeNode_.transform)
		{
			if(t != null && t.gameObject != null)
			{
				GameObject.Destroy(t.gameObject);
			}
		}
	}
	
	//-------------------------------------------------
	/// <summary>
	/// フェードアップデート
	/// </summary>
	//-------------------------------------------------
	private void seFadeUpdateHandler(float value)
	{
		// iTween calls this by name through its onupdate message, which is how a private method
		// gets reached.
		this.seFadeRatio_ = value;
	}
	//-------------------------------------------------
	/// <summary>
	/// キャラクタボイスのフェードスタート
	/// </summary>
	//-------------------------------------------------
	public void voiceFadeStart(float target, float sec)
	{
		// The voice tween is placed only on voice slot 0's object, and a non-positive duration
		// sets the ratio to 0 at once.
		if (sec <= 0)
		{
			this.voiceFadeRatio_ = 0;
			return;
		}
		
		Hashtable hash = iTween.Hash("from", voiceFadeRatio_, "to", target, "time", sec, "onupdate", "voiceFadeUpdateHandler", "onupdatetarget", this.gameObject);
		iTween.ValueTo(voiceSource_[0].gameObject, hash);
	}
	//-------------------------------------------------
	/// <summary>
	/// キャラクタボイスのフェードストップ
	/// </summary>
	//-------------------------------------------------
	public void voiceFadeStop()
	{
		iTween.Stop(voiceSource_[0].gameObject, "ValueTo");
	}
	//-------------------------------------------------
	/// <summary>
	/// キャラクタボイス全停止
	/// </summary>
	//-------------------------------------------------
	public void voiceStopAll()
	{
		foreach (AudioSource source in voiceSource_)
		{
			source.Stop();
			source.clip = null;
		}
	}
	//-------------------------------------------------
	/// <summary>
	/// ボイスフェードアップデート
	/// </summary>
	//-------------------------------------------------
	private void voiceFadeUpdateHandler(float value)
	{
		this.voiceFadeRatio_ = value;
	}
	//-------------------------------------------------
	/// <summary>
	/// ボリュームを保存
	/// </summary>
	//-------------------------------------------------
	public void saveVolume()
	{
		// Writes the three volumes to PlayerPrefs and saves. Awake reads them back, with defaults
		// 0.8, 1 and 0.8.
		PlayerPrefs.SetFloat(BGMVolumeKey_g, bgmVolume_);
		PlayerPrefs.SetFloat(SeVolumeKey_g, seVolume_);
		PlayerPrefs.SetFloat(VoiceVolumeKey_g, voiceVolume_);
		PlayerPrefs.Save();
	}
	//-------------------------------------------------
	/// <summary>
	/// SEのバッファーのクリア
	/// </summary>
	public void clearSeClipBuffers()
	{
		// Empties the clip cache, so each serial number is loaded again on its next play.
		for(int i=0;i < seRingBuffer.Length; i++)
		{
			seRingBuffer[i] = null;
		}
	}
	/// <summary>
	/// Sets the clip of every effect and voice source to null.
	/// </summary>
	private void clearClipsFromSource()
	{
		for(int i=0;i<seSource_.Length;i++)
		{
			seSource_[i].clip = null;
		}
		for(int i=0;i<voiceSource_.Length;i++)
		{
			voiceSource_[i].clip = null;
		}
		
	}
	
}

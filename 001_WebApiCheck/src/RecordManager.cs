// The gameplay recording feature (the Lobi REC recorder): the player's on/off choice, the capture state, the tags a finished movie is posted with, and the result screenshot. The recorder SDK records nothing on this device, so capturing never starts.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class RecordManager : MonoBehaviour
{
	// What the movie shows, posted with it.
	public enum State
	{
		Politic,
		Quest,
		Event,
		Coop,
		Raid,
		Pvp,
		SelfBattle,
		VsOthersBattle,
	}

	// Tag keys of a posted movie.
	public const string bossName = "bossName";
	public const string crownNum = "crownNum";
	public const string stageId = "stageId";
	public const string stageName = "stageName";
	public const string isContinue = "isContinue";
	public const string isPerfect = "isPerfect";

	private const string useRecordKey_g = "isLobiUsed";
	private const string screenShotFileName_g = "lobiRecScreenShot.png";

	private bool isUseRecord_;
	private bool isMicEnable_;
	private string userName_ = string.Empty;

	public State TagType { get; set; }

	public bool lobiRecStartButtonActive { get; set; }

	// The recording feature is part of the game; whether this device can record is IsSupported.
	public bool IsEnable { get { return true; } }

	public bool IsUseRecord
	{
		get { return isUseRecord_; }
		set { isUseRecord_ = value; }
	}

	// True while a capture runs.
	public bool IsPlay { get; private set; }

	private void Awake()
	{
		isUseRecord_ = PlayerPrefs.GetInt(useRecordKey_g, 0) == 1;
	}

	public bool IsSupported()
	{
		return false;
	}

	// The record button shows only where recording works.
	public bool isShowLayout()
	{
		return IsSupported();
	}

	public void SetMicEnable(bool enable)
	{
		isMicEnable_ = enable;
	}

	public void StartCapturing()
	{
		if (!IsSupported())
		{
			return;
		}
		IsPlay = true;
	}

	public void StopCapturing()
	{
		IsPlay = false;
	}

	// Forced stop (errors, restart).
	public void stop()
	{
		StopCapturing();
	}

	// Runs for as long as the capture does.
	public IEnumerator playRecordTimer()
	{
		while (IsPlay)
		{
			yield return null;
		}
	}

	// Offers the finished movie for posting with the given tags; with no movie there is nothing to offer, and the recording is dropped.
	public IEnumerator presentLobiMovie(Dictionary<string, string> tags)
	{
		clear();
		yield break;
	}

	// Drops the recording and its screenshot.
	public void clear()
	{
		IsPlay = false;
		string path = screenShotPath();
		if (File.Exists(path))
		{
			File.Delete(path);
		}
	}

	// The result screenshot shown with the post dialog; nothing is drawn here, so there is no picture to write.
	public void snap()
	{
	}

	public string screenShotPath()
	{
		return Path.Combine(Application.persistentDataPath, screenShotFileName_g);
	}

	// The player's name, for the recorder's account.
	public void setNameTutorial(string name)
	{
		userName_ = name;
	}
}

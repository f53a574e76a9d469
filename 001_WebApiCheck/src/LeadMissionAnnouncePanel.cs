/*
 * Plays a show clip on a mission-clear banner and, while it plays, pushes the alpha_ field into
 * the background, icon, title and description colors every LateUpdate. init must run before show,
 * because it caches the Animation component, sets the fixed title text and hides root_. An
 * animation event calling endAnimEvent ends the alpha updates and fires the caller's callback.
 */
using UnityEngine;
using System;

public class LeadMissionAnnouncePanel : MonoBehaviour
{
	[SerializeField]
	float alpha_ = 0.0f;
	[SerializeField]
	GameObject root_;
	[SerializeField]
	UIButton bg_;
	[SerializeField]
	PackedSprite icon_;
	[SerializeField]
	SpriteText title_;
	[SerializeField]
	SpriteText desc_;

	Animation animation_;
	Action animEndCallback_;
	bool isPlayAnim_ = false;


	/// <summary>
	/// 初期化.
	/// </summary>
	public void init()
	{
		string title = Singleton<MessageTableAccessor>.Instance.getMessage("MissionMsg_Clear");
		title_.Text = title;
		animation_ = gameObject.GetComponent<Animation>();
		root_.SetActive(false);
		isPlayAnim_ = false;
	}

	/// <summary>
	/// 使う.
	/// </summary>
	public void show(string missionTitle, Action animEndCallback)
	{
		animEndCallback_ = animEndCallback;

		string cutted = StringUtil.clamp(missionTitle, 10);
		desc_.Text = cutted;
		play();
	}

	void play()
	{
		isPlayAnim_ = true;
		animation_.Play("leadMissionAnnounce_show");
	}

	//アニメイベントで呼ばれる.
	void endAnimEvent()
	{
		isPlayAnim_ = false;
		// The callback is cleared as it fires, so each show gets at most one end notice.
		if (animEndCallback_ != null)
		{
			Action callback = animEndCallback_;
			animEndCallback_ = null;
			callback();
		}
	}


	/// <summary>
	/// 可視状態を適用.
	/// </summary>
	void setAlpha()
	{
		bg_.color.a = alpha_;
		bg_.SetColor(bg_.color);

		icon_.color.a = alpha_;
		icon_.SetColor(icon_.color);

		title_.color.a = alpha_;
		title_.SetColor(title_.color);

		desc_.color.a = alpha_;
		desc_.SetColor(desc_.color);
	}

	void LateUpdate()
	{
		// LateUpdate runs after Unity evaluates animations, so whatever the clip writes to alpha_
		// this frame reaches the sprites. When no clip is playing, the colors stay as last set.
		if(isPlayAnim_ )
		{
			setAlpha();
		}

	}
}

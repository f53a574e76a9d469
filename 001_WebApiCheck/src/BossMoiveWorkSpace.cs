/*
 * Debug panel drawn with immediate-mode GUI that plays a boss Animator state and a camera
 * Animation clip by name, alone or together, and then pauses, resumes or steps them. A speed of 0
 * on the Animator, or on the current clip's AnimationState, marks that side as paused, and every
 * control reads that value back to choose which buttons to show. A single step sets a nonzero
 * speed plus a flag, and the next OnGUI call sets the speed back to 0. OnGUI is therefore both the
 * drawing loop and the timing loop. speed_ keeps the last valid nonzero speed typed into the text
 * field.
 */
using UnityEngine;

public class BossMoiveWorkSpace : MonoBehaviour
{
	[SerializeField] Animator bossAnimator_;
	[SerializeField] Animation cameraAnimation_;
	[SerializeField] UtilityCamera utilCamera_;
	/// <summary>
	/// State of the clip last started through this panel. It is replaced each time a named clip is
	/// played, so the speed and step controls act on the clip that is running.
	/// </summary>
	AnimationState cameraAnimeState_;
	bool isOpen_;
	/// <summary>
	/// Set by a step button. The next OnGUI call sets the matching speed back to 0 and clears the
	/// flag.
	/// </summary>
	bool isBossOneFramePlay_;
	bool isCameraOneFramePlay_;
	string stateName_ = string.Empty;
	string clipName_ = string.Empty;
	/// <summary>
	/// speed_ is the speed that gets applied. speedStr_ is the raw text of the field, parsed again
	/// on every OnGUI call.
	/// </summary>
	float speed_ = 1.0f;
	string speedStr_ = "1";

	// Use this for initialization
	void Start()
	{
		// Starts from the component's default clip, so the camera controls work before any name is
		// typed.
		clipName_ = cameraAnimation_.clip.name;
		cameraAnimeState_ = cameraAnimation_[clipName_];
		// Once makes the clip stop at its end instead of looping.
		cameraAnimation_.wrapMode = WrapMode.Once;
		utilCamera_.clear();
	}

	void OnGUI()
	{
		if (bossAnimator_ == null)
		{
			GUILayout.BeginArea(new Rect(Screen.width - 100, 0, 100, 20));
			GUILayout.Label("Animatorが見つかりません");
			GUILayout.EndArea();
			return;
		}

		if (cameraAnimation_ == null)
		{
			GUILayout.BeginArea(new Rect(Screen.width - 100, 0, 100, 20));
			GUILayout.Label("Animationが見つかりません");
			GUILayout.EndArea();
			return;
		}

		// Ends a single step started on an earlier call, so the animator only ran between that
		// call and this one.
		if (isBossOneFramePlay_)
		{
			bossAnimator_.speed = 0.0f;
			isBossOneFramePlay_ = false;
		}

		if (isCameraOneFramePlay_)
		{
			cameraAnimeState_.speed = 0.0f;
			isCameraOneFramePlay_ = false;
		}

		if (isOpen_)
		{
			GUI.Box(new Rect(Screen.width - 305, 30, 300 + 4, 500 + 4), GUIContent.none);

			GUILayout.BeginArea(new Rect(Screen.width - 303, 32, 300, 500));

			if (GUILayout.Button("Close"))
			{
				isOpen_ = false;
			}

			// Play requests are gathered in flags, so the separate buttons and the joint button
			// share one play path below.
			bool isPlayBoss = false;
			bool isPlayCamera = false;

			GUILayout.Label("キャラ");
			GUILayout.BeginHorizontal();
			stateName_ = GUILayout.TextField(stateName_, GUILayout.MinWidth(200));

			if (GUILayout.Button("状態再生"))
			{
				isPlayBoss = true;
			}
			GUILayout.EndHorizontal();

			GUILayout.Label("カメラ");
			GUILayout.BeginHorizontal();
			clipName_ = GUILayout.TextField(clipName_, GUILayout.MinWidth(200));

			if (GUILayout.Button("クリップ再生"))
			{
				isPlayCamera = true;
			}
			GUILayout.EndHorizontal();

			GUILayout.Space(10);

			if (GUILayout.Button("同時再生"))
			{
				isPlayBoss = true;
				isPlayCamera = true;
			}

			//再生の実行部
			if (isPlayBoss)
			{
				bossAnimator_.Play(stateName_);
			}

			if (isPlayCamera)
			{
				// An unknown name is logged and the old state is kept, so the controls keep acting
				// on the last valid clip.
				if (cameraAnimation_.GetClip(clipName_) != null)
				{
					cameraAnimation_.Play(clipName_, PlayMode.StopAll);
					// Fetched after Play so that later speed changes reach the clip now running.
					cameraAnimeState_ = cameraAnimation_[clipName_];
				}
				else
				{
					Debug.LogError("クリップが存在しません");
				}
			}

			GUILayout.Label("再生速度");

			GUILayout.BeginHorizontal();
			speedStr_ = GUILayout.TextField(speedStr_, GUILayout.MinWidth(100));
			GUILayout.Label("現在の速度 : " + speed_.ToString(), "box");
			GUILayout.EndHorizontal();
			{
				float toVal = 0;

				// This runs on every OnGUI call, not only on a button press. Non-numbers and 0 are
				// ignored because 0 is the pause marker. For example, typing 0.5 sets speed_ to
				// 0.5 and changes only a side that is running. A paused side stays paused and
				// picks up 0.5 on resume or step.
				if (float.TryParse(speedStr_, out toVal))
				{
					if (toVal != 0)
					{
						speed_ = toVal;

						if (bossAnimator_.speed != 0)
						{
							bossAnimator_.speed = speed_;
						}

						if (cameraAnimeState_ != null)
						{
							if (cameraAnimeState_.speed != 0)
							{
								cameraAnimeState_.speed = speed_;
							}
						}
					}
				}
			}

			GUILayout.Label("ーーーーーーーーーーーーーーーーーーーーーーー");

			GUILayout.Label("キャラ");
			if (bossAnimator_.speed != 0.0f)
			{
				if (GUILayout.Button("一時停止"))
				{
					bossAnimator_.speed = 0.0f;
				}
			}
			else
			{
				GUILayout.BeginHorizontal();

				if (GUILayout.Button("<<コマ戻し"))
				{
					// A negative speed plays the step backwards.
					bossAnimator_.speed = -speed_;
					isBossOneFramePlay_ = true;
				}

				if (GUILayout.Button(" 　再開　 ")) bossAnimator_.speed = speed_;

				if (GUILayout.Button("コマ送り>>"))
				{
					bossAnimator_.speed = speed_;
					isBossOneFramePlay_ = true;
				}

				GUILayout.EndHorizontal();
			}

			GUILayout.Label("カメラ");
			if (!cameraAnimation_.isPlaying)
			{
				GUILayout.Label("再生されてません");
			}
			else
			{
				if (cameraAnimeState_ == null)
				{
					GUILayout.Label("存在するクリップを再生してください");
				}
				else
				{
					if (cameraAnimeState_.speed != 0)
					{
						if (GUILayout.Button("一時停止"))
						{
							cameraAnimeState_.speed = 0.0f;
						}

						// Clip time counted in 60ths of a second and shown as seconds : remainder.
						// For example, time 2.5 gives frame 150, shown as 2 : 30.
						int frame = (int)(cameraAnimeState_.time * 60);
						GUILayout.Label("フレーム(だいたい) " + (frame / 60) + " : " + (frame % 60));

					}
					else
					{
						GUILayout.BeginHorizontal();

						if (GUILayout.Button("<<コマ戻し"))
						{
							cameraAnimeState_.speed = -speed_;
							isCameraOneFramePlay_ = true;
						}

						if (GUILayout.Button(" 　再開　 "))
						{
							cameraAnimeState_.speed = speed_;
						}

						if (GUILayout.Button("コマ送り>>"))
						{
							cameraAnimeState_.speed = speed_;
							isCameraOneFramePlay_ = true;
						}

						GUILayout.EndHorizontal();

						int frame = (int)(cameraAnimeState_.time * 60);
						GUILayout.Label("フレーム(だいたい) " + (frame / 60) + " : " + (frame % 60));
					}
				}
			}

			// Joint controls appear only when both sides are in the same state. A pause button
			// shows when both run, and step and resume buttons show when both are paused. Mixed
			// states show no buttons here.
			GUILayout.Label("同時操作");

			//同時操作！！
			if (bossAnimator_.speed != 0.0f && //bossは再生中(1)
					cameraAnimeState_ != null && //cameraのStateが取得されていて(2)
					cameraAnimeState_.speed != 0.0f && //cameraが再生中で(3)
					cameraAnimation_.isPlaying) //Animationコンポーネントがクリップを再生している状態であり(4)
			{
				if (GUILayout.Button("一時停止"))
				{
					cameraAnimeState_.speed = 0.0f;
					bossAnimator_.speed = 0.0f;
				}
			}
			else
			{
				if (bossAnimator_.speed == 0.0f && //bossは再生中でなく(1)
						cameraAnimeState_ != null && //cameraのStateが取得されていて(2)
						cameraAnimeState_.speed == 0.0f) //cameraも再生中でないとき(3)
				{
					GUILayout.BeginHorizontal();

					if (GUILayout.Button("<<コマ戻し"))
					{
						cameraAnimeState_.speed = -speed_;
						isCameraOneFramePlay_ = true;

						bossAnimator_.speed = -speed_;
						isBossOneFramePlay_ = true;
					}

					if (GUILayout.Button(" 　再開　 "))
					{
						cameraAnimeState_.speed = speed_;
						bossAnimator_.speed = speed_;
					}

					if (GUILayout.Button("コマ送り>>"))
					{
						cameraAnimeState_.speed = speed_;
						isCameraOneFramePlay_ = true;

						bossAnimator_.speed = speed_;
						isBossOneFramePlay_ = true;
					}

					GUILayout.EndHorizontal();
				}
			}

			GUILayout.EndArea();
		}
		else
		{
			GUILayout.BeginArea(new Rect(Screen.width - 100, 0, 100, 20));
			if (GUILayout.Button("Open"))
			{
				isOpen_ = true;
			}
			GUILayout.EndArea();
		}
	}
}

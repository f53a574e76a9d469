/*
 * Drives a tutorial finger in two modes: a summon tap that plays a numbered animation whose events
 * place or erase tutorial monsters on the map, and a repeating drag that presses at a start point,
 * slides to a target and lifts. setup must run first. Drag phases advance when animation events or
 * the frame task set toNext_, and stop runs whichever stop action the last play method installed.
 */
using UnityEngine;
using System.Collections;

public class InsertEventFinger : MonoBehaviour {
	private readonly string				animatorObjectName_		= "Animation";
	private readonly string				summonTapAnimNameFormat_= "summon_tap_{0:D2}";

	Animator							animator_;
	FingerAnimEventCaller				animEventCaller_;
	private InsertEventFrameTaskManager.FrameTask	frameTask_;

	private Vector3   					startPos_;
	private Vector3   					targetPos_;
	private Vector3   					targetVec_;
	private	int							frame_;
	private	float						timeByFrame_;

	private	bool						toNext_;
	private	InsertEventFrameTaskManager	frameTaskManager_;
	
	private System.Action				stopAntion_;

	//-------------------------------------------------------------
	public void setup(InsertEventFrameTaskManager frameTaskManager)
	{
		frameTaskManager_ = frameTaskManager;
        // Both play methods use animator_ and animEventCaller_, so this child must exist under the
        // finger.
        Transform animatorTra = transform.FindChild(animatorObjectName_);
        if(null == animatorTra)
        {
            return;
        }
		animator_ = animatorTra.gameObject.GetComponent<Animator>();
		animEventCaller_ = animatorTra.gameObject.GetComponent<FingerAnimEventCaller>();
	}

	//-------------------------------------------------------------
	public void playSummonTap(int animId, string monsterId, Vector3 rootPos, bool isLoop, System.Action endCallback = null)
	{
		PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
		if( null == map )
		{
			return;
		}

		PoliticMonsterManager monsterManager = map.MonsterManager;

		transform.localPosition = rootPos;

		animEventCaller_.clear();
		// Animation events report a screen position, which is converted to world space before a
		// tutorial monster is added there.
		animEventCaller_.PutUnitCallback_ = (pos)=>{
			Vector3 worldPos = map.getScreenToWorldPos(pos);
			monsterManager.addBattleTutorialMonster(monsterId, worldPos);
		};
		animEventCaller_.ClearUnitCallback_ = ()=>{
			monsterManager.eraseAllMonsterForTutorial();
		};

		// In the looping case no finish callback is set here, so endCallback is reached only for
		// one-shot taps.
		if( !isLoop )
		{
			animEventCaller_.TapFinishCallback_ = () =>{
				endCallback();
			};
		}

		// With the {0:D2} field, animId 3 gives summon_tap_03 under standard .NET formatting.
		animator_.Play(StringUtil.format(summonTapAnimNameFormat_, animId));

		// moveを即時更新
		//   アニメ再生直後にgetするとパラメーターが変更前のままなので1フレーム進めてする
		animator_.Update(Time.deltaTime);

		stopAntion_ = null;
	}
	
	//-------------------------------------------------------------
	public void playDrag(string side, Vector3 start, Vector3 target, int animFrame)
	{
        startPos_ = start;
        targetPos_ = target;
        frame_ = animFrame;
        // Converts the frame count to seconds at 60 fps: 30 frames gives 0.5 seconds.
        timeByFrame_ = animFrame / 60f;
        targetVec_ = targetPos_ - startPos_;
		frameTask_ = null;

        if( "right" == side )
        {
        	transform.localScale = new Vector3(-1, 1, 1);
        }
        else
        {
            transform.localScale = new Vector3(1, 1, 1);
        }

        stopAntion_ = new System.Action(stopDrag);

		animEventCaller_.DragDownFinishCallback_ = new System.Action(toNextCallback);
		animEventCaller_.DragUpFinishCallback_ = new System.Action(toNextCallback);

        // Starting by name is what lets stopDrag stop these coroutines by name; animLoop reruns
        // dragAnim, so the drag repeats until stopped.
        StartCoroutine("animLoop", "dragAnim");
	}

	//-------------------------------------------------------------
	public void stopDrag()
	{
		StopCoroutine("dragAnim");
		StopCoroutine("animLoop");

		// frameTask_ is non-null only while the slide phase runs, so a task is removed only when
		// stopping mid-slide.
		if( null != frameTask_ )
		{
			frameTaskManager_.removeTask(frameTask_);
		}
	}

	//-------------------------------------------------------------
	public void stop()
	{
		if( null != stopAntion_ )
		{
			stopAntion_();
		}
	}

	//-------------------------------------------------------------
	private IEnumerator dragAnim()
	{
		// 始点をセット
		toNext_ = false;
		transform.localPosition = startPos_;
		animator_.Play("finger_down");

		while(!toNext_)
		{
			yield return null;
		}
		// Resetting between phases keeps a flag set by the previous event from skipping the next
		// wait.
		toNext_ = false;

		// 始点→終点
		frameTask_ = frameTaskManager_.addTask(
			frame_,
			dragFrameUpdate,
			toNextCallback
		);

		while(!toNext_)
		{
			yield return null;
		}
		frameTask_ = null;
		toNext_ = false;

		// 終点をセット
		transform.localPosition = targetPos_;
		animator_.Play("finger_up");

		while(!toNext_)
		{
			yield return null;
		}
	}

	//-------------------------------------------------------------
	private IEnumerator animLoop(string animRoutineName)
	{
		while(true)
		{
			yield return StartCoroutine(animRoutineName);
		}
	}

	//-------------------------------------------------------------
	private Vector3 getUpdateVec(Vector3 start, Vector3 target, int animFrame)
	{
		Vector3 distance = target - start;
		return distance / animFrame;
	}

	//-------------------------------------------------------------
	private void toNextCallback()
	{
		toNext_ = true;
	}

	//-------------------------------------------------------------
	private void dragFrameUpdate(float dt)
	{
		// Each update moves by the share of the full vector that dt is of timeByFrame_: for a
		// 100-unit drag over 0.5 s, a dt of 1/60 s moves about 3.33 units.
		transform.localPosition += targetVec_ * dt / timeByFrame_;
	}

}

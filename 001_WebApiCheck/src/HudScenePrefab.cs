/*
 * Base for scene prefabs shown in the HUD. It can reparent itself under the HudRoot, and it has
 * coroutines that move one or more objects linearly between local positions over a time. Each move
 * runs frame by frame, snaps to the end position and then invokes its callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using UnityEngine;

public abstract class HudScenePrefab : ScenePrefab
{
	public void addToHudRoot()
	{
		// The z is saved before reparenting and put back afterwards, while x and y are reset to 0.
		float localPosZCash = transform.localPosition.z;
		var hudRoot = ServiceLocator<HudRoot>.Instance;
		hudRoot.addChild(this.gameObject);
		transform.localPosition = new Vector3(0f, 0f, localPosZCash);
	}

    /// <summary>
    /// One object with its start and end local positions, for the list form of moveObject.
    /// </summary>
    public class  moveAnimObject {
        public GameObject   obj_;
        public Vector3      start_;
        public Vector3      end_;

        public moveAnimObject(GameObject obj, Vector3 start, Vector3 end) {
            obj_    = obj;
            start_  = start;
            end_    = end;
        }

        /// <summary>
        /// Swaps start and end so the same entry can be played back in reverse.
        /// </summary>
        public void changeStartEnd() {
            Vector3     tmp;
            tmp     = start_;
            start_  = end_;
            end_    = tmp;
        }
    }

    /// <summary>
    /// Moves every listed object over the same animTime; run it with StartCoroutine.
    /// </summary>
    public IEnumerator moveObject(IList<moveAnimObject> objs, float animTime, Action callback) {
        float   time    = 0f;

        while( time < animTime ) {
            foreach( moveAnimObject obj in objs ) {
                // t is time divided by animTime; with animTime 0.5 and time 0.25 each object sits
                // halfway.
                obj.obj_.transform.localPosition = Vector3.Lerp(obj.start_, obj.end_, time * (1f / animTime));
            }
            time += Time.deltaTime;
            yield return null;
        }

        // The loop stops before t reaches 1, so end positions are set exactly here; an animTime of
        // 0 or less skips the loop and jumps straight here.
        foreach( moveAnimObject obj in objs ) {
            obj.obj_.transform.localPosition = obj.end_;
        }

        // Invoked without a null check, so a callback must be given.
        callback();
    }

    /// <summary>
    /// Single-object form of the move; it works the same way and also needs a non-null callback.
    /// </summary>
    public static IEnumerator moveObject(GameObject moveObj, Vector3 start, Vector3 end, float animTime, Action callback ) {
        float   time    = 0f;
        while( time < animTime ) {
            moveObj.transform.localPosition = Vector3.Lerp(start, end, time * (1f / animTime));
            time += Time.deltaTime;
            yield return null;
        }
        moveObj.transform.localPosition = end;
        callback();
    }

}

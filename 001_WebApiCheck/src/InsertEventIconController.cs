/*
 * Places tutorial arrows and gesture fingers on the icon layer for an insert-event sequence.
 * CommandValue reads one phase row of a sequence table into the values a command needs, and the
 * controller instantiates arrow or finger prefabs under the icon layer's centre anchor. Arrows are
 * kept in a list until clearArrow. Fingers are kept by FingerId_, and starting a gesture with an
 * id already in use stops and destroys the earlier finger. setup must run before any other method
 * so the collections exist.
 */
using UnityEngine;
using System.Collections.Generic;

public class InsertEventIconController : InsertEventControllerBase {
    public class CommandValue
    {
		/// <summary>
		/// FingerId_ starts at -1; the summon-tap properties are not set here, so MonsterId_ stays
		/// null until setGestureSummonTapValues runs.
		/// </summary>
		public CommandValue()
		{
			TargetName_	= string.Empty;
			AngleId_	= 0;
			Offset_		= Vector3.zero;
			FingerId_	= -1;
			Side_		= string.Empty;
			StartPos_	= Vector3.zero;
			TargetPos_	= Vector3.zero;
			Frame_		= 0;
		}

		public string TargetName_ { get; private set; }
		public int AngleId_ { get; private set; }
		public Vector3 Offset_ { get; private set; }

		public int FingerId_ { get; private set; }
		public string Side_ { get; private set; }
		public Vector3 StartPos_ { get; private set; }
		public Vector3 TargetPos_ { get; private set; }
		public int Frame_ { get; private set; }

		public int AnimId_ { get; private set; }
		public string MonsterId_ { get; private set; }
		public Vector3 RootPos_ { get; private set; }
		public bool IsLoop_ { get; private set; }

		//-------------------------------------------------------------
		public void setArrow(InsertEventSequenceTableAccessor table, int phase)
		{
			// Columns 1 to 4 of the phase row hold the target name, the angle id and the x and y
			// offset.
			TargetName_ = table.getStringValue(1, phase, string.Empty);

			// 位置のIDは1~と0~で統一しないと難しいので-1する
			AngleId_    = table.getIntValue(2, phase, 0) - 1;

			float offsetX = table.getFloatValue(3, phase, 0.0f);
			float offsetY = table.getFloatValue(4, phase, 0.0f);
			Offset_     = new Vector3(offsetX, offsetY, 0);
		}

		//-------------------------------------------------------------
		public void setGestureDragObjValues(InsertEventSequenceTableAccessor table, int phase, GameObject startGo, GameObject targetGo)
		{
			FingerId_	= table.getIntValue(1, phase, 0);
			Side_    	= table.getStringValue(2, phase, string.Empty);
			Frame_		= table.getIntValue(5, phase, 0);

			// Positions are taken relative to the main camera's world position with z dropped, so
			// an object at (5, 3) seen from a camera at (2, 1) gives (3, 2).
			Vector3 basePos = Camera.main.transform.position;
			Vector3 startPos = startGo.transform.position;
			Vector3 targetPos = targetGo.transform.position;

			StartPos_	= new Vector3(
							startPos.x - basePos.x,
							startPos.y - basePos.y,
							0
						);
			TargetPos_	= new Vector3(
							targetPos.x - basePos.x,
							targetPos.y - basePos.y,
							0
						);
		}

		//-------------------------------------------------------------
		public void setGestureDragPosValues(InsertEventSequenceTableAccessor table, int phase)
		{
			// Unlike the object variant, coordinates come straight from columns 3 to 6 and the
			// frame count from column 7.
			FingerId_	= table.getIntValue(1, phase, 0);
			Side_    	= table.getStringValue(2, phase, string.Empty);
			Frame_		= table.getIntValue(7, phase, 0);

			float startX = table.getFloatValue(3, phase, 0.0f);
			float startY = table.getFloatValue(4, phase, 0.0f);
			float targetX = table.getFloatValue(5, phase, 0.0f);
			float targetY = table.getFloatValue(6, phase, 0.0f);

			StartPos_	= new Vector3(startX, startY, 0);
			TargetPos_	= new Vector3(targetX, targetY, 0);
		}

		//-------------------------------------------------------------
		public void setGestureDragStopValues(InsertEventSequenceTableAccessor table, int phase)
		{
			// A stop command needs only the finger id used to look up the running finger.
			FingerId_	= table.getIntValue(1, phase, 0);
		}

		//-------------------------------------------------------------
		public void setGestureSummonTapValues(InsertEventSequenceTableAccessor table, int phase)
		{
			FingerId_	= table.getIntValue(1, phase, 0);
			AnimId_		= table.getIntValue(2, phase, 0);
			MonsterId_	= table.getStringValue(3, phase, string.Empty);
			IsLoop_		= table.getBoolValue(6, phase, false);

			float posX = table.getFloatValue(4, phase, 0.0f);
			float posY = table.getFloatValue(5, phase, 0.0f);

			RootPos_ = new Vector3(posX, posY, 0);
		}
	}

	private List<GameObject>				arrowList_;
	private Dictionary<int, InsertEventFinger>	fingerDict_;
	/// <summary>
	/// The index is the zero-based angle id and the value is the Z rotation in degrees: id 0 is 45,
	/// id 1 is 0, id 7 is 225.
	/// </summary>
	private float[]							angleList_	= new float[]{ 45, 0, 315, 90, 270, 135, 180, 225 };

	//-------------------------------------------------------------
	public override void setup(InsertEventSequencer inIEController)
	{
		base.setup(inIEController);

		arrowList_ = new List<GameObject>();
		fingerDict_ = new Dictionary<int, InsertEventFinger>();
	}

	//-------------------------------------------------------------
	public void createArrow(Vector3 pos, int angleId)
	{
		var prefab = sequencer_.getResource<GameObject>("arrow");
		var go = GameObject.Instantiate(prefab) as GameObject;
		var parentTra = sequencer_.LayerCntl_.getLayerAnchor(LayerController.LayerName.IconLayer, InsertEventLayer.Anchor.Center);
		go.transform.parent = parentTra;
		go.transform.localPosition = pos;

		float angle = 0;
		// Ids outside 0 to 7 fall back to no rotation; a table cell left empty reads as 0, becomes
		// -1 in setArrow, and lands here.
		if( angleList_.Length > angleId && 0 <= angleId )
        {
			angle = angleList_[ angleId ];
        }
		go.transform.localRotation = Quaternion.Euler(0, 0, angle);

		arrowList_.Add(go);
	}

	//-------------------------------------------------------------
	public void addArrow(CommandValue values)
	{
		Vector3 pos = Vector3.zero;
		// With a target name, the arrow sits at the target plus Offset_; without one, Offset_
		// alone is used relative to the anchor.
		if( 0 < values.TargetName_.Length )
        {
	        GameObject targetGo = GameObject.Find(values.TargetName_);
	        // A missing target logs an error and creates no arrow.
	        if( null == targetGo )
	        {
	            sequencer_.LogError("InsertEvent Error : Object not found. target name -> " + values.TargetName_);
	            return;
	        }

	        var parentTra = sequencer_.LayerCntl_.getLayerAnchor(LayerController.LayerName.IconLayer, InsertEventLayer.Anchor.Center);
	        // The world-space difference from the anchor, with z zeroed, is then used as the
	        // arrow's local position under that anchor.
	        Vector3 targetPos = targetGo.transform.position - parentTra.position;
	        targetPos.z = 0;
	        pos = targetPos + values.Offset_;
        }
        else
        {
        	pos = values.Offset_;
        }

		createArrow(pos, values.AngleId_);
	}

	//-------------------------------------------------------------
	public void playDrag(CommandValue values)
	{
		var prefab = sequencer_.getResource<GameObject>("gestureFinger");
		var go = GameObject.Instantiate(prefab) as GameObject;
		var parentTra = sequencer_.LayerCntl_.getLayerAnchor(LayerController.LayerName.IconLayer, InsertEventLayer.Anchor.Center);
		go.transform.parent = parentTra;

		InsertEventFinger finger = go.GetComponent<InsertEventFinger>();
		finger.setup(sequencer_.FrameTaskMng_);
		finger.playDrag(values.Side_, values.StartPos_, values.TargetPos_, values.Frame_);

		// The new finger is not yet in the dictionary, so this removes only an earlier finger with
		// the same id; without it, Add would throw on a duplicate key.
		stopFinger(values);
		fingerDict_.Add(values.FingerId_, finger);
	}
	
	//-------------------------------------------------------------
	public void stopFinger(CommandValue values)
	{
    	// Unknown ids are ignored. The finger is stopped before its object is destroyed, so its
    	// drag coroutines and any pending frame task are cancelled with it.
    	if( fingerDict_.ContainsKey(values.FingerId_) )
    	{
    		InsertEventFinger src = fingerDict_[values.FingerId_];
    		src.stop();
    		fingerDict_.Remove(values.FingerId_);
    		UnityEngine.Object.Destroy(src.gameObject);
    	}
	}

	//-------------------------------------------------------------
	public void playSummonTap(CommandValue values, System.Action callback)
	{
		var prefab = sequencer_.getResource<GameObject>("gestureFinger");
		var go = GameObject.Instantiate(prefab) as GameObject;
		var parentTra = sequencer_.LayerCntl_.getLayerAnchor(LayerController.LayerName.IconLayer, InsertEventLayer.Anchor.Center);
		go.transform.parent = parentTra;

		InsertEventFinger finger = go.GetComponent<InsertEventFinger>();
		finger.setup(sequencer_.FrameTaskMng_);

		// callback becomes the finger's end callback and fires only for non-looping taps.
		finger.playSummonTap(values.AnimId_, values.MonsterId_, values.RootPos_, values.IsLoop_, callback);

		stopFinger(values);
		fingerDict_.Add(values.FingerId_, finger);
	}

	//-------------------------------------------------------------
	public void clearArrow()
	{
		for (int count = 0; count < arrowList_.Count; ++count)
		{
			var go = arrowList_[count];
			UnityEngine.Object.Destroy(go.gameObject);
		}
		arrowList_.Clear();
	}

	public void clearGesture()
	{

	}
	//-------------------------------------------------------------
	public void clear()
	{
		// Only arrows are cleared; fingers stay registered until stopFinger removes them.
		clearArrow();
	}
}

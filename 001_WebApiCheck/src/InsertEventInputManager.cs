/*
 * Switches which input sources are live during an insert event. setup builds two invisible
 * full-screen buttons: one on the foreground layer that fires queued callbacks on tap, and one on
 * the UI mask layer that is shown to block UI input. setInputEneble maps a type string to the
 * matching switch. The map and camera switches set flags on the registered map, and clear restores
 * the default of event taps off and everything else on.
 */
using UnityEngine;

public class InsertEventInputManager : InsertEventControllerBase {
	UIButton						foregroundScreenButton_;
	UIButton						uiMaskCollider_;

	private	System.Action			callbackTask_;

	public static class InputType
	{
		public const string event_g		= "event";
		public const string ui_g			= "ui";
		public const string map_g			= "map";
		public const string camera_g		= "camera";
		public const string uiLock_g		= "uiLock";
		public const string multiTouch_g	= "multiTouch";
		public const string all_g			= "all";
	}
	//-------------------------------------------------------------
	public override void setup(InsertEventSequencer inIEController)
	{
		base.setup(inIEController);

		HudRoot hudRoot = ServiceLocator<HudRoot>.InstanceOrNull;
		// Without a HudRoot the buttons are never created, and clear and the event and UI switches
		// rely on them.
		if( null == hudRoot )
		{
			return;
		}

		foregroundScreenButton_ = createMaskButton("foregroundScreenButton",
			sequencer_.LayerCntl_.getLayerAnchor(LayerController.LayerName.ForegroundLayer, InsertEventLayer.Anchor.Center));

		HudUtil.setButtonDelegate(
			foregroundScreenButton_,
			null,
			()=>{
				// The task is copied and cleared before it runs, so each queued set fires once and
				// callbacks added during the call wait for the next tap.
				if( null != callbackTask_ )
				{
					System.Action tmpTask = callbackTask_;
					clearTask();
					tmpTask();
				}
			},
			false
        );

		uiMaskCollider_ = createMaskButton("uiMaskCollider",
			sequencer_.LayerCntl_.getLayerAnchor(LayerController.LayerName.UiMaskLayer, InsertEventLayer.Anchor.Center));

		clear();
	}

	//-------------------------------------------------------------
	public void addInputTask(System.Action callback)
	{
		// Callbacks combine as a multicast delegate, so one tap runs all of them in the order they
		// were added.
		callbackTask_ += callback;
	}

	//-------------------------------------------------------------
	public void clearTask()
	{
		callbackTask_ = null;
	}
	
	//-------------------------------------------------------------
	public void setInputEneble(string type, bool enable)
	{
		switch( type )
		{
		case InputType.event_g:
			setEventInputEnable(enable);
			break;
		case InputType.ui_g:
			setUiInputEnable(enable);
			break;
		case InputType.map_g:
			setMapInputEnable(enable);
			break;
		case InputType.camera_g:
			setMapCameraInputEnable(enable);
			break;
		case InputType.uiLock_g:
			setUiLockEnable(enable);
			break;
		case InputType.multiTouch_g:
			setMulitTouchEnable(enable);
			break;
		// all does not touch multi-touch, which keeps its current state.
		case InputType.all_g:
			setEventInputEnable(enable);
			setUiInputEnable(enable);
			setMapInputEnable(enable);
			setMapCameraInputEnable(enable);
			setUiLockEnable(enable);
			break;
		// An unknown type logs an error and changes nothing.
		default:
			sequencer_.LogError("InsertEvent Error : Invalid input_type. -> type : " + type);
			break;
		}
	}

	//-------------------------------------------------------------
	public void clear()
	{
		clearTask();
        setEventInputEnable(false);

		setUiInputEnable(true);
		setMapInputEnable(true);
		setMapCameraInputEnable(true);
		setUiLockEnable(true);
	}
	
	//-------------------------------------------------------------
	private void setEventInputEnable(bool enable)
	{
		foregroundScreenButton_.gameObject.SetActive(enable);
	}
	
	//-------------------------------------------------------------
	private void setUiInputEnable(bool enable)
	{
		// Inverted: enabling UI input hides the mask, and disabling it shows the mask.
		uiMaskCollider_.gameObject.SetActive(!enable);
	}
	
	//-------------------------------------------------------------
	private void setMapInputEnable(bool enable)
	{
		PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
		// With no map registered, the switch is silently skipped.
		if( null == map )
		{
			return;
		}

		map.Input.InsertEventInputEnable = enable ;
	}
	
	//-------------------------------------------------------------
	private void setMapCameraInputEnable(bool enable)
	{
		PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
		if( null == map )
		{
			return;
		}

		map.MapCamera.IsInsertEventValidControl = enable ;
	}
	
	//-------------------------------------------------------------
	private void setUiLockEnable(bool enable)
	{
		if( enable )
		{
			UIManager.instance.UnlockInput();
		}
		else
		{
			UIManager.instance.LockInput();
		}
	}

	//-------------------------------------------------------------
	private void setMulitTouchEnable(bool enable)
	{
		HudMain.MultiTouchEnable = enable;
	}
	
	//-------------------------------------------------------------
	private BoxCollider createMaskCollider(string goName, Transform parentTra)
	{
		float w = 0.0f;
		float h = 0.0f;

		HudRoot hudRoot = ServiceLocator<HudRoot>.InstanceOrNull;
		if( null != hudRoot )
		{
			w = hudRoot.ScreenWidthHalf * 2;
			h = hudRoot.ScreenHeightHalf * 2;
		}

		GameObject colliderGo = new GameObject(goName);
		BoxCollider col = colliderGo.AddComponent<BoxCollider>();
		// The collider is one unit deep and as wide and tall as the screen.
		col.size = new Vector3(w, h, 1);

		col.transform.parent = parentTra;
		col.transform.localPosition = Vector3.zero;

		return col;
	}


	//-------------------------------------------------------------
	private UIButton createMaskButton(string goName, Transform parentTra)
	{
		float w = 0.0f;
		float h = 0.0f;

		HudRoot hudRoot = ServiceLocator<HudRoot>.InstanceOrNull;
		if( null != hudRoot )
		{
			// Half sizes are doubled to the full screen size; without a HudRoot the size stays 0
			// by 0.
			w = hudRoot.ScreenWidthHalf * 2;
			h = hudRoot.ScreenHeightHalf * 2;
		}

		GameObject buttonGo = new GameObject(goName);
		UIButton button = buttonGo.AddComponent<UIButton>();
		// The renderer is turned off so the button draws nothing while still sized to cover the
		// screen.
		button.GetComponent<Renderer>().enabled = false;
		button.transform.parent = parentTra;
		button.transform.localPosition = Vector3.zero;
		button.SetSize(w, h);
		button.CalcSize();

		return button;
	}
}

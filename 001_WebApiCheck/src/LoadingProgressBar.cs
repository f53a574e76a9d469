/*
 * Drives a loading gauge toward target values, writes a percentage message for the current loading
 * state, and moves a floating ship along the frame at the gauge's position. update sets the
 * target, Update eases the gauge toward it every frame, and changeState swaps in a fresh ship
 * instance. Once the Start state reaches a full gauge, the ship is sent to fly away a single time.
 */
using UnityEngine;

public class LoadingProgressBar : MonoBehaviour 
{
	const float thresholdValue_ = 0.1f;

	[SerializeField]
	GaugeController gauge_;
	
	[SerializeField]
	SpriteText progressText_;
	
	[SerializeField]
	UIButton frame_;

	GameObject floatingShip_;

	bool isFinish_ = false;
	
	LoadingRoot.State state_;
	float targetValue_;

	float time_;
	float startTime_;
	
	GameObject shipObj_;

	void Start()
	{
		progressText_.Text = string.Empty;
		
		gauge_.Min = 0.0f;
		gauge_.Max = 1.0f;
		gauge_.Value = 0.0f;
		
		shipObj_ = SceneResources.load<GameObject>( "globalAssets.unity3d", "floatingShip" );
	}
	
	/// <summary>
	/// Switching to a different state resets the gauge to zero. time_ is used as a duration in
	/// seconds: with the gauge at 0.2 and a value of 0.7, time_ is 0.5, so the lerp factor reaches
	/// 1 half a second later.
	/// </summary>
	public void update( float value, LoadingRoot.State state )
	{
		if( state_ != state )
		{
			gauge_.Value = 0.0f;			
		}
				
		state_ = state;		
		targetValue_ = value;
		time_ = value - gauge_.Value;		
		startTime_ = Time.time;
	}
	
	public void changeState()
	{
		if( null != shipObj_ )
		{
			// The new ship takes the previous ship's local position before the old one is
			// destroyed, so the replacement appears in the same place.
			GameObject ship = GameObject.Instantiate( shipObj_ ) as GameObject;
			ship.transform.parent = transform;
			if( null != floatingShip_ )
			{
				ship.transform.localScale = ship.transform.localScale;
				ship.transform.localPosition = floatingShip_.transform.localPosition;
				
				GameObject.Destroy( floatingShip_ );
				floatingShip_ = null;
			}
			
			floatingShip_ = ship;
		}
	}
	
	void Update () 
	{
		// When the target is at or below the gauge, time_ is not positive and the gauge stays
		// where it is.
		if( 0.0f < time_ )
		{
			gauge_.Value = Mathf.Lerp( gauge_.Value, targetValue_, ( Time.time - startTime_ ) / time_ );
		}
		
		switch( state_ )
		{
		case LoadingRoot.State.Donwload:
		case LoadingRoot.State.Donwloaded:
			progressText_.Text = StringUtil.format( 
				ServiceLocator<LoadingRoot>.Instance.getMessage( "loadingMsg" ), 
				( gauge_.Value * 100.0f ).ToString( "f2" ) 
			);
			break;
			
		case LoadingRoot.State.Start:
			gauge_.UpdateSec = 1.0f;
			progressText_.Text = StringUtil.format( 
				ServiceLocator<LoadingRoot>.Instance.getMessage( "gameStartingMsg" ), 
				( gauge_.Value * 100.0f ).ToString( "f2" ) 
			);
			break;
		
		default:
			progressText_.Text = string.Empty;
			break;
		}

		if( false == isFinish_ && null != floatingShip_ )
		{			
			Vector3 pos = frame_.transform.position;
			// Starts at the frame's left edge and moves right by gauge times width. With a width
			// of 200 and a gauge of 0.5, the ship sits at the frame's center.
			floatingShip_.transform.position = new Vector3( pos.x - frame_.width * 0.5f + gauge_.Value * frame_.width , pos.y - 40, pos.z - 3 );

			if( state_ == LoadingRoot.State.Start && 1.0f <= gauge_.Value )
			{			
				isFinish_ = true;
				floatingShip_.GetComponent< FloatingShip >().flyAway();
			}
		}
	}
}

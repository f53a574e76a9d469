/*
 * Fills the loading screen's version, user ID and credit texts, optionally shows one randomly
 * picked tip, and registers the screen's anchors with a HudAspectAnchorAdjuster for the given
 * camera. Both setup methods run init first, which rebuilds the anchor list. For a loaded layout,
 * getAnchor may add a new anchor to that list before aspectAdjust appends the three serialized
 * anchors and hands them all to the adjuster.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class LoadingPanelParts : MonoBehaviour 
{
	[SerializeField]
	Transform anchorBottom_;
	[SerializeField]
	Transform anchorBottomLeft_;
	[SerializeField]
	Transform anchorTopLeft_;
	
	[SerializeField]
	SpriteText versionText_;
	[SerializeField]
	SpriteText userIdText_;
	[SerializeField]
	TextMesh creditText_;
	[SerializeField]
	LoadingTipsPanel tipsPanel_;
	
	List<Transform> anchors_;
	
	TipsTableAccessor tipsTableAccessor_;
	
	public void setupDefaultLayout( Camera camera )
	{
		init();
		
		tipsPanel_.gameObject.SetActive( false );

		aspectAdjust( camera );		
	}
	
	/// <summary>
	/// If the tips table has no keys, this returns right after init, leaving the tips panel's
	/// active state as it was.
	/// </summary>
	public void setupLoadedLayout( Camera camera, TextAsset tipsTextAsset, TextAsset tipsMsgTextAsset, string tipsAnchorName, Vector2 tipsPostion )
	{
		init();
			
		tipsTableAccessor_ = new TipsTableAccessor( tipsTextAsset, tipsMsgTextAsset );

		if( tipsTableAccessor_.Keys.Length <= 0 )
		{
			return;
		}

		tipsPanel_.gameObject.SetActive( true );

		// Keeps only the low 32 bits of the current tick count to seed the Xorshift generator.
		uint seed = (uint)( DateTime.Now.Ticks & 0xFFFFFFFF );
		Xorshift xorshift = new Xorshift( seed );
		int idx = xorshift.Range( 0, tipsTableAccessor_.Keys.Length - 1 );
		string key = tipsTableAccessor_.Keys[idx];				
		tipsPanel_.setup( tipsTableAccessor_.getIconName( key ), tipsTableAccessor_.getMsg( key ) );

		// This must run after init, which recreates anchors_, and before aspectAdjust, so that a
		// newly created anchor is registered with the adjuster.
		Transform anchor = getAnchor( tipsAnchorName );
		tipsPanel_.transform.parent = anchor;
		tipsPanel_.transform.localPosition = new Vector3( tipsPostion.x, tipsPostion.y, 0 );

		aspectAdjust( camera );
	}
	
	public void updateUserIdText()
	{
		LoadingRoot root = ServiceLocator<LoadingRoot>.Instance;
		Configs config = ServiceLocator<Configs>.Instance;

		userIdText_.Text = StringUtil.format( 
			root.getMessage( "userIdText" ),
			config.LoginId
		);
	}
		
	/// <summary>
	/// Replacing anchors_ on every setup keeps anchors from an earlier call out of the next
	/// adjustment.
	/// </summary>
	void init()
	{
		LoadingRoot root = ServiceLocator<LoadingRoot>.Instance;
		Configs config = ServiceLocator<Configs>.Instance;

		versionText_.Text = StringUtil.format( 
			root.getMessage( "versionText" ),
			config.BundleVer
		);

		creditText_.text = root.getMessage( "creditText" );

		updateUserIdText();

		anchors_ = new List<Transform>();
	}
	
	void aspectAdjust( Camera camera )
	{
		anchors_.Add( anchorBottom_ );
		anchors_.Add( anchorBottomLeft_ );
		anchors_.Add( anchorTopLeft_ );

		HudAspectAnchorAdjuster scaler = new HudAspectAnchorAdjuster();
		scaler.setup( transform );
		for( int i = 0; i < anchors_.Count; ++i )
		{
			scaler.addAnchor( anchors_[i] );
		}

		scaler.checkCamera( camera );
	}

	/// <summary>
	/// Maps a short code to an anchor. "b", "tl" and "bl" return the serialized anchors. Any other
	/// unknown code returns null.
	/// </summary>
	Transform getAnchor( string name )
	{
		string anchorName = null;

		switch( name )
		{
		case "t":
			anchorName = "top";
			break;
		case "b":
			return anchorBottom_;
		case "r":
			anchorName = "right";
			break;
		case "l":
			anchorName = "left";
			break;
		case "tr":
			anchorName = "topRight";
			break;
		case "tl":
			return anchorTopLeft_;
		case "br":
			anchorName = "bottomRight";
			break;
		case "bl":
			return anchorBottomLeft_;
		case "c":
			anchorName = "center";
			break;
		
		default:
			return null;
		}

		// The other listed codes get a new empty child at this object's local origin, named after
		// the code's direction. It is added to anchors_ so aspectAdjust can position it.
		Transform anchor = new GameObject( anchorName ).transform;
		anchor.parent = transform;
		anchor.localPosition = Vector3.zero;
		anchors_.Add( anchor );

		return anchor;
	}
}

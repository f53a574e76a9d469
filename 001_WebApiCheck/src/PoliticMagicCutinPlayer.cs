using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class PoliticMagicCutinPlayer : MonoBehaviour
	{
		/// <summary>
		/// {1:D2} pads the level to two digits. For example, base name "x" at level 3 gives
		/// "x_Front_03". The order matches LayerType.
		/// </summary>
		private static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> layerNames_g = Array.AsReadOnly( new string[]
		{
			"{0}_Front_{1:D2}",
			"{0}_Chara_{1:D2}",
			"{0}_Back_{1:D2}"
		});
		
		private static readonly string seId_g = "nt_anima_001";
		
		// --------------------------------------------
		
		private enum LayerType
		{
			Front,
			Chara,
			Back,
		}
		
		private GameObject root_;
		
		/// <summary>
		/// Converts screen pixels to world units. For example, orthographic size 5, aspect 1.5 and
		/// a 1500x1000 screen give x = 10*1.5/1500 = 0.01 and y = 10/1000 = 0.01.
		/// </summary>
		private Vector3 getScreenScale() {
			var conf      = ServiceLocator<Configs>.Instance;
			Vector2 scrSz = conf.ScreenSize;
			float height  = Camera.main.orthographicSize*2f;			
			Vector3 scale = Vector3.one;
			scale.x =  height*Camera.main.aspect / scrSz.x;
			scale.y =  height / scrSz.y ;
			
			return scale;
		}
		
		void Awake() {
			var hud = ServiceLocator<HudRoot>.Instance;
			root_   = new GameObject( "magicRoot" );
			root_.transform.parent        = hud.transform;
			root_.transform.localPosition = hud.transform.forward * 500f;
			
			var q = Quaternion.identity;
			q.eulerAngles = new Vector3(0f, 180f, 0);
			root_.transform.localRotation = q;
		}
		
		void OnDestroy()
		{
			if( null != root_ )
			{
				Destroy( root_ );
				root_ = null;
			}
		}
		
		public void play( string assetBaseName, int level, Action callback )
		{
			this.StartCoroutine( this.process( assetBaseName, level, callback ) );
		}
		
		public void clear(){}
		
		private void clearEffect( GameObject[] objs ) {
			for( int i = 0; i < objs.Length; ++ i ){
				if( null == objs[ i ] ) continue;
				Destroy( objs[ i ] );
			}
		}
		
		/// <summary>
		/// Plays a layered cut-in effect in front of the HUD. Awake builds a root under the HUD,
		/// 500 units along its forward axis and turned 180° about Y. play starts a coroutine that
		/// loads the Front, Chara and Back prefabs named from the base name and level, and creates
		/// them inactive under the root with a sound. After the frame ends it shows them, scales
		/// them to the screen, waits, destroys them and then calls the callback. OnDestroy removes
		/// the root.
		/// </summary>
		IEnumerator process( string assetBaseName, int level, Action callback ) {
			// Indexed by layer: 0 Front, 1 Chara, 2 Back.
			var prefabs = new GameObject[ 3 ];
			{
				for( int i = 0; i < PoliticMagicCutinPlayer.layerNames_g.Count; ++ i )
				{
					var prefabName = StringUtil.format( PoliticMagicCutinPlayer.layerNames_g[ i ], assetBaseName, level );
					prefabs[ i ] = SceneResources.load<GameObject>( prefabName );
				}
			} yield return null;
			
			for( int i = 0; i < PoliticMagicCutinPlayer.layerNames_g.Count; ++ i )
			{
				if( null == prefabs[ i ] ) continue;
			}
			
			// エフェクトインスタンス作成.
			var layerEffects = new GameObject[ 3 ];
			{
				for( int i = 0; i < PoliticMagicCutinPlayer.layerNames_g.Count; ++ i )
				{
					// A prefab that failed to load is skipped here and leaves its layer empty.
					if( null == prefabs[ i ] ) continue;
					var inst = GameObject.Instantiate( prefabs[ i ] ) as GameObject;
					inst.transform.parent        = root_.transform;
					inst.transform.localPosition = Vector3.zero;
					
					var rot = Quaternion.identity;
					inst.transform.localRotation = rot;
					// Kept inactive until after the end of the frame, when all layers are shown
					// together.
					inst.SetActive( false );
					layerEffects[ i ] = inst;
				}
			}
			ServiceLocator<SoundPlayer>.Instance.sePlay( PoliticMagicCutinPlayer.seId_g );

			yield return new WaitForEndOfFrame();
			
			for( int i = 0; i < PoliticMagicCutinPlayer.layerNames_g.Count; ++ i )
				if( null != layerEffects[ i ] ) layerEffects[ i ].SetActive( true );

			// ElemParticle都合で、Destroy時間を利用
			var waitSec = 1f;
			// The wait comes from the Front layer's kill time when it has that component.
			// Otherwise it is 1 second.
			var script = null != layerEffects[ 0 ] ? layerEffects[ 0 ].GetComponent<eff_Anima_Effect_Destroy>() : null;
			if( null != script )
			{
				waitSec = script.KillTime;
			}
			
			var scale = this.getScreenScale();
			// Back gets the non-uniform scale so it fills the screen. Front and Chara use y on
			// both axes to keep their aspect. For example, (0.012, 0.01) becomes (0.01, 0.01).
			if( null != layerEffects[ 2 ] ) layerEffects[ 2 ].transform.localScale = scale;
			scale.x = scale.y;
			if( null != layerEffects[ 0 ] ) layerEffects[ 0 ].transform.localScale = scale;
			if( null != layerEffects[ 1 ] ) layerEffects[ 1 ].transform.localScale = scale;
			
			yield return new WaitForSeconds( waitSec );
			
			this.clearEffect( layerEffects );
			layerEffects = null;
			
			// The callback fires only after the layers have been destroyed.
			if( null != callback ) callback();
		}
	}

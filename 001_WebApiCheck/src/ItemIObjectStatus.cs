/*
 * Item icon component that pairs an itemObject with a count label in sprite text, with static
 * helpers that load its prefab from globalAssets.unity3d, clone it and destroy it.
 */
using UnityEngine;

/// <summary>
/// アイテムアイコン表示
/// </summary>
public class ItemIObjectStatus : MonoBehaviour
{
		int						usenumber_;						//!< 所持数

		[SerializeField] itemObject		itmeObject_ = null;				//!< アイテムアイコン
		[SerializeField] SpriteText		numberText_ = null;				//!< 数表示

		//--------------------------------------------------------------------------
		/**
		\brief	プロパティ:所持数
		*/
		//--------------------------------------------------------------------------
		public int useNumber
		{
			get
			{
				return this.usenumber_;
			}

			set
			{
					this.usenumber_ = value;
					
					// Setting the count also rewrites the label, for example 3 shows as "x3". The
					// getter returns the stored number, not the text.
					this.numberText_.Text = "x" + value.ToString();
			}
		}

		//--------------------------------------------------------------------------
		/**
		\brief	プロパティ:数表示スプライトテキスト
		*/
		//--------------------------------------------------------------------------
		public SpriteText numberSpriteText
		{
				get
				{
						return this.numberText_;
				}
		}

        //--------------------------------------------------------------------------
        /**
        \brief	プロパティ:アイテムオブジェクト
        */
        //--------------------------------------------------------------------------
        public itemObject itemObject
        {
            get
            {
                return itmeObject_;
            }

            set
            {
            }
        }

		public static GameObject createPrefab()
		{
			// Only loads the prefab; createInst clones it, so one loaded prefab can serve many
			// icons.
			GameObject	prefab	= SceneResources.load<GameObject>("globalAssets.unity3d", "itemIconStatus");
			
			return prefab;
		}

		public static ItemIObjectStatus createInst(GameObject in_prefab)
		{
			// Returns null for a null prefab. Otherwise it returns the ItemIObjectStatus on the
			// clone, which is null if the prefab has none.
			if( null == in_prefab ){ return null; }

			GameObject			inst	= Instantiate( in_prefab ) as GameObject;
			ItemIObjectStatus	comp	= inst.GetComponent<ItemIObjectStatus>();
			
			return comp;
		}

		public static void deleteInst( ItemIObjectStatus in_inst )
		{
			if( null == in_inst ){ return; }

			// Destroys the whole GameObject holding the component and ignores null.
			GameObject.Destroy( in_inst.gameObject );
		}
		
		// Use for initialization
		void Start ()
		{
				
		}
}

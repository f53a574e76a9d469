/*
 * Colours a chat name background by crown count. sortColor fills a static list, shared by all
 * instances and built once per process, with one colour and minimum crown per Pvp_class row,
 * sorted by descending minimum. setColor needs that list filled first and picks the first entry
 * whose minimum does not exceed the crown.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// チャット框のクラウンによって背景色変化の担当
/// </summary>
[RequireComponent( typeof( Image ) )]
public class ChatItem_NameBg : UIBehaviour
{
	#region Field

	/// <summary>
	/// 枠の色配列
	/// </summary>
	private NameBaseColor[] colors_;

	/// <summary>
	/// クラウンによって色ランク分け
	/// </summary>
	private static List<NameBaseColor> crownUpperSort_ = null;

	#endregion Field



	#region public メソッド

	/// <summary>
	/// 色を設定
	/// </summary>
	public void sortColor()
	{
		if ( crownUpperSort_ == null )
		{
			var pvp_class_table = Singleton<Pvp_classTableAccessor>.Instance;
			crownUpperSort_ = new List<NameBaseColor>();

			foreach ( var id in pvp_class_table.Keys )
			{
				var array = pvp_class_table.getChat_rgb( id );
				Color32 color = new Color32( (byte)(double)array[0], (byte)(double)array[1], (byte)(double)array[2], (byte)(double)array[3] );
				crownUpperSort_.Add( new NameBaseColor( color, (int)(double)pvp_class_table.getCrown( id ) ) );
			}

			// Sorted in descending order of min_, so the first match in setColor is the highest
			// tier reached.
			crownUpperSort_.Sort( ( x, y ) => { return y.min_ - x.min_; } );
		}
	}

	/// <summary>
	/// 色設定
	/// </summary>
	/// <param name="crown"></param>
	public void setColor( int crown )
	{
		var image = GetComponent<Image>();
		for ( int i = 0; i < crownUpperSort_.Count; i++ )
		{
			var data = crownUpperSort_[i];
			if ( data.min_ <= crown )
			{
				image.color = crownUpperSort_[i].color_;
				return;
			}
		}

		// A crown below every threshold falls back to the last (lowest) tier, e.g. minimums 100,
		// 50 and 0 give the 50 entry for crown 70.
		image.color = crownUpperSort_[crownUpperSort_.Count - 1].color_;
	}

	#endregion public メソッド
}

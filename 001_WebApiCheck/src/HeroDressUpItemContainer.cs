/*
 * Holds the item cells of one scroll-list row for HeroDressUpList to fill.
 */
using UnityEngine;

[RequireComponent(typeof(UIListItemContainer))]
public class HeroDressUpItemContainer : MonoBehaviour {
		public HeroDressUpItem[] dressUpItems_;
}

// Base of the shop item fillers, which fill a shop item object from its table row.
using UnityEngine;

public class ShopItemObjFillingBase : MonoBehaviour
{
}

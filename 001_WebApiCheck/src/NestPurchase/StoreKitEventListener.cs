/*
 * An empty Unity component in the NestPurchase namespace, with no members.
 */
using UnityEngine;

namespace NestPurchase {
public class StoreKitEventListener : MonoBehaviour {
}
}

// Component the session keeper creates next to GameRestarter for errors after which a request is tried again; the callers use none of its members.
using UnityEngine;

public class RetryErrorNotifier : MonoBehaviour
{
}

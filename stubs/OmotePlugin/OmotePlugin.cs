// Stand-in for the push-notification plug-in (OmotePlugin): calls are accepted and nothing is sent.
using UnityEngine;

public class OmotePlugin : MonoBehaviour
{
    public string country;

    public void SendSession() { }

    public void SendConversion(string code) { }
}

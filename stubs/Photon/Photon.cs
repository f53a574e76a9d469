// Stand-in for the Photon client library (ExitGames.Client.Photon): no Photon server is here, so a peer connects to nothing and says so through the listener's status callback.
using System.Collections.Generic;

namespace ExitGames.Client.Photon
{
    public enum ConnectionProtocol : byte { Udp }

    // No level is named by the callers; the listener only receives it.
    public enum DebugLevel : byte { }

    public enum StatusCode
    {
        Connect,
        Disconnect,
        ExceptionOnConnect,
    }

    // Photon's own table type, keyed by any object.
    public class Hashtable : Dictionary<object, object> { }

    public class OperationResponse
    {
        public byte OperationCode;
        public short ReturnCode;
        public Dictionary<byte, object> Parameters = new Dictionary<byte, object>();
    }

    public class EventData
    {
        public byte Code;
        public Dictionary<byte, object> Parameters = new Dictionary<byte, object>();
    }

    public interface IPhotonPeerListener
    {
        void DebugReturn(DebugLevel level, string message);
        void OnOperationResponse(OperationResponse operationResponse);
        void OnStatusChanged(StatusCode statusCode);
        void OnEvent(EventData eventData);
    }

    public class PhotonPeer
    {
        readonly IPhotonPeerListener listener_;
        bool connecting_;
        bool disconnecting_;

        public PhotonPeer(IPhotonPeerListener listener, ConnectionProtocol protocolType)
        {
            listener_ = listener;
        }

        // Starts an attempt; its outcome arrives from Service as a status callback.
        public bool Connect(string serverAddress, string applicationName)
        {
            connecting_ = true;
            return true;
        }

        // Dispatches the pending outcome: a requested disconnect, or a failed attempt (no server is reachable) and the peer disconnected.
        public void Service()
        {
            if (disconnecting_)
            {
                disconnecting_ = false;
                listener_.OnStatusChanged(StatusCode.Disconnect);
                return;
            }
            if (!connecting_) return;
            connecting_ = false;
            listener_.OnStatusChanged(StatusCode.ExceptionOnConnect);
            listener_.OnStatusChanged(StatusCode.Disconnect);
        }

        // Drops a pending attempt; the Disconnect status arrives from Service.
        public void Disconnect()
        {
            connecting_ = false;
            disconnecting_ = true;
        }

        // Not connected, so nothing is sent.
        public bool OpCustom(byte customOpCode, Dictionary<byte, object> customOpParameters, bool sendReliable)
        {
            return false;
        }
    }
}

namespace Photon
{
    // The namespace is imported by a uScript file that calls nothing in it.
    internal static class NamespaceImport { }
}

/*
 * Wraps a Photon peer over UDP and reacts to its callbacks. connect() records whether Connect
 * succeeded, and service() pumps the peer only after that, so callbacks arrive only while
 * service() keeps being called. Once the Connect status arrives, it sends operation 255 with a
 * room name. A successful reply to 255 sends operation 253 carrying event code 101 and a text
 * hashtable. OnEvent reads the parameters of events 255 and 101.
 */
using UnityEngine;
using ExitGames.Client.Photon;
using System.Collections.Generic;
using AssemblyCSharp;
using MsgPack;

namespace AssemblyCSharp
{
	public class PhotonTestListener : IPhotonPeerListener
	{
		string serverUrl_ ;
		PhotonPeer peer_;
		bool connected_;

				// photon部-01:CONNECT
		public PhotonTestListener(string serverUrl) 
		{
			serverUrl_ = serverUrl;
			peer_ = new PhotonPeer(this, ConnectionProtocol.Udp);
		}

		public void connect(string applicationName)
		{
			// connected_ stays false if Connect returns false, and then service() never calls
			// Service.
			connected_ = peer_.Connect(serverUrl_, applicationName);
		}
				//切断タイミング。serviceとPhotonが切れた場合はOnStatusChangedに来る。
		public void service()
		{
			if(connected_){
				peer_.Service();
			}

		}


		public void DebugReturn(DebugLevel level, string message)
		{
		}

		//
		// Photon Server から情報を受け取った時、ここが呼ばれます。
		//

		// 操作に対する返信
		public void OnOperationResponse(OperationResponse operationResponse)
		{
			// このコールバックは一度しか来ないはず.
			if(operationResponse.ReturnCode != 0){return;}

			// Responses with a non-zero return code have already returned above, so only
			// successful ones reach here.
			switch(operationResponse.OperationCode){
			case 255:	//「部屋へのログインリクエスト」の場合
				int playerNumber = (int)operationResponse.Parameters[254]; //デフォで返却される、自分の値

				// 送信-001:「メッセージの送信」
				var sendData = new Dictionary<byte, object>();
				sendData[(byte)244] = (byte)101;
				var textData = new Hashtable();
				textData[(byte)1] = "Hello Uniy 3D!";
				sendData[(byte)245] = textData;
				// Parameter 244 carries 101, the code that OnEvent's text case matches; the final
				// true requests reliable delivery.
				peer_.OpCustom(253, sendData, true);
				break;
			}
		}

		// 切断などのステータスコールバック
		public void OnStatusChanged(StatusCode statusCode) 
		{
			switch(statusCode) {
			case StatusCode.Connect: //交信確立
				string DemoRoomName = "MyRoomName";
				// 参加ルームの指定
				var sendData = new Dictionary<byte, object>();
				sendData[(byte)255] = DemoRoomName;
				// The join is sent from the Connect status so it goes out only once the connection
				// is established.
				peer_.OpCustom(255, sendData, true);	
				break;
			}
		}

		// OnEvent受信
		public void OnEvent(EventData eventData)
		{
			switch(eventData.Code) {
			case 255:	// 255:何かしらのログインが行われたら
				int playerNumber = (int)eventData.Parameters[254];//デフォで返却される、自分の値

				int[] allPlayerDatas = (int[])eventData.Parameters[252];

				// 一つのパケットデータでクライアント数バイト, 1体あたり3パケット(x, y, rot)
				// N, X, Y, ANG, X, Y, ANG, X, Y, ANG, ... という並びで来ます。
					foreach(int a in allPlayerDatas) {
				}
				break;
			case 101:	// 通信のテキストが来たら
				int targetNumber = (int)eventData.Parameters[254];	//デフォで返却される、自分の値
				
				Hashtable recievedData = (Hashtable)eventData.Parameters[245];
				break;

			}
		
		}
	}
}

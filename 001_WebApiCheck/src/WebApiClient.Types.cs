// WebApiClient's nested types: the callback delegates, the per-request record, the held responses and the check-point counter.
using System;
using System.Collections;
using System.Collections.Generic;
using BestHTTP;

public partial class WebApiClient
{
	public delegate void Responder(object result);

	public delegate void ErrorNotifer(string api, string error, bool hasConnection);

	public delegate bool ErrorFilter(object result);

	public delegate bool RetransmissionFilter(object result);

	public delegate IEnumerator DisconnectNotifer(bool isDisconnect);

	public enum ServerType
	{
		Api,
		ChatApi,
	}

	public enum ErrorBehavior
	{
		Default,
		ShowDialogOneButtonRetry,
		NeglectAndSkip,
	}

	// Values of the "result" field that the server answers with.
	public enum CommonResult
	{
		Success = 0,
		Failed = -1,
		FriendRequestError = -2,
		ParameterError = -3,
		Failed_AnteChallengeInterval = -4,
		NotYetStart = -5,
	}

	// Negative "result" values of a guild invitation.
	public enum GuildResult
	{
		InviteFailedMessageBlank = -1,
		InviteFailedMessageLong = -2,
		InviteFailedMessageMatch_RoleUser = -3,
		InviteFailedMessageMatch_RoleBot = -4,
		InviteFailedMessageTimeout = -5,
		InviteFailedSameGuild = -6,
		InviteFailedInviteeLv = -7,
		InviteFailedOwnGuildLv = -8,
	}

	private class Parameter
	{
		public string api_;
		public Hashtable parameter_;
		public bool isUseMsgPack_;
		public CheckPointCallback checkPoint_;
		public Responder responder_;
		public Func<object, object> responseFilter_;
		public int noteType_;
		public bool isSequentialResponse_;
		public ServerType serverType_;
		public ErrorBehavior errorBehavior_;
		public HTTPRequest request_;
		public int retryNum_ = -1;	// retries after a failed send; below 0 takes Configs.WebAPIErrorRetryCountEx

		public Parameter(string api, Hashtable parameter, bool isUseMsgPack, CheckPointCallback checkPoint, Responder responder, Func<object, object> responseFilter, int noteType, bool isSequentialResponse, ServerType serverType, ErrorBehavior errorBehavior)
		{
			api_ = api;
			parameter_ = parameter;
			isUseMsgPack_ = isUseMsgPack;
			checkPoint_ = checkPoint;
			responder_ = responder;
			responseFilter_ = responseFilter;
			noteType_ = noteType;
			isSequentialResponse_ = isSequentialResponse;
			serverType_ = serverType;
			errorBehavior_ = errorBehavior;
		}

		// Drops the request, aborting it if it is still under way.
		public void clearRequest()
		{
			if (request_ != null) {
				request_.Abort();
				request_ = null;
			}
		}
	}

	// Holds a finished request's result until Update hands it to the responder, in the order the requests ended.
	private class SequentialResponse
	{
		private readonly int requestId_;
		private Responder responder_;
		private object result_;

		public SequentialResponse(int requestId)
		{
			requestId_ = requestId;
		}

		public bool HasResponder { get { return responder_ != null; } }

		public void setResponse(Responder responder, object result)
		{
			responder_ = responder;
			result_ = result;
		}

		// Hands the result to its responder and remembers the request id among the last few.
		public void call(ref Queue<int> historyOfRequestIds)
		{
			historyOfRequestIds.Enqueue(requestId_);
			while (historyOfRequestIds.Count > MaxHistoryOfRequestIds_g) {
				historyOfRequestIds.Dequeue();
			}
			responder_(result_);
		}
	}

	// Counts the requests sent inside a check point down as they end, then runs the callback.
	private class CheckPointCallback
	{
		private int remaining_;
		private Action callback_;

		public void process(int httpCallCount, Action callback)
		{
			remaining_ = httpCallCount;
			callback_ = callback;
		}

		public void passing()
		{
			if (callback_ == null) {
				return;
			}
			remaining_--;
			if (remaining_ <= 0) {
				Action callback = callback_;
				callback_ = null;
				callback();
			}
		}
	}
}

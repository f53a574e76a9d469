// Queue of server calls: each queued function gets the WebApiClient once the calls before it have been answered, so requests go out one after another.
// sequential calls are dropped by dropAllRequests; predicable calls (whose outcome the game has already applied) and reliable calls are kept.
using System.Collections.Generic;
using UnityEngine;

public class RpcQueue : MonoBehaviour
{
	public delegate void Function(object sender);

	private class Request
	{
		public Function function_;
		public bool isKeptOnDrop_;
	}

	private readonly List<Request> requests_ = new List<Request>();

	public WebApiClient Sender { get { return ServiceLocator<WebApiClient>.Instance; } }

	public void sequential(Function function)
	{
		add(function, false);
	}

	public void predicable(Function function)
	{
		add(function, true);
	}

	public void reliable(Function function)
	{
		add(function, true);
	}

	public void dropAllRequests()
	{
		requests_.RemoveAll(request => !request.isKeptOnDrop_);
	}

	private void add(Function function, bool isKeptOnDrop)
	{
		Request request = new Request();
		request.function_ = function;
		request.isKeptOnDrop_ = isKeptOnDrop;
		requests_.Add(request);
	}

	void Update()
	{
		WebApiClient client = ServiceLocator<WebApiClient>.Instance;
		while (requests_.Count > 0 && !client.IsRunning) {
			Request request = requests_[0];
			requests_.RemoveAt(0);
			request.function_(client);
		}
	}
}

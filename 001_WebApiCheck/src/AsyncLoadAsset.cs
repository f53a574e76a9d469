// One queued AsyncAssetLoader request: has the Loader fetch the bundle fileName in groupName, takes assetName
// (or, for ObjectArray, every asset) out of it, at once or by an async request, and hands it to the callback.
using System.Collections;
using UnityEngine;

public class AsyncLoadAsset<T>
{
	private System.Action<object> callback_;
	private bool cancelled_;

	public void load(string fileName, string assetName, string groupName, bool isAsync, System.Action<object> callback)
	{
		callback_ = callback;
		cancelled_ = false;
		ServiceLocator<Loader>.Instance.load(groupName, fileName, delegate(string name, object result)
		{
			if (cancelled_)
			{
				return;
			}
			AssetBundle bundle = result as AssetBundle;
			if (typeof(T) == typeof(AsyncAssetLoader.ObjectArray))
			{
				finish(new AsyncAssetLoader.ObjectArray((null != bundle) ? bundle.LoadAllAssets() : null));
			}
			else if (null == bundle)
			{
				finish(null);
			}
			else if (isAsync)
			{
				ServiceLocator<AsyncAssetLoader>.Instance.StartCoroutine(waitRequest(bundle.LoadAsyncU5S(assetName, typeof(T))));
			}
			else
			{
				finish(bundle.LoadU5S(assetName, typeof(T)));
			}
		});
	}

	private IEnumerator waitRequest(AssetBundleRequest request)
	{
		while (!request.isDone)
		{
			yield return null;
		}
		finish(request.asset);
	}

	private void finish(object asset)
	{
		System.Action<object> callback = callback_;
		if (cancelled_ || null == callback)
		{
			return;
		}
		callback(asset);
	}

	// The callback is not called after cancel.
	public void cancel()
	{
		cancelled_ = true;
	}

	public void clear()
	{
		callback_ = null;
	}
}

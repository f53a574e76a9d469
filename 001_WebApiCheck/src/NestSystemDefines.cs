// System settings the server's admin pages set (system/get_system_defines), loaded once at login; "is_div_download" turns on the split first download.
using System;
using System.Collections;

public class NestSystemDefines
{
	private HashAccessor defines_ = new HashAccessor(new Hashtable());

	public bool IsDivDownLoad { get { return defines_.getBool("is_div_download"); } }

	public void load(Action<Hashtable> callback)
	{
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender) {
			((WebApiClient)sender).getSystemDefines(delegate(object result) {
				Hashtable hash = result as Hashtable;
				defines_ = new HashAccessor(hash ?? new Hashtable());
				if (callback != null) {
					callback(hash);
				}
			});
		});
	}
}

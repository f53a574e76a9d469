// One table-bundle load during install: drops the tables read so far, has TableResources load the bundle of
// this version and hash, then reports and removes its own object.
using System;
using UnityEngine;

public class TableLoad : MonoBehaviour
{
	public void setup(int version, uint hash, Action onFinish)
	{
		TableAccessorCore.releaseAll();
		ServiceLocator<TableResources>.Instance.loadTable(version, hash, delegate()
		{
			if (null != onFinish)
			{
				onFinish();
			}
			Destroy(gameObject);
		});
	}
}

// One table-bundle load during install: drops the tables read so far (and the sound player's table of them), has
// TableResources load the bundle of this version and hash, builds the sound player's table from it, then reports and
// removes its own object.
using System;
using UnityEngine;

public class TableLoad : MonoBehaviour
{
	public void setup(int version, uint hash, Action onFinish)
	{
		ServiceLocator<SoundPlayer>.Instance.clearSeTable();
		TableAccessorCore.releaseAll();
		ServiceLocator<TableResources>.Instance.loadTable(version, hash, delegate()
		{
			ServiceLocator<SoundPlayer>.Instance.setup();
			if (null != onFinish)
			{
				onFinish();
			}
			Destroy(gameObject);
		});
	}
}

// One table-bundle load during install: drops the tables read so far (and the sound player's effect table read
// from them), has TableResources load the bundle of this version and hash, reads the sound player's effect table
// anew, then reports and removes its own object.
using System;
using UnityEngine;

public class TableLoad : MonoBehaviour
{
	public void setup(int version, uint hash, Action onFinish)
	{
		SoundPlayer soundPlayer = ServiceLocator<SoundPlayer>.Instance;
		soundPlayer.clearSeTable();
		TableAccessorCore.releaseAll();
		ServiceLocator<TableResources>.Instance.loadTable(version, hash, delegate()
		{
			soundPlayer.setup();
			if (null != onFinish)
			{
				onFinish();
			}
			Destroy(gameObject);
		});
	}
}

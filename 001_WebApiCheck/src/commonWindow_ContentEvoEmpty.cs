/*
 * Fills four evolution material slots: the first entries of the "fablics" list become monster
 * sprites, and the remaining slots are copies of the empty slot template.
 */
using System.Collections;
using UnityEngine;

public class commonWindow_ContentEvoEmpty : commonWindow_ContentBase
{
	#region 変数
	[SerializeField]
	private GameObject slotObj_;

	private const int maxSlot_ = 4;
	private const float slotWidth = 120;
	#endregion


	#region メソッド
	/// <summary>
	/// 初期化処理
	/// </summary>
	public override void setup(Hashtable hash, toBackCall toBack)
	{
		base.setup(hash, toBack);
		
		System.Collections.Generic.List<string> fablics = (System.Collections.Generic.List<string>)hash["fablics"];

		GameObject fabricObj = SceneResources.load<GameObject>("globalAssets.unity3d", "newScrollMonsterObject");

		for(int i=0; i<maxSlot_; i++) 
		{
			GameObject tempObj;
			if(i < fablics.Count) 
			{
				tempObj = (GameObject)Instantiate(fabricObj);

				// 生地の表示 ----------------------------------------------------------------
				tempObj.GetComponent<monsterObject>().setSprite(fablics[i]);
			}
			else 
			{
				tempObj = (GameObject)Instantiate(slotObj_);
			}

			tempObj.transform.parent = transform;
			// Slots sit 120 units apart around the template's position: i = 0 to 3 gives offsets
			// -180, -60, 60 and 180. Entries after the fourth are ignored.
			tempObj.transform.localPosition = slotObj_.transform.localPosition + (Vector3.right * slotWidth * (i-2 + 0.5f));
		}
		// The template is pushed far back on z so that only the copies show; this comes after the
		// loop because the copies are placed from its position.
		slotObj_.transform.localPosition += Vector3.back * 10000.0f;	// 一番ケツいらないから持ち上げとく
	}
	#endregion
}

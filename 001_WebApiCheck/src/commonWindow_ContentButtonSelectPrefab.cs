/*
 * Fills one row of choice buttons. All buttons are hidden first, then one is shown per map entry,
 * in the map's order. The label is the looked-up message in three-per-row mode and the raw string
 * in two-per-row mode. The entry whose index equals the static touchedButtonCacheIndex starts
 * pressed. Tapping a button turns it on and passes its list index to the callback.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class commonWindow_ContentButtonSelectPrefab : MonoBehaviour
{

	[SerializeField]
	commonWindow_ContentButtonSelectPrefabButton[] lineButton_;
	/// <summary>
	/// Shared by every row. The selecting window sets it before the rows are built.
	/// </summary>
	public static int	touchedButtonCacheIndex = -1;


	public void setup (Dictionary<string, int> cache, Action<int> b, commonWindow_ContentButtonSelect.BtnNumOneLine btnNum)
	{
		//三つ以上は出来ないゾー
		int BtnNumInOneLine = lineButton_.Length;
		for (int i = 0; i < BtnNumInOneLine; i ++) {
			lineButton_ [i].gameObject.SetActive (false);
		}


		int index = 0;
		MessageTableAccessor mta = Singleton<MessageTableAccessor>.Instance;

		// The map must not hold more entries than there are slots in lineButton_.
		foreach (string key in cache.Keys) {
			if (lineButton_ [index] != null) {
				//一回見えるように
				lineButton_ [index].gameObject.SetActive (true);
				//文字セット

				switch (btnNum) {
					case commonWindow_ContentButtonSelect.BtnNumOneLine.ThreeBtn:
						lineButton_ [index].setup (mta.getMessage (key));
						break;
					case commonWindow_ContentButtonSelect.BtnNumOneLine.TwoBtn:
						lineButton_ [index].setup (key);
						break;
				}

				//もしボタン保存IDとリストの順番が一緒なら表示
				if (touchedButtonCacheIndex == cache [key]) {
					lineButton_ [index].bswOn = true;
				}

				//デリゲートセット
				int outOfIndex = index;
				int changeIndex = cache [key];
				lineButton_ [index].Off.SetInputDelegate (
					delegate(ref POINTER_INFO ptr) {
						if (b != null && ptr.evt == POINTER_INFO.INPUT_EVENT.TAP) {
							lineButton_ [outOfIndex].bswOn = true;
							//戻るデリゲートで戻る
							b (changeIndex);
						}
					}
				);

			}
			index ++;
		}

	}
}

/*
 * Downloads a Facebook user's 72x72 profile picture in a coroutine, passes it to the list row and
 * caches it under the id; the Hashtable must hold id, listObj and texDic.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FBWebImgLoagObj : MonoBehaviour
{
	public void startWebImgLoad(Hashtable data)
	{
		base.StartCoroutine("FBWebImgLoagObjCoroutine", data);
	}

	private IEnumerator FBWebImgLoagObjCoroutine(Hashtable data)
	{
		string facebookID = data["id"] as string;
		FacebookFriendListObject listObj = data["listObj"] as FacebookFriendListObject;
		Dictionary<string, Texture> texDic = data["texDic"] as Dictionary<string, Texture>;
		string url = "https://graph.facebook.com/" + facebookID + "/picture?width=72&height=72";
		WWW www = new WWW(url);
		yield return www;
		listObj.setFacebookIconTexture(www.texture);
		// Dictionary.Add throws if the id is already a key in the cache.
		texDic.Add(facebookID, www.texture);
		yield break;
	}

	private void OnDestory()
	{
		base.StopCoroutine("FBWebImgLoagObjCoroutine");
	}
}

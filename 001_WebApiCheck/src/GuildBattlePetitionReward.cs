/*
 * Hosts the reward web view. onStart lays it out against four edge transforms with a guide page
 * id, its visibility follows this component's enable state, and destroying the component also
 * destroys the web view object.
 */
using UnityEngine;
using System.Collections;

public class GuildBattlePetitionReward : MonoBehaviour
{
	[SerializeField]
	private Transform left_;
	
	[SerializeField]
	private Transform top_;

	[SerializeField]
	private Transform right_;

	[SerializeField]
	private Transform bottom_;

	[SerializeField]
	private WebViewObject webView_;

	public IEnumerator onStart(int version) {
		HudUtil.initWebView(webView_, new Transform[]{top_, bottom_, right_, left_},
		                  "Html_Guide49"
		);
		yield break;
	}
	
	public void setVisibility(bool visible)
	{
		if(webView_ != null) {
			webView_.SetVisibility(visible);
		}
	}

	private void OnEnable()
	{
		setVisibility(true);
	}

	private void OnDisable()
	{
		setVisibility(false);
	}

	private void OnDestroy()
	{
		if(webView_ != null) {
			Destroy(webView_.gameObject);
		}
	}
}

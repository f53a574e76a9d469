// The "set" tab of DataTransfer: issues the player's transfer code (user/make_rcode) on request and shows it; the labels come with the prefab.
using System.Collections;
using UnityEngine;

public class DataSetPanel : MonoBehaviour
{
	[SerializeField] private SpriteText codeText_;
	[SerializeField] private UIButton issueButton_;

	public void Setup()
	{
		codeText_.Text = string.Empty;
		HudUtil.setButtonDelegate(issueButton_, "nt_sys_000", issueCode);
	}

	private void issueCode()
	{
		ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
		connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		{
			((WebApiClient)sender).getUserDataTransferCode(delegate(object result)
			{
				connectingPanel.onDisable();
				if (result == null)
				{
					return;
				}
				codeText_.Text = new HashAccessor((Hashtable)result).getString("rcode", string.Empty);
			});
		});
	}
}

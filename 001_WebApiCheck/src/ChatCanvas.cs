// Root of the guild chat that the map HUD makes from the "chatCanvas" prefab: it hangs itself under the HUD's chat
// root and passes the HUD's requests on to the ChatView panel it holds.
using UnityEngine;

public class ChatCanvas : MonoBehaviour
{
	private ChatView view_;

	private ChatView View
	{
		get
		{
			if (null == view_)
			{
				view_ = GetComponentInChildren<ChatView>();
			}
			return view_;
		}
	}

	public bool BackButtonActive
	{
		set { View.BackButtonActive = value; }
	}

	public bool RequestFormActive
	{
		get { return View.RequestFormActive; }
		set { View.RequestFormActive = value; }
	}

	/// <summary>Hangs the chat under the HUD's chat root, at its origin.</summary>
	public void setChatRootTransform(Transform chatRoot)
	{
		transform.parent = chatRoot;
		transform.localPosition = Vector3.zero;
		transform.localScale = Vector3.one;
	}

	/// <summary>Shows the chat panel, which then sets itself up.</summary>
	public void start()
	{
		gameObject.SetActive(true);
		View.gameObject.SetActive(true);
	}

	public void Open()
	{
		View.Open();
	}

	public void Close()
	{
		View.Close();
	}

	public void sendRequest()
	{
		View.sendRequest();
	}

	public void setTapEventEnable(bool isEnable)
	{
		View.setTapEventEnable(isEnable);
	}
}

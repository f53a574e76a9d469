/*
 * Builds a two-page debug menu at Start, installs it as the root's menu and turns rendering on;
 * each page draws three label lines and a button with no action.
 */
using UnityEngine;

public class DebugMenuTest : MonoBehaviour
{
	private void setup()
	{
		DebugMenuPageGroup debugMenuPageGroup = new DebugMenuPageGroup(this);
		DebugMenuRoot.Instance.debugMenu_ = debugMenuPageGroup;
		debugMenuPageGroup.addPage("a", debugGUI_a);
		debugMenuPageGroup.addPage("b", debugGUI_b);
		debugMenuPageGroup.IsRender = true;
	}

	private void debugGUI_a()
	{
		GUILayout.Label("a1\na2\na3");
		if (GUILayout.Button("button1"))
		{
		}
	}

	private void debugGUI_b()
	{
		GUILayout.Label("b1\nb2\nb3");
		if (GUILayout.Button("button1"))
		{
		}
	}

	private void Start()
	{
		setup();
	}

	private void OnDestroy()
	{
	}
}

/*
 * Runs in edit mode as well as play mode, holds display toggles and allocation counters, and on
 * Start turns off GUILayout for this component's OnGUI calls.
 */
using UnityEngine;

[ExecuteInEditMode()]
public class AllocMem : MonoBehaviour
{
	public bool showFPS = false;
	public bool showInEditor = false;
	public bool show = true;
	private float lastAllocSet = -9999;
	private float lastCollect = 0;
	private float lastCollectNum = 0;
	private float delta = 0;
	private float lastDeltaTime = 0;
	private int allocRate = 0;
	private int lastAllocMemory = 0;
	private int allocMem = 0;
	private int collectAlloc = 0;
	private int peakAlloc = 0;

	public void Start()
	{
		useGUILayout = false;
	}
}

/*
 * Collects log messages in a shared static queue and, while isDraw is set, draws them in OnGUI as
 * a bold box over the screen. The static Log, LogError and LogWarning overloads all store a
 * message the same way, whatever its severity or context. Each one splits the message on newlines,
 * cuts each line to 120 characters and enqueues it under a Monitor lock on the queue. OnGUI first
 * drops the oldest lines so the rest fit the window, then joins them into the text it draws. While
 * isDraw is false, messages are discarded and nothing is drawn.
 */
using UnityEngine;
using System.Collections;
using System.Threading;

public class DebugLogDrower : MonoBehaviour
{
	void Awake()
	{
		isEditor = Application.isEditor;
	}

	private static bool isValid()
	{
		return true;
	}

	public void OnGUI()
	{
		if (isDraw == true) {
			// The box leaves a 32-pixel margin on every side, so it is the screen size minus 64 in
			// each direction.
			Rect window = new Rect(32.0f, 32.0f, Screen.width - 64, Screen.height - 64);
			GUIStyle style = GUI.skin.GetStyle("Box");
			style.alignment = TextAnchor.UpperLeft;
			style.fontStyle = FontStyle.Bold;

			Color defaultColor = GUI.color;
			// Keeps red, blue and alpha but sets green to zero, so a white GUI colour becomes
			// magenta.
			GUI.color = new Color(defaultColor.r, 0, GUI.color.b, GUI.color.a);

			// Drops the oldest lines so they fit the window at 16 px per line. This runs inside
			// the lock, like Log.
			Monitor.Enter(debug_log);
			// Example: on a 1024-pixel-tall screen the window is 960 high, so at most 60 lines are
			// kept.
			while (debug_log.Count > window.height / 16.0f) {
				debug_log.Dequeue();
			}
			Monitor.Exit(debug_log);

			string text = string.Empty;
			bool isFirst = true;

			// Lines that Log adds between the trim above and this read still appear in this frame,
			// and the next OnGUI call trims them.
			Monitor.Enter(debug_log);
			// If the join throws, the exception is swallowed and the finally block still releases
			// the lock. The box is then drawn with the text built so far.
			try {
				foreach (object line in debug_log) {
					if (!isFirst) {
						text += "\n";
					}
					text += line;
					isFirst = false;
				}
			}
			catch (System.Exception) {
			}
			finally {
				Monitor.Exit(debug_log);
			}

			GUI.Box(window, text, style);
		}
	}

	public static void Log(object message)
	{
		if (isValid() == true) {
		}

		if (isDraw == true) {
			// Example: "a\nb" becomes two entries, and a 150-character line is stored as its first
			// 120 characters.
			string[] lines = message.ToString().Split('\n');
			Monitor.Enter(debug_log);
			foreach (string line in lines) {
				debug_log.Enqueue((line.Length <= 120) ? line : line.Substring(0, 120));
			}
			Monitor.Exit(debug_log);
		}
	}

	public static void Log(object message, Object context)
	{
		if (isValid() == true) {
		}

		if (isDraw == true) {
			string[] lines = message.ToString().Split('\n');
			Monitor.Enter(debug_log);
			foreach (string line in lines) {
				debug_log.Enqueue((line.Length <= 120) ? line : line.Substring(0, 120));
			}
			Monitor.Exit(debug_log);
		}
	}

	public static void LogError(object message)
	{
		if (isValid() == true) {
		}

		if (isDraw == true) {
			string[] lines = message.ToString().Split('\n');
			Monitor.Enter(debug_log);
			foreach (string line in lines) {
				debug_log.Enqueue((line.Length <= 120) ? line : line.Substring(0, 120));
			}
			Monitor.Exit(debug_log);
		}
	}

	public static void LogError(object message, Object context)
	{
		if (isValid() == true) {
		}

		if (isDraw == true) {
			string[] lines = message.ToString().Split('\n');
			Monitor.Enter(debug_log);
			foreach (string line in lines) {
				debug_log.Enqueue((line.Length <= 120) ? line : line.Substring(0, 120));
			}
			Monitor.Exit(debug_log);
		}
	}

	public static void LogWarning(object message)
	{
		if (isValid() == true) {
		}

		if (isDraw == true) {
			string[] lines = message.ToString().Split('\n');
			Monitor.Enter(debug_log);
			foreach (string line in lines) {
				debug_log.Enqueue((line.Length <= 120) ? line : line.Substring(0, 120));
			}
			Monitor.Exit(debug_log);
		}
	}

	public static void LogWarning(object message, Object context)
	{
		if (isValid() == true) {
		}

		if (isDraw == true) {
			string[] lines = message.ToString().Split('\n');
			Monitor.Enter(debug_log);
			foreach (string line in lines) {
				debug_log.Enqueue((line.Length <= 120) ? line : line.Substring(0, 120));
			}
			Monitor.Exit(debug_log);
		}
	}

	//=========================================================================
	// メンバ
	//=========================================================================
	private static Queue debug_log = new Queue();
	private static bool isEditor = true;
	/// <summary>
	/// Both the Log methods and OnGUI check this flag, so messages logged while it is false do not
	/// appear after it is later turned on.
	/// </summary>
	public static bool isDraw = false;
}

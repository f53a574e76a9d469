/*
 * Draws an IMGUI debug panel for insert events. It shows the current group, event, phase, command
 * and next-frame values that other code writes into the public properties, plus an error log that
 * only grows. The panel can also send the already-read API call for a typed event id. onGuiView()
 * uses GUI and GUILayout calls, so it must be called from an OnGUI pass each frame.
 */
using System.Collections.Generic;
using UnityEngine;

public class InsertEventDebugManager
{
    /// <summary>
    /// Written by outside code and only displayed here; -1 and int.MaxValue are the initial "not
    /// set" values.
    /// </summary>
    public int GroupId { get; set; }
    public int EventId { get; set; }
    public int PhaseId { get; set; }
    public string CommandId { get; set; }
    public int NextFrame { get; set; }
    public int InitAlreadyEventId { get; set; }

    private bool isOpen_;
    private Vector2 scrollPos_;
    /// <summary>
    /// Holds the messages added by LogError; nothing in this class removes them.
    /// </summary>
    private List<string> errorLog_;
    private float screenWidth_;
    private int inputEventId;

    public InsertEventDebugManager()
    {
        this.isOpen_    = false;
        this.scrollPos_ = Vector2.zero;

        this.GroupId        = -1;
        this.EventId        = -1;
        this.PhaseId        = -1;
        this.CommandId      = string.Empty;
        this.NextFrame      = int.MaxValue;
        this.InitAlreadyEventId = -1;

        this.errorLog_ = new List<string>();
    }

    /// <summary>
    /// Entries appear in the open panel's scroll view in the order added.
    /// </summary>
    public void LogError(string text)
    {
        errorLog_.Add(text);
    }

    /// <summary>
    /// Eventのデバッグ
    /// </summary>
    public void onGuiView()
    {
        // When closed, only a small Open button at the top right is drawn.
        if (true == isOpen_)
        {
            GUI.Box(new Rect(Screen.width - 405, 30, 404, 424), GUIContent.none);
            GUILayout.BeginArea(new Rect(Screen.width - 403, 32, 400, 420));
            if (GUILayout.Button("Close"))
            {
                isOpen_ = false;
            }

            try
            {
                // The field is redrawn from inputEventId each frame, and its text is parsed back.
                inputEventId = int.Parse(GUILayout.TextField( inputEventId.ToString() , GUILayout.MinWidth(100)));
            }
            catch
            {
                // Empty or non-numeric input, or a value out of int range, resets the id to 0.
                inputEventId = 0;
            }

            if (GUILayout.Button("already read api call"))
            {
                // The call is queued through RpcQueue to run in sequence; when it finishes,
                // "Finish API" is written to the error log.
                ServiceLocator<RpcQueue>.Instance.sequential((sender) =>
                {
                    var webApiClient = (WebApiClient)sender;
                    // The group comes from the GroupId property, while the event id comes from the
                    // typed field.
                    webApiClient.setInsertEventAlreadyRead(this.GroupId, inputEventId.ToString(), (hash) =>
                    {
                        this.LogError("Finish API");
                    });
                });
            }

            GUILayout.Label("Group : " + this.GroupId.ToString());
            GUILayout.Label("Event : " + this.EventId.ToString());
            GUILayout.Label("Sequence : " + this.PhaseId.ToString() + ", Command : " + this.CommandId);
            GUILayout.Label("NextCommandFrame : " + this.NextFrame.ToString());

            // The warning shows when the next frame is negative and the current command is not one
            // that allows it.
            if ((0 > this.NextFrame) && (false == this.isConsentNegative(this.CommandId)))
            {
                GUILayout.Label("このコマンドの次に負数のframe値は指定できません");
            }

            GUILayout.Space(30);
            GUILayout.Label("------ Error Log -----");
            scrollPos_ = GUILayout.BeginScrollView(scrollPos_);

            for (int i = 0; i < errorLog_.Count; i++)
            {
                GUILayout.Label(errorLog_[i]);
                GUILayout.Label("---------------------------------------------------");
            }

            GUILayout.EndScrollView();
            GUILayout.EndArea();
        }
        else
        {
            // Opening resets the scroll position so the log starts at the top.
            GUILayout.BeginArea(new Rect(Screen.width - 100, 0, 100, 20));
            if (GUILayout.Button("Open"))
            {
                scrollPos_ = Vector2.zero;
                isOpen_ = true;
            }
            GUILayout.EndArea();
        }
    }

    /// <summary>
    /// Returns true only for the command names listed here, the ones that may be followed by a
    /// negative frame value. Example: "FADE_IN" gives true, while an empty string gives false.
    /// </summary>
    public bool isConsentNegative(string command)
    {
        switch (command)
        {
            case "CHR":
            case "CHR_STOP":
            case "SYS_MESSAGE":
            case "HUD_LAYOUT":
            case "CAMERA_MOVE":
            case "CAMERA_SHAKE":
            case "CHANGE_MAP":
            case "NAME_EDIT":
            case "CHR_GET_MOVIE":
            case "GESTURE_SUMMON_TAP":
            case "WAIT_EVENT":
            case "SPECIAL_TEXT":
            case "FADE_IN":
            case "FADE_OUT":
            case "TEXT_WINDOW":
            case "GO_HOME":
            case "PAGE_ENABLE":
            case "PAGE_IMG":
            case "PAGE_SENTENCE":
            case "BOSS_MOTION":
            case "BOSS_ROTATE":
            case "BOSS_ROTATE_MOTION_OLD":
            case "BOSS_MOTION_OLD":
            case "BOSS_MOTION_TRIGGER":
            case "BOSS_MOVE":
            case "PAGE_ELOCUTION":
            case "BOSS_EPISODE":
                return true;
            default:
                return false;
        }
    }
}

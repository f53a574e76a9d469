// Stand-in for the GUI plug-in: the input manager. It keeps the input lock (LockInput/UnlockInput,
// blockInput) and the UI cameras; there is no pointer input, so no pointer hits the UI.
using System.Collections.Generic;
using UnityEngine;

/// <summary>A camera the UI takes input through.</summary>
public class EZCameraSettings
{
    public Camera camera;
    public LayerMask mask;
    public float rayDepth;
}

public delegate void PointerInfoDelegate(POINTER_INFO ptr);

public class UIManager : MonoBehaviour
{
    private static UIManager s_instance;

    public bool blockInput;
    public float dragThreshold = 8f;
    public EZCameraSettings[] uiCameras = new EZCameraSettings[0];

    protected int inputLockCount;
    protected bool blockMultiTouch;
    protected PointerInfoDelegate mouseTouchListeners;

    /// <summary>The scene's manager; when the scene has none, one is made on first use and kept across scene loads.</summary>
    public static UIManager instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = (UIManager)FindObjectOfType(typeof(UIManager));
                if (s_instance == null)
                {
                    GameObject go = new GameObject("UIManager");
                    DontDestroyOnLoad(go);
                    s_instance = go.AddComponent<UIManager>();
                }
            }
            return s_instance;
        }
    }

    public static bool Exists()
    {
        return s_instance != null;
    }

    protected virtual void Awake()
    {
        if (s_instance == null)
            s_instance = this;
    }

    protected virtual void OnDestroy()
    {
        if (s_instance == this)
            s_instance = null;
    }

    /// <summary>Number of LockInput calls not yet matched by UnlockInput; input is blocked while it is above zero.</summary>
    public int InputLockCount
    {
        get { return inputLockCount; }
        set { inputLockCount = value; }
    }

    public void LockInput()
    {
        inputLockCount++;
        blockInput = true;
    }

    public void UnlockInput()
    {
        if (inputLockCount > 0)
            inputLockCount--;
        if (inputLockCount == 0)
            blockInput = false;
    }

    public bool BlockMultiTouch
    {
        get { return blockMultiTouch; }
    }

    public void LockMultiTouch() { blockMultiTouch = true; }
    public void UnlockMultiTouch() { blockMultiTouch = false; }

    public void AddCamera(Camera cam, LayerMask mask, float depth, float rayDepth = float.PositiveInfinity)
    {
        List<EZCameraSettings> list = new List<EZCameraSettings>(uiCameras);
        EZCameraSettings s = new EZCameraSettings();
        s.camera = cam;
        s.mask = mask;
        s.rayDepth = rayDepth;
        list.Add(s);
        uiCameras = list.ToArray();
    }

    public void RemoveCamera(int index)
    {
        if (index < 0 || index >= uiCameras.Length)
            return;
        List<EZCameraSettings> list = new List<EZCameraSettings>(uiCameras);
        list.RemoveAt(index);
        uiCameras = list.ToArray();
    }

    public void ReplaceCamera(int index, Camera cam)
    {
        if (index >= 0 && index < uiCameras.Length)
            uiCameras[index].camera = cam;
    }

    public bool DidAnyPointerHitUI()
    {
        return false;
    }

    /// <summary>The pointer now over or holding the control; with no pointer input there is none.</summary>
    public bool GetPointer(IUIObject obj, ref POINTER_INFO ptr)
    {
        return false;
    }

    public void Detarget(IUIObject obj)
    {
    }

    public void Detarget(int pointerID)
    {
    }

    public void Retarget(IUIObject oldObj, IUIObject newObj)
    {
    }

    public void AddMouseTouchPtrListener(PointerInfoDelegate del) { mouseTouchListeners += del; }
    public void RemoveMouseTouchPtrListener(PointerInfoDelegate del) { mouseTouchListeners -= del; }
}

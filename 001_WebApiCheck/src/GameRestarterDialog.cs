/*
 * Creates an overlay for error dialogs on the first show. The overlay has its own orthographic
 * camera, placed 20000 units behind this object's parent origin, which clears only depth and has
 * depth 1000. Each show registers that camera with UIManager, replaces any open window with a
 * fresh instance of the cached prefab, and starts the window's setup coroutine. The tap callback
 * runs the caller's action, forgets the window and unregisters the camera.
 */
using UnityEngine;

public class GameRestarterDialog : MonoBehaviour
{
    private Camera camera_;

    private Vector2 screenSize_;

    private GameObject windowPrefab_;
    private GameObject windowInstance_;

    private void init()
    {
        transform.localPosition = Vector3.back * 20000.0f;

        var goCamera = new GameObject("errorDialogCamera");
        goCamera.transform.parent = transform;
        goCamera.transform.localPosition = Vector2.zero;

        // The orthographic size is half the base screen height, enlarged when the screen is
        // narrower than the base aspect so the base width stays visible. For example, with a base
        // aspect of 1.5 and a main aspect of 1.0, the scale is 1.5 and the size becomes 1.5 × half
        // the base height.
        var cameraSize = Configs.baseScreenHeight_g * 0.5f;

        float orthographicSize = 0;
        if (Camera.main.aspect < Configs.baseAspect_g)
        {
            var scale = Configs.baseAspect_g / Camera.main.aspect;
            orthographicSize = cameraSize * scale;
        }
        else
        {
            orthographicSize = cameraSize;
        }

        var screenHeight = orthographicSize * 2;
        // Full visible size in world units; the window uses it to stretch its mask over the whole
        // screen.
        screenSize_ = new Vector2(screenHeight * Camera.main.aspect, screenHeight);

        camera_ = goCamera.AddComponent<Camera>();
        camera_.clearFlags = CameraClearFlags.Depth;
        camera_.renderingPath = RenderingPath.UsePlayerSettings;
        camera_.depth = 1000.0f;
        camera_.nearClipPlane = 0.0f;
        // Windows are placed at local z 20, inside this 0-to-50 clip range.
        camera_.farClipPlane = 50.0f;
        camera_.orthographic = true;
        camera_.orthographicSize = orthographicSize;
        camera_.backgroundColor = new Color(0.0f, 0.0f, 0.0f, 0.0f);

        camera_.ResetAspect();
    }

    public void show(string head, string msg, System.Action callback)
    {
        if (null == camera_)
        {
            init();
        }

        // UIManager.instance は起動直後でもNonNullなようだがnew UIManager()の影響かNullになることがある
        if (null != UIManager.instance)
        {
            UIManager.instance.AddCamera(camera_, camera_.cullingMask, camera_.depth, 0); // ダイアログ用カメラ登録
        }

        System.Action onTappedCallback = () =>
        {
            if (null != callback)
            {
                callback();
            }

            windowInstance_ = null;

            if (null != UIManager.instance)
            {
                UIManager.instance.RemoveCamera(0); // ダイアログ用カメラ登録解除
            }
        };

        var window = createWindow(getWindowPrefab());
        var gameRestarterWindow = window.GetComponent<GameRestarterWindow>();
        var routine = gameRestarterWindow.setup(head, msg, "OK", screenSize_, onTappedCallback);

        StartCoroutine(routine);
    }

    private GameObject getWindowPrefab()
    {
        if (null == windowPrefab_)
        {
            // Loaded once and cached for later shows.
            windowPrefab_ = SceneResources.load<GameObject>("gameRestarterWindow");
        }

        return windowPrefab_;
    }

    private GameObject createWindow(GameObject prefab)
    {
        // Only one window exists at a time; an earlier one is destroyed unfinished.
        if (null != windowInstance_)
        {
            Object.Destroy(windowInstance_);
            windowInstance_ = null;
        }

        windowInstance_ = Object.Instantiate(prefab) as GameObject;
        windowInstance_.transform.parent = transform;
        windowInstance_.transform.localPosition = Vector3.forward * 20.0f;

        return windowInstance_;
    }

    private void Start()
    {

    }
}

/*
 * Runs an interactive model viewer. Start hides the loading root, caps the frame rate at 60,
 * builds a model controller on the serialized camera and cursor, and registers three data setters
 * under display names, each set up with the controller first. It then selects data set 0, adds a
 * model, selects it, sets the dot scale to 1 and starts the fader. Update, FixedUpdate and
 * OnDestroy all forward to the controller created in that setup.
 */
using LannoriaViewerModules;
using UnityEngine;

public class LannoriaViewer : MonoBehaviour
{
	/// <summary>
	/// Keeps a GUILayout scroll position between frames. Because it is a struct, it must be called
	/// through the field rather than through a copy, or the stored position is lost; begin and end
	/// must be called in pairs.
	/// </summary>
	private struct ScrollView
	{
		public Vector2 pos_;

		public void begin(params GUILayoutOption[] options)
		{
			pos_ = GUILayout.BeginScrollView(pos_, options);
		}

		public void begin(GUIStyle style, params GUILayoutOption[] options)
		{
			pos_ = GUILayout.BeginScrollView(pos_, style, options);
		}

		public void end()
		{
			GUILayout.EndScrollView();
		}
	}

	private ModelController modelController_;

	[SerializeField]
	private GameObject cursor_;

	[SerializeField]
	private Camera lannoriaCamera_;

	private ScrollView scrollView_;

	private void setup()
	{
		ServiceLocator<LoadingRoot>.Instance.gameObject.SetActive(false);
		Application.targetFrameRate = 60;
		modelController_ = new ModelController();
		modelController_.setup(lannoriaCamera_, cursor_);
		EtcModelDataSetter etcModelDataSetter = new EtcModelDataSetter();
		etcModelDataSetter.setup(modelController_);
		CharaModelDataSetter charaModelDataSetter = new CharaModelDataSetter();
		charaModelDataSetter.setup(modelController_);
		BuildingModelDataSetter buildingModelDataSetter = new BuildingModelDataSetter();
		buildingModelDataSetter.setup(modelController_);
		modelController_.addData("その他", etcModelDataSetter);
		modelController_.addData("キャラ", charaModelDataSetter);
		modelController_.addData("建物", buildingModelDataSetter);
		modelController_.setData(0);
		modelController_.addModel();
		modelController_.selecteLatestModel();
		modelController_.setDotScale(1f);
		Fader instance = ServiceLocator<Fader>.Instance;
		instance.play(0f, 0.25f, true, null);
	}

	private void Update()
	{
		modelController_.update(Time.deltaTime);
	}

	private void FixedUpdate()
	{
		modelController_.fixedUpdate();
	}

	private void Start()
	{
		setup();
	}

	private void OnDestroy()
	{
		modelController_.destroy();
	}
}

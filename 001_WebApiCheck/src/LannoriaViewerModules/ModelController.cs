/*
 * Runs an interactive model viewer. setup creates the binder, an asset pool, pools of 512 models
 * and wrappers, the cursor colours and a camera controller. drawGUI is an immediate-mode panel
 * that adds and removes models and switches the selected model, data setter and data entry. It
 * also edits animation, scale, colour and shadow. The selection is an index into the wrapper
 * pool's active list, resolved afresh by SelectedModel. Data setters registered with addData fill
 * a wrapper's model. destroy releases the setters, asset pool and binder.
 */
using UnityEngine;
using System.Collections.Generic;

namespace LannoriaViewerModules
{

public class ModelController
{
	// メンバ
	private const int modelCount_g = 512;
	private Lannoria.ModelBinder binder_;
	public PoliticAssetPool assetPool_;
	private ObjectPool<LannoriaModelWrapper> modelWrapperPool_;
	private ObjectPool<LannoriaModel> modelPool_;
	private CameraController cameraController_;
	private int modelCount_;
	/// <summary>
	/// -1 means no selection; SelectedModel returns null for any index outside the active wrappers.
	/// </summary>
	private int selectedModelIndex_ = -1;
	public int selectedDataIndex_;
	/// <summary>
	/// SelectedDataSetter indexes dataSetters_ with this, so addData must run before addModel or a
	/// setData that reaches a model.
	/// </summary>
	private int selectedDataSetterIndex_;
	private List<KeyValuePair<string, IModelDataSetter>> dataSetters_
		= new List<KeyValuePair<string, IModelDataSetter>>();
	private float shadowAngle_;

	// カメラ関係
	private Camera lannoriaCamera_;
	private GameObject cursor_;

	// メソッド
	public void setup(Camera lannoriaCamera, GameObject cursor)
	{
		// バインダ初期化
		binder_ = new Lannoria.ModelBinder();
		binder_.setup(modelCount_g);

		// セットアップ
		LannoriaRenderCore.Instance.addBinder(binder_);
		assetPool_ = new PoliticAssetPool();
		assetPool_.load("shd", "extraEffect");
		modelPool_ = new ObjectPool<LannoriaModel>();
		modelPool_.setup(modelCount_g, null,
			(index) =>{ return new LannoriaModel(); });
		modelWrapperPool_ = new ObjectPool<LannoriaModelWrapper>();
		modelWrapperPool_.setup(modelCount_g, null,
			(index) =>{ return new LannoriaModelWrapper(); });
		lannoriaCamera_ = lannoriaCamera;
		cursor_ = cursor;
		setupCursor();

		// カメラ挙動
		cameraController_ = new CameraController(lannoriaCamera);
	}

	public void destroy()
	{
		// データセッター
		foreach(var pair in dataSetters_){
			pair.Value.destroy();
		}
		dataSetters_.Clear();

		assetPool_.clear();
		binder_.clear();
	}

	// モデルにセットするデータの追加
	public void addData(string name, IModelDataSetter dataSetter)
	{
		dataSetters_.Add(new KeyValuePair<string, IModelDataSetter>(name, dataSetter));
	}
	public void setData(int index)
	{
		selectedDataSetterIndex_ = index;
		// The data index resets to 0 because the old index may exceed the new setter's label
		// count.
		selectedDataIndex_ = 0;
		if(SelectedModel != null){
			setDataToModel(SelectedModel, selectedDataIndex_);
		}
	}
	private IModelDataSetter SelectedDataSetter{
		get{ return dataSetters_[selectedDataSetterIndex_].Value; }
	}

	// カーソル関係
	private void setupCursor()
	{
		// These paths are relative to the cursor object; FindChild returns null if one is missing,
		// and the colouring below would then throw.
		var lineRC90  = cursor_.transform.FindChild("rot/pos/rect_x90");
		var lineRC128 = cursor_.transform.FindChild("rot/pos/rect_x128");
		var lineLX = cursor_.transform.FindChild("rot/pos/lineH");
		var lineLY = cursor_.transform.FindChild("rot/pos/lineV");

		lineRC90.GetComponent<Renderer>().material.color  = new Color32(0x00,0xC0,0x00,0xFF);
		lineRC128.GetComponent<Renderer>().material.color = new Color32(0x00,0x80,0x00,0xFF);
		lineLX.GetComponent<Renderer>().material.color = new Color32(0x00,0x00,0xC0,0xFF);
		lineLY.GetComponent<Renderer>().material.color = new Color32(0x00,0x00,0xC0,0xFF);
	}

	// モデルの元データのセットアップ
	public void setupModel(LannoriaModel model, string lannoriaName, string textureName)
	{
		if(string.IsNullOrEmpty(textureName)){
			// With no texture name, the texture is looked up under the lannoria name.
			textureName = lannoriaName;
		}

		// バインダセットアップのフラグを落とす
		model.clear();

		// 専用の読み込み処理に引っかかる様であればそっちに処理を投げる。
		if(Singleton<PoliticBuildingLoader>.Instance.isLoadTarget(lannoriaName)){
			// Building and character loaders fill the model later through delaySetup; only plain
			// lannoria assets are set up at once.
			Singleton<PoliticBuildingLoader>.Instance.load(lannoriaName, model.delaySetup(binder_));
		}else if(Singleton<PoliticCharacterLoader>.Instance.isLoadTarget(lannoriaName)){
			Singleton<PoliticCharacterLoader>.Instance.load(lannoriaName, model.delaySetup(binder_));
		}else{
			// 通常のe2dアセットを読み込む場合
			assetPool_.load(lannoriaName, textureName);
			TextAsset handle = assetPool_.getLannoria(lannoriaName);
			// The model is bound by the loaded TextAsset's name.
			model.setup(binder_, handle.name);
		}
	}

	public void update(float deltaTime)
	{
		var core = LannoriaRenderCore.Instance;
		if(null != core){ core.update(deltaTime); }

		// カメラ挙動
		if(null != cameraController_){
			cameraController_.update(deltaTime);
		}
	}

	public void fixedUpdate()
	{
		for(int i=0; i<modelCount_; i++){
		}
		if(SelectedModel != null){
		}
	}

	// モデル追加・削除
	public void addModel()
	{
		var modelWrapper = modelWrapperPool_.alloc();
		if(null == modelWrapper){
			return;
		}

		// A model and its wrapper are taken and returned in pairs in this class, so both pools'
		// active counts move together.
		var model = modelPool_.alloc();
		modelWrapper.model_ = model;

		model.Rotation = 0;
		model.Color = new Color32(0xFF, 0xFF, 0xFF, 0xFF);
		setDataToModel(modelWrapper, selectedDataIndex_);

		modelCount_++;
	}
	public void setDataToModel(LannoriaModelWrapper modelWrapper, int index)
	{
		var model = modelWrapper.model_;
		// The setter is given the field selectedDataIndex_; the wrapper's selectedAnimPtn_ is then
		// copied into AnimationId.
		SelectedDataSetter.updateModel(modelWrapper, selectedDataIndex_);
		model.AnimationId = modelWrapper.selectedAnimPtn_;
	}
	public void removeModel()
	{
		if(SelectedModel == null){
			return;
		}
		SelectedModel.model_.clear();
		// The model is cleared and freed, and the wrapper's reference nulled, before the wrapper
		// is freed, so a reused wrapper starts empty.
		modelPool_.free(SelectedModel.model_);
		SelectedModel.model_ = null;
		modelWrapperPool_.free(SelectedModel);

		modelCount_--;
	}

	public LannoriaModelWrapper SelectedModel{
		get{
			var actives = modelWrapperPool_.Actives;
			if(0 > selectedModelIndex_ || selectedModelIndex_ >= actives.Count){ return null; }
			return actives[selectedModelIndex_];
		}
	}
	public void selecteLatestModel()
	{
		// The paired pools make this the last wrapper's index; with none active it is -1, and
		// SelectedModel returns null.
		selectedModelIndex_ = modelPool_.Actives.Count - 1;
		onSelectModel();
	}
	public void onSelectModel()
	{
		if(SelectedModel == null){ return; }
		cursor_.transform.position = SelectedModel.model_.Position;
	}

	// ドット倍率
	public void setDotScale(float dotScale)
	{
		// orthographicSize is half the view height in world units. With a 640-pixel screen and
		// dotScale 2 it is 160, so one unit spans 2 pixels.
		lannoriaCamera_.orthographicSize = Screen.height * 0.5f / dotScale;
	}

	// デバッグ出力用
	public void drawGUI()
	{
		var btnOpt = GUILayout.MinHeight(40);

		var configs = ServiceLocator<Configs>.Instance;
		GUILayout.Label("host: " + configs.HostName);

		// ドットの倍率
		GUILayout.Label("2本指でカメラ移動出来ます.");
		// The inverse of setDotScale recovers the current scale from the camera.
		var dotScale = Screen.height * 0.5f / lannoriaCamera_.orthographicSize;
		GUILayout.Label("ドットのスケール: "+dotScale);
		GUILayout.BeginHorizontal();
		var dotScaleNext = dotScale;
		if(GUILayout.Button("1", btnOpt)){ dotScaleNext = 1; }
		if(GUILayout.Button("2", btnOpt)){ dotScaleNext = 2; }
		if(GUILayout.Button("4", btnOpt)){ dotScaleNext = 4; }
		if(GUILayout.Button("8", btnOpt)){ dotScaleNext = 8; }
		if(dotScale != dotScaleNext){ setDotScale(dotScaleNext); }
		GUILayout.EndHorizontal();

		// モデル追加
		GUILayout.Label(string.Format("表示モデル数: "+modelCount_));
		// With both units at 1 this draws a single -1/+1 pair, so one frame adds or removes at
		// most one model.
		int newModelCount = (int)valueAddButton(modelCount_, 1f, 1f, btnOpt);
		if(newModelCount != modelCount_){
			// 1以上は保証
			newModelCount = Mathf.Max(1, newModelCount);

			// From one model, pressing -1 gives 0, which is clamped to 1, so nothing is removed.
			// From zero models, -1 still clamps to 1 and adds one.
			if(newModelCount < modelCount_){
				removeModel();
				selecteLatestModel();
			}
			if(modelCount_ < newModelCount){
				addModel();
				selecteLatestModel();
			}
			// The count is taken from the active wrappers, so it matches the models that really
			// exist even when nothing was added or removed.
			modelCount_ = modelWrapperPool_.Actives.Count;
		}

		// 2つ以上のモデルが出来たら切替え対象にする
		if(2 <= modelCount_){
			GUILayout.Label("選択モデル: "+selectedModelIndex_);
			GUILayout.BeginHorizontal();
			// -ボタン
			if(GUILayout.Button("-", btnOpt)){
				// Both buttons wrap around the model count.
				if(--selectedModelIndex_ < 0){ selectedModelIndex_ = modelCount_ - 1; }
				onSelectModel();
			}
			// +ボタン
			if(GUILayout.Button("+", btnOpt)){
				if(modelCount_ <= ++selectedModelIndex_){ selectedModelIndex_ = 0; }
				onSelectModel();
			}
			GUILayout.EndHorizontal();
		}

		// データセッター
		if(2 <= dataSetters_.Count){
			GUILayout.Label("種類: " + string.Format(dataSetters_[selectedDataSetterIndex_].Key));
			int newSetterIndex = (int)valueAddButton(selectedDataSetterIndex_, 1, 1, btnOpt);
			if(selectedDataSetterIndex_ != newSetterIndex){
				// With 3 setters, index 2 plus 1 gives 3, which wraps to 0.
				selectedDataSetterIndex_ = rotateIndex(newSetterIndex, 0, dataSetters_.Count - 1);
				setData(selectedDataSetterIndex_);
			}
		}

		if(SelectedModel != null){
			// 選択しているモデル
			var modelWrapper = SelectedModel;
			var model = SelectedModel.model_;

			// E2dの種類
			var labels = SelectedDataSetter.getLabels();
			GUILayout.Label("Lannoria:  " + labels[selectedDataIndex_],
			                new GUILayoutOption[]{ GUILayout.MinHeight(60) });
			// Offers ±1 and ±10. With 5 labels at index 3, +10 gives 13, which rotateIndex turns
			// into 0, not 3.
			int newDataIndex = (int)valueAddButton(selectedDataIndex_, 1, 10, btnOpt);
			if(selectedDataIndex_ != newDataIndex){
				selectedDataIndex_ = rotateIndex(newDataIndex, 0, labels.Count - 1);
				setDataToModel(SelectedModel, selectedDataIndex_);
			}

			// アニメーション関係
			GUILayout.Label("アニメパターン: "+modelWrapper.selectedAnimPtn_);
			GUILayout.Label("loop_time : "+model.AnimationEndTime+" sec");
			GUILayout.Label("          : "+(int)Mathf.Ceil(model.AnimationEndTime / Time.fixedDeltaTime)+" frame");
			GUILayout.Label(string.Format("({0}sec / {1}frame)", 
				model.AnimationTime, (int)Mathf.Ceil(model.AnimationTime / Time.fixedDeltaTime)));
			// アニメーションステート変更
			modelWrapper.selectedAnimPtn_ = (int)valueAddButton(modelWrapper.selectedAnimPtn_, 1, 1, btnOpt);
			// アニメーションIDをモデルに反映
			if(model.AnimationId != modelWrapper.selectedAnimPtn_){
				model.AnimationId = modelWrapper.selectedAnimPtn_;
			}

			// モデルのスケール
			GUILayout.Label("モデルのスケール: "+model.Scale.x);
			float scale = valueAddButton(model.Scale.x, 0.1f, 1f, btnOpt);
			if(model.Scale.x != scale){ model.Scale = Vector3.one * scale; }

			// 頂点カラー
			var color = model.Color;
			GUILayout.Label(string.Format("頂点カラーRGBA:\n{0}, {1}, {2}, {3}",
				color.r, color.g, color.b, color.a));
			color.r = (byte)GUILayout.HorizontalSlider((float)color.r, 0, 0xFF, btnOpt);
			color.g = (byte)GUILayout.HorizontalSlider((float)color.g, 0, 0xFF, btnOpt);
			color.b = (byte)GUILayout.HorizontalSlider((float)color.b, 0, 0xFF, btnOpt);
			color.a = (byte)GUILayout.HorizontalSlider((float)color.a, 0, 0xFF, btnOpt);
			if(!model.Color.Equals(color)){ model.Color = color; }

			// 影の形状指定
			var shadowType = modelWrapper.shadowSelectEnabled_
				? PoliticModelState.getShadowTypeByWidth(
					modelWrapper.shadowTypeId_, modelWrapper.shadowWidth_)
				: PoliticModelState.getShadowTypeById(modelWrapper.shadowTypeId_);
			model.ShadowId = shadowType.id_;
			model.ShadowScale = shadowType.getScaleTo(modelWrapper.shadowWidth_);
			// 影の形状自動選択チェックボックス
			if(GUILayout.Button("影の自動選択: " + (!modelWrapper.shadowSelectEnabled_? "x": "o"), btnOpt)){
				modelWrapper.shadowSelectEnabled_ = !modelWrapper.shadowSelectEnabled_;
			}
			// 影のid表示
			if(modelWrapper.shadowSelectEnabled_){
				GUILayout.Label("影の形状: " + modelWrapper.shadowTypeId_ + " -> " + shadowType.id_);
			}else{
				GUILayout.Label("影の形状: " + modelWrapper.shadowTypeId_);
			}
			// 影のid変更
			int newShadow = (int)valueAddButton(modelWrapper.shadowTypeId_, 1, 1, btnOpt);
			if (modelWrapper.shadowTypeId_ != newShadow){
				int minId = -1; // 0番は表示なしを意味する番号
				int maxId = 9;
				modelWrapper.shadowTypeId_ = rotateIndex(newShadow, minId, maxId);
			}

			// 影の横幅
			GUILayout.Label("影の横幅: "+modelWrapper.shadowWidth_
				+ "\n元の横幅:"+shadowType.width_);
			modelWrapper.shadowWidth_ = (int)GUILayout.HorizontalSlider(modelWrapper.shadowWidth_, 0, 999, btnOpt);
			modelWrapper.shadowWidth_ = valueAddButton(modelWrapper.shadowWidth_, 1, 10, btnOpt);

			// 影の方向
			GUILayout.Label("影の方向: "+shadowAngle_);
			shadowAngle_ = (int)GUILayout.HorizontalSlider(shadowAngle_, 0, 359, btnOpt);
			shadowAngle_ = (int)valueAddButton(shadowAngle_, 1, 1, btnOpt);

			// 影の距離
			GUILayout.Label("影の距離: "+modelWrapper.shadowDistance_);
			modelWrapper.shadowDistance_ = (int)GUILayout.HorizontalSlider(modelWrapper.shadowDistance_, 0, 255, btnOpt);
			modelWrapper.shadowDistance_ = (int)valueAddButton(modelWrapper.shadowDistance_, 1, 1, btnOpt);
			// 影のオフセット
			var shadowOffset = (Quaternion.Euler(0, shadowAngle_ + 45, 0)
				* new Vector3(modelWrapper.shadowDistance_, 0, 0));
			// Assigned only when it changed.
			if(model.ShadowOffset != shadowOffset){ model.ShadowOffset = shadowOffset; }
			GUILayout.Label("影のオフセットXYZ:\n" + shadowOffset);

			// モデル毎のメニュー
			SelectedDataSetter.drawGUI();
		}
	}

	// +-ボタンでの値の増減がやり易いようにメソッドを作った
	private static float valueAddButton(float value, float minUnit, float maxUnit, GUILayoutOption btnOption)
	{
		float unit = minUnit;
		GUILayout.BeginHorizontal();
		// Each pass widens the step tenfold up to maxUnit: (1, 10) draws ±1 and ±10, and (0.1, 1)
		// draws ±0.1 and ±1. minUnit must be positive, or unit never grows and the loop never
		// ends.
		for(; unit<=maxUnit; unit*=10){
			if(GUILayout.Button("-"+unit, btnOption)){ value -= unit; }
			if(GUILayout.Button("+"+unit, btnOption)){ value += unit; }
		}
		GUILayout.EndHorizontal();
		return value;
	}

	// 指定値をループさせる(maxを超えたらminにしてminを下回ったらmaxにする)
	private static int rotateIndex(int value, int min, int max)
	{
		// This is not a modulo: any value below min jumps to max, and any value above max jumps to
		// min.
		if(value < min){
			return max;
		}
		if(max < value){
			return min;
		}
		return value;
	}

	// カメラ挙動リストナー
	private class CameraController
	{
		private Camera lannoriaCamera_;
		private Vector3 beginCamPos_;
		private Vector3 beginMsPos_;

		public CameraController(Camera camera)
		{
			lannoriaCamera_ = camera;
		}

		public void update(float deltaTime)
		{
			// タップした瞬間の位置を取得
			if(Input.GetMouseButtonDown(0)){
				beginMsPos_ = Input.mousePosition;
				beginCamPos_ = lannoriaCamera_.transform.localPosition;
			}

			// ２本指検出 or キー入力の確認
			const KeyCode ctrl = KeyCode.LeftControl;
			const KeyCode ctrl2 = KeyCode.RightControl;
			// !(2 > touchCount) is true with two or more touches.
			bool doMove = Input.GetKey(ctrl) || Input.GetKey(ctrl2) || !(2 > Input.touchCount);

			// マウスの移動量をカメラに反映させる
			if(doMove && Input.GetMouseButton(0)){
				var dotScale = Screen.height * 0.5f / lannoriaCamera_.orthographicSize;
				var delta = Input.mousePosition - beginMsPos_;
				// The pixel delta is divided by dotScale to get world units and negated so the
				// scene follows the drag. At dotScale 2, a 100-pixel drag right moves the camera
				// 50 units left.
				var moveTo = -(delta / dotScale);
				lannoriaCamera_.transform.localPosition = beginCamPos_ + moveTo;
			}
		}
	}
}

}

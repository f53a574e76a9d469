/*
 * Builds six depth layers when setup runs. Each layer is cloned from the "insertEventLayer"
 * prefab, parented to the InsertEventManager transform, pushed along local z by its depth
 * constant, and stored under its LayerName. The layers run from the foreground at 30 through the
 * UI mask at 100, with the map mask placed at the main camera's far clip plane. getLayer and
 * getLayerAnchor only work after setup.
 */
using UnityEngine;
using System.Collections.Generic;

public class LayerController : InsertEventControllerBase {
	
	/// <summary>
	/// レイヤー名.
	/// </summary>
	public enum LayerName {
		ForegroundLayer,	// 拠点を隠すレイヤー.
		BalloonLaryer,		// キャラブキダシ用レイヤー.
		ChrLayer,			// キャラ用レイヤー.
		IconLayer,			// アイコン用レイヤー.
		UiMaskLayer,		// UI演出マスク用レイヤー.
		MapMaskLayer,		// 地図マスク用レイヤー.
	}
	
	/// <summary>
	/// 拠点隠し用.
	/// </summary>
	public const float ForegroundDepth_ = 30.0f;
	
	/// <summary>
	/// ブキダシレイヤー.
	/// </summary>
	public const float BalloonLaryerDepth_ = 40.0f;
	
	/// <summary>
	/// キャラ立ち絵レイヤー.
	/// </summary>
	public const float ChrLaryerDepth_ = 60.0f;
	
	/// <summary>
	/// アイコンレイヤー.
	/// </summary>
	public const float IconLaryerDepth_ = 70.0f;
	
	/// <summary>
	/// UIマスクレイヤー.
	/// </summary>
	public const float UiMaskLayerDepth_ = 100.0f;
	
	/// <summary>
	/// UIの基準座標.
	/// </summary>
	public const float UiRootPosDepth_ = 200.0f;
	
	/// <summary>
	/// Filled only in setup, with one entry for each LayerName value, so every enum value resolves
	/// once setup has run.
	/// </summary>
	private Dictionary<LayerName, InsertEventLayer> layerDict_;
	
	public override void setup(InsertEventSequencer inIEController) {
		// base.setup runs before createLayer, which loads its prefab through sequencer_.
		base.setup(inIEController);
		
		// 演出マネージャのTransformを基準位置に持ってくる.
		Transform manager = ServiceLocator<InsertEventManager>.Instance.transform;
		
		// レイヤー作成.
		layerDict_ = new Dictionary<LayerName, InsertEventLayer>();
		layerDict_.Add(LayerName.ForegroundLayer, createLayer(LayerName.ForegroundLayer, ForegroundDepth_, manager));
		layerDict_.Add(LayerName.BalloonLaryer, createLayer(LayerName.BalloonLaryer, BalloonLaryerDepth_, manager));
		layerDict_.Add(LayerName.ChrLayer, createLayer(LayerName.ChrLayer, ChrLaryerDepth_, manager));
		layerDict_.Add(LayerName.IconLayer, createLayer(LayerName.IconLayer, IconLaryerDepth_, manager));
		layerDict_.Add(LayerName.UiMaskLayer, createLayer(LayerName.UiMaskLayer, UiMaskLayerDepth_, manager));
		// Camera.main.farClipPlane is read once here; for example, a far plane of 1000 puts this
		// layer at z 1000.
		layerDict_.Add(LayerName.MapMaskLayer, createLayer(LayerName.MapMaskLayer, Camera.main.farClipPlane, manager));
	}
	
	public InsertEventLayer createLayer(LayerName name, float depth, Transform parent) {
		GameObject prefab = sequencer_.getResource<GameObject>("insertEventLayer");
		GameObject inst   = GameObject.Instantiate(prefab) as GameObject;
				   // Each layer object is named after its enum value, for example "ChrLayer".
				   inst.gameObject.name = name.ToString();
				   inst.transform.parent = parent;
				   inst.transform.localPosition = new Vector3(0.0f, 0.0f, depth);
		return inst.GetComponent<InsertEventLayer>();
	}
	
	public InsertEventLayer getLayer(LayerName name) {
		return layerDict_[name];
	}
	
	public Transform getLayerAnchor(LayerName name, InsertEventLayer.Anchor anchor) {
		return getLayer(name).getAnchor(anchor);
	}
}

/*
 * Groups the LannoriaModelWrapper sub-models of one building. Setters apply a value to every
 * wrapper, while getters read the first wrapper and fall back to a default when the list is empty.
 * createModelWrappers must run first: it creates the list, sizes it from the building grade table
 * and places the models. setup then binds resources to them. Each updateTimeLine call advances the
 * move and scale timelines that fire builds. clear destroys the wrappers' GameObjects and empties
 * the list, which leaves it ready to be rebuilt.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class LannoriaModelGroup
{
	#region フィールド
	/// <summary>
	/// Null until createModelWrappers runs. Every other member reads models_.Count, so that call
	/// must come first.
	/// </summary>
	List<LannoriaModelWrapper> models_;
	bool isUpgradeRender_;
	/// <summary>
	/// Records only the last value given to IsRender. It is never read back from the wrappers.
	/// </summary>
	bool isRender_ = true;
	#endregion

	#region プロパティ

	/// <summary>
	/// 2pモデルをレンダリングさせるかどうか
	/// </summary>
	public bool IsUpgradeRender	{
			get { return this.isUpgradeRender_; }
			private set { this.isUpgradeRender_ = value; }
	}

	public List<LannoriaModelWrapper> Models { get { return models_; } }


	/// <summary>
	/// モデルを持っているかどうか
	/// </summary>
	public bool HasModel {
		get
		{
			return (models_.Count > 0);
		}
	}

	/// <summary>
	/// 先頭のモデル
	/// </summary>
	public LannoriaModelWrapper FirstModel {
		get
		{
			if (models_.Count == 0) return null;

			return models_[0];
		}
	}
	
	/// <summary>
	/// 描画されているかどうか
	/// </summary>
	public bool IsRender {
		get
		{
			return isRender_;
		}
		set
		{
			isRender_ = value;
			for (int i=0; i<models_.Count; i++)
				models_[i].IsRender = value;
		}
	}
	
	/// <summary>
	/// モデルのオフセット位置
	/// </summary>
	public Vector3 Offset {
		get
		{
			if (models_.Count == 0) return Vector3.zero;
			return models_[0].Offset;
		}
		set
		{
			for (int i=0; i<models_.Count; i++)
				models_[i].Offset = value;
		}
	}
	
	/// <summary>
	/// モデルの色
	/// </summary>
	public UnityEngine.Color32 Color {
		get
		{
			// An empty group reports fully transparent black.
			if (models_.Count == 0) return new UnityEngine.Color32(0,0,0,0);

			return models_[0].Color;
		}
		set
		{
			for (int i=0; i<models_.Count; i++)
				models_[i].Color = value;
		}
	}


	public int Layer {
		get
		{
			// An empty group reports -1 as its layer.
			if (models_.Count == 0) return -1;
			return models_[0].Layer;
		}
		set
		{
			for (int i=0; i<models_.Count; i++)
				models_[i].Layer = value;
		}
	}

	public int AnimationId
	{
		get {
			if (models_.Count == 0)
				return -1;
			
			return models_[0].AnimationId;
		}
		set {
			// Unlike the other setters, only the first wrapper receives the id, so the list must
			// hold at least one model here.
			models_[0].AnimationId = value;
		}
	}
	
	public float AnimationTime
	{
		get {
			if (models_.Count == 0)
				return 0f;
			
			return models_[0].AnimationTime;
		}
		set {
			for (int i=0; i<models_.Count; i++)
				models_[i].AnimationTime = value;
		}
	}
	
	public bool IsAnimationLoop
	{
		get {
			if (models_.Count == 0)
				return false;
			
			return models_[0].IsAnimationLoop;
		}
		set {
			for (int i=0; i<models_.Count; i++)
				models_[i].IsAnimationLoop = value;
		}
	}
	#endregion

	#region モデル構築
	public void createModelWrappers(PoliticBuilding building, Transform parent)
	{
		var accessor = Singleton<Building_gradeTableAccessor>.Instance;

		if (this.models_ == null)
		{
			this.models_ = new List<LannoriaModelWrapper>();
		}

		// Target model count: a grade with extra parts gives 2 for ManaTank and 1 for any other
		// category. A grade without extra parts gives 0.
		var suitModelCount = 0;
		if (accessor.getIsMoreParts(building.BuildingGradeId) == true)
		{
			if (building.Category == PoliticBuildingCategory.ManaTank)
			{
				suitModelCount = 2;
			}
			else
			{
				suitModelCount = 1;
			}
		}

		// The list is resized by the difference only. For example, holding 2 models with a target
		// of 1 calls removeModel(1), and holding 0 with a target of 2 calls addModel(2).
		if (models_.Count < suitModelCount)
		{
			addModel(suitModelCount - models_.Count, parent);
		} else if (models_.Count > suitModelCount)
		{
			removeModel(models_.Count - suitModelCount);
		}

		// With no models, positioning is skipped, because setPosition indexes models_[0].
		if (suitModelCount == 0)
		{
			return;
		}

		setPosition(building);
	}

	private void removeModel(int count)
	{
		var currentModelCount = models_.Count;


		// Walks backwards over the last count entries. For example, with 3 models and count 2 it
		// clears indexes 2 and 1, then RemoveRange(1, 2) drops them. The GameObjects are not
		// destroyed here.
		for (int i = currentModelCount; i > currentModelCount - count; i--)
		{
			models_[i - 1].clear();			
			models_[i - 1].removeModel();
		}

		models_.RemoveRange(currentModelCount - count, count);
	}

	private void addModel(int count, Transform parent)
	{
		for (var i = 0; i < count; i++)
		{
			// The name uses count rather than i, so every wrapper created in one call gets the
			// same name.
			var modelWrapper = new GameObject("submodelWrapper" + count).AddComponent<LannoriaModelWrapper>();
			modelWrapper.transform.parent = parent;
			modelWrapper.createModel();
			models_.Add(modelWrapper);
		}
	}

	private void setPosition(PoliticBuilding building)
	{
		var accessor = Singleton<Building_gradeTableAccessor>.Instance;


		// ManaTank relies on the two models that createModelWrappers guarantees for it. The first
		// is doubled in scale and the second is forced to animation 0. Their different priority
		// offsets layer them, and the upgrade model is marked for rendering.
		if (building.Category == PoliticBuildingCategory.ManaTank)
		{
			models_[0].Scale = Vector3.one * 2f;
			models_[0].Position = PoliticUtil.getRenderPriorityUpper(-0.1f);

			models_[1].AnimationId = 0;
			models_[1].Position = PoliticUtil.getRenderPriorityUpper(-0.2f);
			
			this.isUpgradeRender_ = true;
			return;
		}

		// Other categories have one part model, raised by the grade table's parts Y value in
		// screen units and then converted to a world position.
		var addpos = Vector2.up * (float)accessor.getPartsY(building.BuildingGradeId);
		models_[0].Position = PoliticUtil.screenToWorldPos(addpos);

		this.isUpgradeRender_ = false;
	}

	#endregion
	
	#region 公開メソッド
	
	/// <summary>
	/// 初回モデルセットアップ
	/// </summary>
	/// <param name="binder">使用するモデルのリソース</param>
	/// <param name="modelName">使用するモデルのモデル名</param>
	public void setup( Lannoria.ModelBinder binder, string modelName )
	{
		for (int i = 0; i < this.models_.Count; i++)
		{
			this.models_[i].setup(binder, modelName);
		}
	}
	
	/// <summary>
	/// モデルの位置を再計算.Offsetも反映する
	/// </summary>
	public void repositionModels(){
		for (int i=0; i<models_.Count; i++)
			models_[i].repositionModel();
	}
	
	/// <summary>
	/// モデルのスケールを変える
	/// a4などに切り替えた際に利用
	/// </summary>
	public void rescaleModels(){
		for (int i=0; i<models_.Count; i++)
			models_[i].reScaleModel();
	}

	/// <summary>
	/// Destroy時のクリア.
	/// </summary>
	public void clearModel()
	{
		for (int i=0; i<models_.Count; i++)
			models_[i].clear();
	}

	public void removeModel()
	{
		for (int i=0; i<models_.Count; i++)
			models_[i].removeModel();
	}
	
	/// <summary>
	/// e2dモデルをremove
	/// このメソッドが呼ばれたドロップ、texturemanagerの
	/// texture参照が外されるため、
	/// 次のフレーム以降でDestroyしなくてはならない
	/// </summary>
	public void clear()
	{
		// Order matters: clear each e2d model, drop the references, and only then destroy the
		// GameObjects. models_ stays non-null after Clear.
		this.clearModel();
		this.removeModel();
		
		for (int i=0; i<this.models_.Count; i++)
		{
			if (models_[i].gameObject != null)
				UnityEngine.MonoBehaviour.Destroy(models_[i].gameObject);
			
			this.models_[i] = null;
		}
		this.models_.Clear();
	}
	
	/// <summary>
	/// e2dのアニメーションを進める
	/// </summary>
	public void updateTimeLine()
	{
		for (int i=0; i<models_.Count; i++)
			models_[i].updateTimeLine();
	}
	#endregion

	#region
	public void fire(PoliticBuildingCategory category, int grade)
	{

		// Does nothing without models. Only the first model is animated.
		if (this.models_.Count == 0) return ;
        this.setFireMotionTimeLine( category, grade );
	}
	
	private void setFireMotionTimeLine( PoliticBuildingCategory category, int grade  )
	{
		var lannoria    = this.models_[ 0 ];
		// curve is a twentieth of amount. Every branch except RapidCannon uses step multipliers
		// that add up to 20, or 20% plus 80% of amount, so each of those motions lasts amount
		// frames in total.
		var amount = PoliticUtil.sec2FFrame( 1f / 3f );
		var curve  = amount / 20f;
		var scale  = Vector3.one;
		var defPos = lannoria.Position;
		
		switch ( category )
		{
		case PoliticBuildingCategory.RapidCannon:
			{
				var pos = lannoria.Position + Vector3.back;
				var defMoveSec = 1f;  //通常時
				// For example, grade 1 gives a return of 6 curves, any other grade below 4
				// (including 0) gives 4, and grade 4 and above gives 1. Only the outward leg is
				// eased.
				if( grade == 1 ) defMoveSec = 6;
				else if( grade < 4 ) defMoveSec = 4;
				lannoria.moveTl_
					.clear()
					.moveTo( pos    , curve     , Easing.sinEaseInOut )
					.moveTo( defPos , curve * defMoveSec  )
					;
				
				break;
			}
			
		
		case PoliticBuildingCategory.Cannon:
		case PoliticBuildingCategory.AntiDragonPump:
			{

				// The model jumps to 1.1 scale, shrinks to 0.97 over 8 curves and returns to 1
				// over 12. At the same time it is knocked back 5 units at once (10 above grade 5),
				// moved to 13 (26) units back from its start, and returned.
				lannoria.Scale = Vector3.one * 1.1f;
				lannoria.scaleTl_
					.clear()
					.scaleTo( Vector3.one * 0.97f  , curve * 8    )
					.scaleTo(             scale       , curve * 12 )
					;

				var unitTimes = grade <= 5 ? 1f : 2f;
				lannoria.Position += Vector3.back * 5 * unitTimes;
				var pos = defPos + Vector3.back * 13 * unitTimes;
				lannoria.moveTl_
					.clear()
					.moveTo( pos,    curve * 3,Easing.sinEaseInOut)
					.moveTo( defPos, curve * 17 )
					;

				break;
			}
		case PoliticBuildingCategory.CannonTower  :
			{
				// Above grade 4 the tower recoils twice, each time 12 units back. Otherwise it
				// recoils once, 7 units back.
				if (4 < grade)
				{
					var pos = lannoria.Position + Vector3.back * 12;
					lannoria.moveTl_
						.clear()
						.moveTo( pos    ,    curve * 5, Easing.sinEaseInOut )
						.moveTo( defPos,    curve      )
						.moveTo( pos    ,    curve * 4, Easing.sinEaseInOut )
						.moveTo( defPos,    curve * 10 )
						;
					break;
				}
				else
				{
					var pos = lannoria.Position + Vector3.back * 7;
					lannoria.moveTl_
						.clear()
						.moveTo( pos    ,    curve * 4, Easing.sinEaseInOut )
						.moveTo( defPos,    curve * 16 )
						;
					break;
				}
			}
		case PoliticBuildingCategory.LaserCannon:
			{
				// The laser cannon only pulses its scale, with no movement.
				lannoria.scaleTl_
					.clear()
					.scaleTo( Vector3.one * 0.9f  , curve * 4    )
					.scaleTo(             scale       , curve * 16 )
					;
				break;
			}

		default:
			{
				// Any other category recoils 20 units back, spending 20% of amount going out with
				// easing and 80% coming back.
				var pos = lannoria.Position + Vector3.back * 20;
				lannoria.moveTl_
					.clear()
					.moveTo( pos    ,    amount * 0.2f, Easing.sinEaseInOut )
					.moveTo( defPos,    amount * 0.8f)
					;
					
				break;
			}
			
		}
	}
	#endregion
}

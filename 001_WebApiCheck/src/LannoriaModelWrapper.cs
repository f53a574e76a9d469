/*
 * A MonoBehaviour that may own one LannoriaModel and keeps it in line with its own transform. The
 * Position and Scale setters write the local transform, then push the world position plus offset
 * and the lossy scale into the model. Every model property forwards only when a model exists, and
 * otherwise returns a default such as -1, 0, false or transparent. Awake creates the move and
 * scale timelines aimed at this object, and updateTimeLine steps them. The expected sequence is
 * createModel, setup, then clear and removeModel before the GameObject is destroyed.
 */
using UnityEngine;

public class LannoriaModelWrapper : MonoBehaviour, IPoliticTimeLineTarget
{
	/// <summary>
	/// Set in Awake. The reposition, rescale and property methods read it, so they need Awake to
	/// have run first.
	/// </summary>
	private  Transform   cacheTransform_;
	#region 通常移動メソッド
	public PoliticTimeLine moveTl_;
	public PoliticTimeLine scaleTl_;
	#endregion
	/// <summary>
	/// Added in world space on top of the transform position. It is never written into the
	/// transform itself.
	/// </summary>
	Vector3 offset_ = Vector3.zero;

	private LannoriaModel model_;
	
	void Awake()
	{
		cacheTransform_ = transform;
		this.moveTl_       = new PoliticTimeLine( this );
		this.scaleTl_      = new PoliticTimeLine( this );
	}
	
	/// <summary>
	/// GameObjectが保持しているE2Dモデルプロパティ
	/// モデルがまだ作られていない場合はnull
	/// </summary>
	public bool HasModel {
		get { return (this.model_ != null); }
	}
	
	public LannoriaModel Model {
		get { return this.model_; }
	}
	
	public void createModel()
    {
        // Calling this again keeps the existing model.
        if (this.model_ == null)
        {
            this.model_ = new LannoriaModel();
        }
	}
	
	public void removeModel()
    {
        if (this.model_ != null)
        {
            this.model_ = null;
        }
	}
	
	/// <summary>
	/// 位置を設定しなおす
	/// </summary>
	public void repositionModel()
	{
		// For example, a transform at (1,2,0) with an offset of (0,0,-1) places the model at
		// (1,2,-1).
		if (this.model_ != null)
			this.model_.Position = this.cacheTransform_.position + this.offset_;
	}
	
	/// <summary>
	/// スケールを再設定
	/// </summary>
	public void reScaleModel()
	{
		if (this.model_ != null)
			this.model_.Scale = this.cacheTransform_.lossyScale;
	}
	
	/// <summary>
	/// モデルのアニメーションを進める
	/// </summary>
	public void updateTimeLine(){
		// Each timeline steps only while it still has entries. Move is stepped before scale.
		if ( null != this.moveTl_ && ! this.moveTl_.IsEmpty )
		{
			this.moveTl_.step();
		}
		
		if ( null != this.scaleTl_ && ! this.scaleTl_.IsEmpty )
		{
			this.scaleTl_.step();
		}
	}
	
	#region モデルの位置、スケール、色などのプロパティ
	public Vector3 Offset
	{
		get{ return this.offset_; }
		// Setting the offset repositions the model at once.
		set{ this.offset_ = value; this.repositionModel(); }
	}
	
	public Vector3 Position
	{
        // 同じPositionを使うため、localの方に戻しておく。
        get { return this.cacheTransform_.localPosition; }
		set
		{
            cacheTransform_.localPosition = value;
            if (model_ != null)
            {
                model_.Position = cacheTransform_.position + this.offset_;
            }
		}
	}
	
	public Vector3 Scale {
		get { return this.cacheTransform_.localScale; }
		set
		{
			cacheTransform_.localScale = value;
			if (this.model_ != null)
                model_.Scale = cacheTransform_.lossyScale;
		}
	}

	public UnityEngine.Color32 Color {
		get {
			if (this.model_ != null)
				return this.model_.Color;
			else
				return new UnityEngine.Color32(0,0,0,0);
		}
		set
		{
			if (this.model_ != null)
				this.model_.Color = value;
		}
	}
	#endregion
	
	/// <summary>
	/// e2dモデルをremove
	/// このメソッドが呼ばれたドロップ、texturemanagerの
	/// texture参照が外されるため、
	/// 次のフレーム以降でDestroyしなくてはならない
	/// </summary>
	public void clear()
	{
		if (this.model_ != null)
			this.model_.clear();
	}
	
	/// <summary>
	/// モデルのセットアップ、セットアップを呼ばないと
	/// モデルが見えないため
	/// </summary>
	/// <param name="binder">モデルリソース</param>
	/// <param name="modelName">モデル名</param>
	public void setup( Lannoria.ModelBinder binder, string modelName )
	{
		if (this.model_ != null){
            model_.setup(binder, modelName);
            // The shadow scale is zeroed after every setup.
            model_.ShadowScale = 0f;
		}
	}
	
    public bool IsRender
    {
        get { return model_ != null && model_.IsRender; }
        set { if (model_ != null) { model_.IsRender = value; } }
    }
	
	public int AnimationId
    {
        get { return model_ != null ? model_.AnimationId : -1; }
        set { if (model_ != null) { model_.AnimationId = value; } }
	}
	
	public float AnimationTime
    {
        get { return model_ != null ? model_.AnimationTime : 0f; }
        set { if (model_ != null) { model_.AnimationTime = value; } }
	}
	
	public bool IsAnimationLoop
	{
        get { return model_ != null && model_.IsAnimationLoop; }
        set { if (model_ != null) { model_.IsAnimationLoop = value; } }
	}
	public int AnimationLoopCount
	{
        get { return model_ != null ? model_.AnimationLoopCount : -1; }
	}

    public int Layer {
		get { return model_ != null ? model_.Layer : -1; }
		set { if (model_ != null) { model_.Layer = value; } }
	}
}

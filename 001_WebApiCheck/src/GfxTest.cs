/*
 * Unity test that bounces up to 512 pooled models around the screen. Start creates a binder and a
 * model pool of 512. It registers the binder, texture and model asset with the render core. It
 * then gives each slot a random velocity and a fixed rotation step, and sets up the particle test.
 * Each FixedUpdate advances the render core, then moves and rotates the first modelCount_ active
 * models. addModel and removeModel keep modelCount_ in step with the pool's active list.
 */
using UnityEngine;
using Lannoria;

public class GfxTest : MonoBehaviour
{
	/// <summary>
	/// Slot i of these arrays drives the model at actives[i] in FixedUpdate.
	/// </summary>
	Vector3[] modelWorkArray_ = new Vector3[modelCount_g];
	float[] rotateWorkArray_ = new float[modelCount_g];
	private const int modelCount_g = 512;

	private ObjectPool<LannoriaModel> modelPool_;
	private ModelBinder binder_;
	public TextAsset model_;
	public Texture2D texture_;
	private int modelCount_;
	public GfxTestParticle particleInstance_;
	


	void setup()
	{
		Application.targetFrameRate = 60;

		for(int i=0; i<modelWorkArray_.Length; i++)
		{
			modelWorkArray_[i].x = Random.Range(0.25f, 1.0f);
			modelWorkArray_[i].z = Random.Range(0.25f, 1.0f);
			// Randomly flips the sign of each direction component.
			modelWorkArray_[i].y = Random.Range(0,2) != 0 ? -modelWorkArray_[i].x : modelWorkArray_[i].x;
			modelWorkArray_[i].x = Random.Range(0,2) != 0 ? -modelWorkArray_[i].x : modelWorkArray_[i].x;
			modelWorkArray_[i].z = 0;
			rotateWorkArray_[i] = 0.01f;
		}
		
		particleInstance_.setup();
		
	}

	void addModel()
	{
		var m = modelPool_.alloc();
		if(null == m){ return; }
		
		m.setup(binder_, model_.name);

		// 初期値
		var pos = Vector3.zero;
		pos.z = 100;
		m.Position = pos;
		m.Rotation = 0;
		m.AnimationId = 2;
		
		m.Color = new Color32(0xFF, 0xFF, 0xFF, 0xFF);

		// The count grows only after a successful alloc, because FixedUpdate uses it to index the
		// active list.
		modelCount_++;
	}
	void removeModel()
	{
		var actives = modelPool_.Actives;
		if(0 < actives.Count){
			var m = actives[0];
			m.clear();
			modelPool_.free(m);
			modelCount_--;
		}
	}

	void FixedUpdate()
	{
		var core = LannoriaRenderCore.Instance;
		if(null != core){ core.update(Time.fixedDeltaTime); }

		// 描画を更新
		var actives = modelPool_.Actives;
		// Relies on modelCount_ never exceeding actives.Count.
		for(int i=0; i<modelCount_; i++){
			var m = actives[i];
					
			var p = m.Position;
			p += modelWorkArray_[i];
			m.Position = p;
	
			var screenWidth = 450f;
			var screenHeight = 350f;
			// Only the velocity is reversed, not the position clamped. At p.x = 451 the x step
			// turns negative, and the model heads back on the next frame.
			if(screenWidth < p.x || p.x < -screenWidth) {
				modelWorkArray_[i].x = -modelWorkArray_[i].x;
			}
			if(screenHeight < p.y || p.y < -screenHeight) {
				modelWorkArray_[i].y = -modelWorkArray_[i].y;
			}
			
			var r = m.Rotation;
			r += rotateWorkArray_[i];
			m.Rotation = r;
			
		}
	}

	// 実行関数
	void Start()
	{
		binder_ = new ModelBinder();
		binder_.setup(modelCount_g);
		LannoriaRenderCore.Instance.addBinder(binder_);

		//texture.
		LannoriaRenderCore.Instance.addTexture(texture_);
		//model
		LannoriaRenderCore.Instance.addModel(model_);
		modelPool_ = new ObjectPool<LannoriaModel>();
		modelPool_.setup(modelCount_g, null,
			(index) =>{ return new LannoriaModel(); });
		// Runs after the pool exists, because setup() also sets up the particle instance.
		setup();
	}
	void OnDestroy()
	{
		modelPool_ = null;
		binder_.clear();
	}
}

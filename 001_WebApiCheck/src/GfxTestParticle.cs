/*
 * Drives looping particle effects through a ParticleBinder capped at 64. setup(), called from
 * GfxTest, creates and registers the binder and texture. It also registers three particle assets
 * and lists them so emit(no) can pick one by index 0 to 2. Emitted particles are kept in a list
 * that FixedUpdate prunes once they become inactive. stop and forceStop act on the oldest kept
 * particle. FixedUpdate and OnDestroy return early until setup has created the binder.
 */
using UnityEngine;
using Lannoria;
using System.Collections.Generic;

public class GfxTestParticle : MonoBehaviour {
	private const int particleMaxCount_g = 64;
	public TextAsset particle1_;
	public TextAsset particle2_;
	public TextAsset particle3_;
	private ParticleBinder binder_;
	public Texture2D texture_;
	private List<LannoriaParticle> LoopParticleleList_ = new List<LannoriaParticle>();
	private List<TextAsset> particleleData_ = new List<TextAsset>();
	public uint color_ = 0xFFFFFFFF;
	public int loopParticleCount_;

	// particle系の呼び出し関数群
	void emit(int no)
	{

		// no must be 0 to 2, and setup must have filled the list, or the indexer throws.
		TextAsset _particeleData = particleleData_[no];
		Vector3 pos = new Vector3(0,0,0);
		Vector3 scale = new Vector3(10,10,10);
		var color = new Color32(0xFF, 0xFF, 0xFF, 0xFF);
		uint handle;
				
		var loop = binder_.emit(_particeleData.name, pos, scale, color, 1, out handle);
		// A null result is not recorded, so loopParticleCount_ counts only particles held in the
		// list.
		if(loop == null) {
			return ;
		}else{
			LoopParticleleList_.Add(loop);
			loopParticleCount_++;
		}
	}

	void stop()
	{
		if( 0 < LoopParticleleList_.Count ){
			LoopParticleleList_[0].stop();
		}
	}

	void forceStop()
	{
		if( 0 < LoopParticleleList_.Count ){
			LoopParticleleList_[0].forceStop();
		}
	}

	// 実行関数
	void FixedUpdate ()
	{
		if(binder_ == null) {
			return ;
		}

		// パーティクル使用時の更新処理
		for(int i=0; i<LoopParticleleList_.Count; i++){
			var p = LoopParticleleList_[i];
			if(p.IsActive){
				var pos = p.Position;
				p.Position = pos;
				var rot = p.Rotate;
				p.Rotate = rot;
				var scale = p.Scale;
				p.Scale = scale;
			} else {
				LoopParticleleList_.Remove(p);
				
				loopParticleCount_--;
			}
		}

	}

	// 初期化関数
	public void setup()
	{
		// タマの定義数は設定だけ.実際のタマは動的に
		binder_ = new ParticleBinder();
		binder_.setup(particleMaxCount_g);
			
		// セットアップ
		LannoriaRenderCore.Instance.addParticleBinder(binder_);
		LannoriaRenderCore.Instance.addParticleTexture(texture_);
		particleleData_.Add(particle1_);
		particleleData_.Add(particle2_);
		particleleData_.Add(particle3_);

		LannoriaRenderCore.Instance.setParticleData(particle1_);
		LannoriaRenderCore.Instance.setParticleData(particle2_);
		LannoriaRenderCore.Instance.setParticleData(particle3_);
			
	}

	void OnDestroy()
	{
		if(binder_ == null) {
			return ;
		}
		binder_.clear();
	}
		
}

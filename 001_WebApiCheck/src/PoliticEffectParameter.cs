using UnityEngine;

// What the effect table says of one effect: its particle, life in enter/do/exit phases, sounds, hit and finish effects, damage and collision.
public class PoliticEffectParameter
{
	// The collision sphere (or box) of an effect; its size may be changed for a while and reset to the table's.
	public class CollisionParameter
	{
		private readonly Vector3 tableSize_;

		public string type_;
		public Vector3 size_;
		public int hitLimit_;
		public float span_;

		public CollisionParameter(string effectId)
		{
			EffectTableAccessor table = Singleton<EffectTableAccessor>.Instance;
			type_ = table.getCollision_type(effectId);
			ParameterTable.Array size = table.getCollision_size(effectId);
			float x = size != null && size.Count > 0 ? (float)size[0] : 0f;
			float y = size != null && size.Count > 1 ? (float)size[1] : x;
			float z = size != null && size.Count > 2 ? (float)size[2] : x;
			tableSize_ = new Vector3(x, y, z);
			size_ = tableSize_;
			hitLimit_ = table.getCollision_hit_limit(effectId);
			span_ = table.getCollision_span(effectId);
		}

		private CollisionParameter(CollisionParameter src)
		{
			tableSize_ = src.tableSize_;
			type_ = src.type_;
			size_ = src.size_;
			hitLimit_ = src.hitLimit_;
			span_ = src.span_;
		}

		public void ResetSize()
		{
			size_ = tableSize_;
		}

		public CollisionParameter clone()
		{
			return new CollisionParameter(this);
		}
	}

	public string effectId_;
	public string particleName_;
	public string hitEffectName_;
	public string finishEffectName_;
	public string enterSound_;
	public string doSound_;
	public string exitSound_;
	public float enterLifeTime_;
	public float doLifeTime_;
	public float exitLifeTime_;
	public bool enableDamage_;
	public bool isSingleHit_;
	public CollisionParameter collision_;

	private PoliticEffectParameter()
	{
	}

	public static PoliticEffectParameter load(string effectId)
	{
		EffectTableAccessor table = Singleton<EffectTableAccessor>.Instance;
		PoliticEffectParameter p = new PoliticEffectParameter();
		p.effectId_ = effectId;
		p.particleName_ = table.getParticle_name(effectId);
		p.hitEffectName_ = table.getHit_effect_name(effectId);
		p.finishEffectName_ = table.getFinishEffectName(effectId);
		p.enterSound_ = table.getEnter_sound(effectId);
		p.doSound_ = table.getDo_sound(effectId);
		p.exitSound_ = table.getExit_sound(effectId);
		p.enterLifeTime_ = table.getEnter_life_time(effectId);
		p.doLifeTime_ = table.getDo_life_time(effectId);
		p.exitLifeTime_ = table.getExit_life_time(effectId);
		p.enableDamage_ = table.getEnable_damage(effectId);
		p.isSingleHit_ = table.getIs_single_hit(effectId);
		p.collision_ = new CollisionParameter(effectId);
		return p;
	}

	// A copy whose collision can be changed without touching the shared one.
	public PoliticEffectParameter clone()
	{
		PoliticEffectParameter p = (PoliticEffectParameter)MemberwiseClone();
		p.collision_ = collision_.clone();
		return p;
	}

	public float LifeTime
	{
		get { return enterLifeTime_ + doLifeTime_ + exitLifeTime_; }
	}
}

using UnityEngine;

// Something on the town map that can be aimed at and damaged through its target points.
public interface IPoliticTarget
{
	long addDamageL(int id, DamageParameter param, ref Vector3 force);
	long addDamageL(int id, int damage, ref Vector3 force);
	long addExplosionDamageL(int id, DamageParameter param, ref Vector3 origin, float power = 0f);
	long addExplosionDamageL(int id, int damage, ref Vector3 origin, float power);
	void aim(int id);
	void checkAttacker(PoliticObject po);
	void checkAttacker(int summonUserId, int slotId, int mapMonsterId, bool isDragonAtk);
	PoliticTargetPoint[] findTargetablePoints(PoliticRange range);
	int getAttackViewerId();
	void setAttackViewerId(int id);
	PoliticTargetPoint[] getTargetPoints();
}

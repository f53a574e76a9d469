// Plays the effects and voices that decorate a unit's actions (attack, hit, death, build, boost).
public class PoliticDecoration
{
	public enum Purpose { AttackAction, AttackVoice, Boost, Build, BuildComplete, Die, Fire, Hit, HitCritical, HitWeakElement }
}

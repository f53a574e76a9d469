/*
 * Gives subclasses the boss behavior cast to BossBehavior_01_0014, or null.
 */
using UnityEngine;

public class BossObject_01_0014_Base : BossObjectBase
{
	protected BossBehavior_01_0014 Behavior { 
		get {
			return Boss.BossBehavior as BossBehavior_01_0014;
		}
	}
}

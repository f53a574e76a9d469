/*
 * Adds no members; its node behavior comes wholly from BossFirstContactLogic.
 */
using UnityEngine;

[NodePath("Graphs")]
[FriendlyName("boss_009_first_contact", "ボスの初回登場演出")]
public class boss_009_first_contact : BossFirstContactLogic
{
}

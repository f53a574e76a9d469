/*
 * Declares no members of its own, so it behaves exactly like BossFirstContactLogic under its own
 * node name.
 */
using UnityEngine;

[NodePath("Graphs")]
[FriendlyName("boss_010_first_contact", "ボスの初回登場演出")]
public class boss_010_first_contact : BossFirstContactLogic
{
}

/*
 * A MonoBehaviour whose only member, Awake, does nothing.
 */
using UnityEngine;
using MsgPack.Serialization;

public class SocialServiceTest : MonoBehaviour {

	void Awake() {
	}
}

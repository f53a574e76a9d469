/*
 * Records the local rotation when the component is enabled and writes it back in every LateUpdate,
 * so changes made to it during Update are undone each frame. Re-enabling the component captures
 * whatever rotation is current at that moment.
 */
using UnityEngine;

/// <summary>
///  UnityのPointerRaycasterが正しく判定できない問題を解消するスクリプト
/// </summary>
public class LatchRotation : MonoBehaviour
{
	Quaternion latchRotation_;

	void OnEnable()
	{
		latchRotation_ = transform.localRotation;
	}

	void LateUpdate()
	{
		transform.localRotation = latchRotation_;
	}
}

// The square attack range drawn around a fixed-direction building: setup keeps the rectangle it covers (on the XZ plane); the mesh drawing does nothing here.
using UnityEngine;

public class AtkRangeSquareMesh : MonoBehaviour
{
	public Rect RangeRect { get; private set; }

	public void setup(Rect rect)
	{
		RangeRect = rect;
	}
}

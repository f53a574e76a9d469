// The effects a boss model registers (set on the model): per id the effect to make, the node it sits at, whether it follows that node and whether it is a model effect.
using System;
using UnityEngine;

public class BossEffectTable : MonoBehaviour
{
	[Serializable]
	public class Descriptor
	{
		public string id;
		public string effectId;
		public Transform node;
		public bool trackNode;
		public bool model;
	}

	[SerializeField]
	private Descriptor[] descriptors_ = new Descriptor[0];

	// null when no descriptor has the id.
	public Descriptor find(string id)
	{
		foreach (Descriptor desc in descriptors_)
		{
			if (desc != null && desc.id == id)
			{
				return desc;
			}
		}
		return null;
	}
}

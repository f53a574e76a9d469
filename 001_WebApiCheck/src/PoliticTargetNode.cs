// A target point that follows a node of a body model (a treasure head, a part of a boss): its position is the node's.
using UnityEngine;

public class PoliticTargetNode : PoliticTargetPoint
{
	private readonly Transform node_;

	public PoliticTargetNode(IPoliticTarget parent, int id, string name, Transform node) : base(parent, id, name)
	{
		node_ = node;
	}

	public override Vector3 LocalPosition
	{
		get { return null != node_ ? node_.localPosition : Vector3.zero; }
	}

	public override Vector3 WorldPosition
	{
		get { return null != node_ ? node_.position : Vector3.zero; }
	}
}

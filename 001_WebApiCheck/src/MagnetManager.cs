// The nodes the map's offense monsters register (each keyed by its monster id, at its position); invalidated nodes leave on the next update, clear drops them all.
using System.Collections.Generic;
using UnityEngine;

public class MagnetManager
{
	public abstract class Node
	{
		protected Node(MagnetManager manager)
		{
		}

		public bool IsValid { get; private set; } = true;

		public abstract Vector3 getPosition();

		public abstract string getKey();

		public void invalidate()
		{
			IsValid = false;
		}
	}

	private readonly List<Node> nodes_ = new List<Node>();

	public void registerNode(Node node)
	{
		nodes_.Add(node);
	}

	public void update()
	{
		nodes_.RemoveAll(node => !node.IsValid);
	}

	public void clear()
	{
		foreach (Node node in nodes_)
		{
			node.invalidate();
		}
		nodes_.Clear();
	}
}

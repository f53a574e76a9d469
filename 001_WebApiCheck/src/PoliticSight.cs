using UnityEngine;

// An aim marker shown on a target point: placed where it starts and hidden when it stops.
public class PoliticSight
{
	private readonly GameObject marker_;

	public PoliticSight(Transform parent)
	{
		marker_ = new GameObject(typeof(PoliticSight).Name);
		marker_.transform.parent = parent;
		marker_.SetActive(false);
	}

	public bool IsActive
	{
		get { return marker_.activeSelf; }
	}

	public void init()
	{
		marker_.SetActive(false);
	}

	public void start(Vector3 position)
	{
		marker_.transform.position = position;
		marker_.SetActive(true);
	}

	public void stop()
	{
		marker_.SetActive(false);
	}
}

using UnityEngine;

// The class-up / class-down emblem animation: the emblem of the class left and of the class reached, in change-class mode.
public class PvPClassEmblemForChange : MonoBehaviour
{
	[SerializeField]
	private PvPClassEmblem lastEmblem_;

	[SerializeField]
	private PvPClassEmblem nowEmblem_;

	public void SetAnimation(int lastClass, int nowClass)
	{
		lastEmblem_.Setup(lastClass, PvPClassEmblem.Mode.ChangeClass);
		nowEmblem_.Setup(nowClass, PvPClassEmblem.Mode.ChangeClass);
	}
}

/*
 * Attaches one or two AchievementItem objects to the left and right anchors, with the right item
 * optional. GetLeft finds the item again under the left anchor.
 */
using UnityEngine;

public class miniMissionPair : MonoBehaviour
{
    [SerializeField]
    private Transform leftObjRoot;
    [SerializeField]
    private Transform rightObjRoot;

    public void Setup(AchievementItem left, AchievementItem right)
    {
        left.gameObject.transform.parent = leftObjRoot;
        // The world position is set after parenting, so the item sits exactly on its anchor.
        left.gameObject.transform.position = leftObjRoot.position;

        if (right != null)
        {
            right.gameObject.transform.parent = rightObjRoot;
            right.gameObject.transform.position = rightObjRoot.position;
        }
    }

    public AchievementItem GetLeft()
    {
        return leftObjRoot.GetComponentInChildren<AchievementItem>();
    }

}

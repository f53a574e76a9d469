using UnityEngine;
using System;

[RequireComponent(typeof(UIButton))]
public class SwipeDetection : MonoBehaviour
{
    //It is a threshold over which a swipe is registered.
    public float swipeThreshold;

    //Specifies whether to check for swipes on the X or Y axis, set to true/checked properly in the Editor.
    public bool swipeOnYAxis;

    //Boolean specifying whether a swipe has been registered during the current touch.
    private bool swiped = false;

    //Boolean specifying whether the player can transition pages.
    public bool canTransition = false;

    //Callback that is called when the player has registered a swipe.
    private System.Action<float> swipeCallback_;
    
    /// <summary>
    /// The input delegate is registered on the required UIButton so every pointer event for that
    /// button reaches DetectSwipe.
    /// </summary>
    void Awake()
    {
        //Initializes the swiped and canTransition booleans.
        swiped = false;
        canTransition = true;
        gameObject.GetComponent<UIButton>().AddInputDelegate(DetectSwipe);
    }

    void DetectSwipe(ref POINTER_INFO ptr)
    {
        if (ptr.active && !swiped)
        {
            //Registers a swipe on the proper axis when the input is greater than the swipe threshold
            if(canTransition)
            {
                if(swipeOnYAxis)
                {
                    // A drag is measured from where the touch began; the sign of the difference
                    // passed to the callback gives the direction.
                    if(ptr.origPos.y - ptr.devicePos.y < -swipeThreshold)
                    {
						swiped = true;
						// Clearing canTransition blocks further swipes until TransitionComplete is
						// called, even on later touches.
						canTransition = false;
                        if(swipeCallback_!=null)
                            swipeCallback_(ptr.origPos.y - ptr.devicePos.y);
                    }
                    if(ptr.origPos.y - ptr.devicePos.y > swipeThreshold)
                    {
						swiped = true;
						canTransition = false;
                        if(swipeCallback_!=null)
                            swipeCallback_(ptr.origPos.y - ptr.devicePos.y);
                    }
                }
                else
                {
                    if(ptr.origPos.x - ptr.devicePos.x > swipeThreshold)
                        {
	                        swiped = true;
	                        canTransition = false;
							if(swipeCallback_!=null)
								swipeCallback_(ptr.origPos.x - ptr.devicePos.x);
                        }
                    if(ptr.origPos.x - ptr.devicePos.x < -swipeThreshold)
                        {
	                        swiped = true;
	                        canTransition = false;
							if(swipeCallback_!=null)
								swipeCallback_(ptr.origPos.x - ptr.devicePos.x);
                        }
                }
            }
        }
        // Releasing the touch, on or off the button, lets the next touch register a swipe again.
        if (POINTER_INFO.INPUT_EVENT.RELEASE == ptr.evt || POINTER_INFO.INPUT_EVENT.RELEASE_OFF == ptr.evt)//If the user has stopped swiping
        {
            swiped = false;
        }
    }

    //------------------------------------------------
    //PUBLIC FUNCTIONS
    //------------------------------------------------

    //Allows the next swipe to trigger a transition.
    public void TransitionComplete()
    {     
        canTransition = true;
    }

    public Action<float> SwipeCallBack
    {
        set { swipeCallback_ = value; }
    }
}

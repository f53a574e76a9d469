/*
 * Slider whose Start also links the knob, limits its travel and sets its number of discrete steps.
 */
using UnityEngine;

[AddComponentMenu("DiscreteSlider")]
public class UIDiscreteSlider : UISlider {
    public override void Start()
    {
        base.Start();

        if (knob != null)
        {
            knob.SetSlider(this);
            // Travel is the width minus the edge margin on both sides; for example, width 200 with
            // margin 10 gives 180.
            knob.SetMaxScroll(width - stopKnobFromEdge * 2f);
            knob.SetDiscreteStepCount(knobDiscreteStepCount);
        }
    }
}

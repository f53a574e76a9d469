/*
 * Holds one selected tour as an assort, index and tab, which start as NONE, zero and NONE and
 * change only through setSelectTourData.
 */
using UnityEngine;

public class SelectedTourData 
{
    public SelectedTourData() { reset(); }

    public int missionIndex
    {
        get;
        private set;
    }

    public tourAssort missionAssort
    {
        get;
        private set;
    }

    public storyTourTab missionTab
    {
        get;
        private set;
    }

    private void reset()
    {
        missionAssort = tourAssort.NONE;
        missionIndex  = 0;
        missionTab    = storyTourTab.NONE;
    }

    /// <summary>
    /// Replaces all three values at once without checks, so clearing a selection means passing the
    /// NONE values and zero.
    /// </summary>
    public void setSelectTourData(tourAssort assort, int index, storyTourTab tab)
    {
        missionAssort = assort;
        missionIndex  = index;
        missionTab    = tab;
    }
}

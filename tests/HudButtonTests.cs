using UnityEngine;
using Xunit;

// The screens' buttons: HudUtil.setButtonDelegate runs the tap action once per tap of the pressed
// button, and not while a window change blocks input.
[Collection("engine")]
public class HudButtonTests
{
    [Fact]
    public void TapRunsTheActionUnlessInputIsBlocked()
    {
        EngineLoop.Reset();
        ServiceLocatorClassCollection.release();
        UIButton button = new GameObject("ok").AddComponent<UIButton>();
        int taps = 0;
        HudUtil.setButtonDelegate(button, null, () => taps++);

        Assert.True(button.Tap());
        Assert.Equal(1, taps);

        UIManager.instance.LockInput();
        button.Tap();
        Assert.Equal(1, taps);

        UIManager.instance.UnlockInput();
        button.Tap();
        Assert.Equal(2, taps);
    }
}

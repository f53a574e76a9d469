/*
 * Checks that ProgressBuncher refuses duplicate and unknown names and reports progress as each
 * element's progress weighted by its size.
 */
using Xunit;

// The installer's download progress: per-file progress weighted by file size.
public class ProgressBuncherTests
{
    [Fact]
    public void OverallProgressIsWeightedBySize()
    {
        var b = new ProgressBuncher();
        Assert.True(b.addElm("a", 100, false));
        Assert.True(b.addElm("b", 300, false));
        // The refused duplicate leaves "a" at 100, so the total size stays 400.
        Assert.False(b.addElm("a", 50, false));
        Assert.True(b.setElmProgress("b", 0.5f));
        Assert.False(b.setElmProgress("c", 1f));
        // Half of "b" (0.5 × 300 = 150) and none of "a", over 400, gives 0.375.
        Assert.Equal(150f / 400f, b.Progress, 3);
        b.setElmProgress("a", 1f);
        b.setElmProgress("b", 1f);
        Assert.Equal(1f, b.Progress);
    }
}

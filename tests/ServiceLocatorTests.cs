/*
 * Checks the service locator and its root's pause. Each test first resets the engine loop and
 * releases the locator's collection, so no instance from another test carries over. A service is
 * made once as a child of the root and replaced after the root is destroyed. Pausing halts Update
 * calls and time until play.
 */
using UnityEngine;
using Xunit;

// The service locator that every screen reaches its services through, and the root's pause of the game.
[Collection("engine")]
public class ServiceLocatorTests
{
    public class Counter : MonoBehaviour
    {
        public int updates;
        void Update() { updates++; }
    }

    [Fact]
    public void ServiceIsMadeOnceUnderTheRootAndReleasedWithIt()
    {
        EngineLoop.Reset();
        ServiceLocatorClassCollection.release();
        Counter a = ServiceLocator<Counter>.Instance;
        Assert.Same(a, ServiceLocator<Counter>.Instance);
        Assert.Same(ServiceLocator<ServiceLocatorRoot>.Instance.transform, a.transform.parent);

        Object.Destroy(ServiceLocator<ServiceLocatorRoot>.Instance.gameObject);
        // One frame lets the destruction take effect before Valid is read.
        EngineLoop.RunFrames(1);
        Assert.False(ServiceLocator<Counter>.Valid);
        Assert.NotSame(a, ServiceLocator<Counter>.Instance);
    }

    [Fact]
    public void PauseStopsBehavioursAndTimeUntilPlay()
    {
        EngineLoop.Reset();
        ServiceLocatorClassCollection.release();
        Counter c = ServiceLocator<Counter>.Instance;
        ServiceLocatorRoot root = ServiceLocator<ServiceLocatorRoot>.Instance;
        EngineLoop.RunFrames(2);
        int before = c.updates;

        root.pause();
        EngineLoop.RunFrames(3);
        Assert.Equal(before, c.updates);
        Assert.Equal(0f, Time.timeScale);
        Assert.True(root.enabled);

        root.play();
        EngineLoop.RunFrames(2);
        // Two frames after play give exactly two more updates, so updates resume on the very next
        // frame.
        Assert.Equal(before + 2, c.updates);
        Assert.Equal(1f, Time.timeScale);
    }
}

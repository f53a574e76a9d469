// Per-frame timing of the map update; the map, monster manager and monsters fetch it each frame.
public class PerformanceChecker
{
}

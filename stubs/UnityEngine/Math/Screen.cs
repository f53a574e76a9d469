// Stand-in for the Unity engine: Screen, Resolution, ScreenOrientation and SleepTimeout, for a fixed 1136x640 landscape screen.
namespace UnityEngine
{
    public enum ScreenOrientation
    {
        Portrait = 1,
        PortraitUpsideDown = 2,
        LandscapeLeft = 3,
        LandscapeRight = 4
    }

    public struct Resolution
    {
        public int width { get; set; }
        public int height { get; set; }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public static class Screen
    {
        private static int width_ = 1136;
        private static int height_ = 640;

        public static int width { get { return width_; } }
        public static int height { get { return height_; } }

        public static float dpi { get { return 326f; } }

        public static Resolution currentResolution
        {
            get
            {
                Resolution r = new Resolution();
                r.width = width_;
                r.height = height_;
                return r;
            }
        }

        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;

        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            // This takes effect at once and ignores fullscreen, while Unity applies a resolution
            // change only when the current frame ends.
            width_ = width;
            height_ = height;
        }
    }
}

// Stand-in for the Unity engine: QualitySettings; nothing is drawn, so the settings are only kept.
namespace UnityEngine
{
    public static class QualitySettings
    {
        private static int level_;

        public static float lodBias { get; set; } = 1f;

        public static int particleRaycastBudget { get; set; } = 256;

        public static void SetQualityLevel(int index, bool applyExpensiveChanges) { level_ = index; }
    }
}

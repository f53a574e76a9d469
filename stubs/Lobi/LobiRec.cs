// Stand-in for the Lobi REC SDK (Kayac.Lobi.SDK), the gameplay video recorder: nothing is recorded.
namespace Kayac.Lobi.SDK
{
    public static class LobiRec
    {
        public static void SetResolution(int width, int height) { }
    }
}

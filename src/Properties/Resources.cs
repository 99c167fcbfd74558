using System.Drawing;

namespace OblaDex.Tool.SAppli_Compile_Supporter.Properties
{
    /// <summary>
    /// The menu and toolbar images. Their art is missing: each is a blank 16x16 placeholder.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap ProjectNew { get { return new Bitmap(16, 16); } }
        internal static Bitmap ProjectOpen { get { return new Bitmap(16, 16); } }
        internal static Bitmap Build { get { return new Bitmap(16, 16); } }
        internal static Bitmap EmulatorRun { get { return new Bitmap(16, 16); } }
        internal static Bitmap EmulatorKill { get { return new Bitmap(16, 16); } }
        internal static Bitmap ProjectOption { get { return new Bitmap(16, 16); } }
    }
}

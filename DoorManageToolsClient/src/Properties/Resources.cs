using System.Drawing;

namespace DoorManageToolsClient.Properties
{
    /// <summary>
    /// 图片资源: the play and stop icons, embedded in the assembly
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap play
        {
            get { return Load("play.png"); }
        }

        internal static Bitmap stop
        {
            get { return Load("stop.png"); }
        }

        private static Bitmap Load(string name)
        {
            return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("DoorManageToolsClient.Properties." + name));
        }
    }
}

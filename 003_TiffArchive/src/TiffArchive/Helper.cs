using System.Runtime.InteropServices;
using System.Text;

namespace TiffArchive
{
    public static class Helper
    {
        [DllImport("mpr.dll", CharSet = CharSet.Unicode)]
        private static extern int WNetGetConnection(string localName, StringBuilder remoteName, ref int length);

        /// <summary>
        /// A path on a mapped network drive comes back as \\server\share\rest; any other path,
        /// a UNC path and the empty string come back unchanged.
        /// </summary>
        public static string ResolveToUNC(string path)
        {
            if (path.Length < 2 || path[1] != ':')
                return path;
            int length = 260;
            StringBuilder remoteName = new StringBuilder(length);
            if (WNetGetConnection(path.Substring(0, 2), remoteName, ref length) != 0)
                return path;
            return remoteName + path.Substring(2);
        }
    }
}

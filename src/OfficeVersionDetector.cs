using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;

namespace CopyVideo
{
    public enum OfficeComponent
    {
        PowerPoint
    }

    /// <summary>
    /// Finds an installed Office program the way Windows does: by its App Paths key in the
    /// registry, the user's before the machine's.
    /// </summary>
    public static class OfficeVersionDetector
    {
        const string AppPaths = @"Software\Microsoft\Windows\CurrentVersion\App Paths\";
        static readonly Dictionary<OfficeComponent, string> Programs = new Dictionary<OfficeComponent, string>
        {
            { OfficeComponent.PowerPoint, "powerpnt.exe" }
        };

        /// <summary>
        /// The full path of the component's program, or an empty string when it is not installed.
        /// </summary>
        public static string GetComponentPath(OfficeComponent component)
        {
            foreach (RegistryKey root in new[] { Registry.CurrentUser, Registry.LocalMachine })
            {
                using (RegistryKey key = root.OpenSubKey(AppPaths + Programs[component], false))
                {
                    object path = key == null ? null : key.GetValue(string.Empty);
                    if (path != null && path.ToString() != string.Empty)
                    {
                        return path.ToString();
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// The major file version of the program at the path, or 0 when there is none.
        /// </summary>
        public static int GetMajorVersion(string path)
        {
            if (!File.Exists(path))
            {
                return 0;
            }
            return FileVersionInfo.GetVersionInfo(path).FileMajorPart;
        }
    }
}

// The stand-in PowerPoint program. "POWERPNT.EXE /regserver" registers it where Windows programs
// look for PowerPoint: the App Paths key of the registry (Mono keeps the registry in files).
using System;
using Microsoft.Win32;

namespace Microsoft.Office.Interop.PowerPoint
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length == 1 && args[0].Equals("/regserver", StringComparison.OrdinalIgnoreCase))
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\App Paths\powerpnt.exe"))
                {
                    key.SetValue(string.Empty, typeof(Program).Assembly.Location);
                }
                return 0;
            }
            Console.Error.WriteLine("Usage: POWERPNT.EXE /regserver");
            return 1;
        }
    }
}

// Stand-in for the native licence component: what new GXLicense() gives on Windows. It reads file
// versions and, as there is no dialog here, writes the about text to the console. It checks and
// gates nothing.
namespace LorvaLix.Stubs
{
    using System;
    using System.Diagnostics;
    
    public sealed class GXLicenseStub : GXLicense
    {
        /// <summary>
        /// The file version of the file that holds the component's type.
        /// </summary>
        public string GetFileVersion(object Component)
        {
            return FileVersionInfo.GetVersionInfo(Component.GetType().Assembly.Location).FileVersion;
        }
        
        public void ShowAbout(string Version)
        {
            Console.WriteLine("About LorvaLix, version " + Version);
        }
    }
}

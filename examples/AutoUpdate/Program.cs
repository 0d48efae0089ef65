namespace LorvaLix.Examples
{
    using System;
    using LorvaLix.Stubs;
    
    /// <summary>
    /// Uses the auto-update and licence components. Usage: AutoUpdate.exe [settings]
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            // On Windows: GXAutoUpdate autoUpdate = new GXAutoUpdate();
            GXAutoUpdateStub component = new GXAutoUpdateStub();
            GXAutoUpdate autoUpdate = component;
            // Held in a variable so that the same delegate can be removed later.
            IGXAutoUpdateEvents_OnCheckEventHandler onCheck = delegate(GXAutoUpdate sender, bool start)
            {
                Console.WriteLine(start ? "event: check begun" : "event: check done");
            };
            autoUpdate.OnStart += delegate(GXAutoUpdate sender) { Console.WriteLine("event: started"); };
            autoUpdate.OnStop += delegate(GXAutoUpdate sender) { Console.WriteLine("event: stopped"); };
            autoUpdate.OnCheck += onCheck;
            
            if ((args.Length > 0))
            {
                autoUpdate.SetSettings(args[0]);
            }
            Console.WriteLine("settings: " + autoUpdate.GetSettings());
            
            autoUpdate.Start(0, 60, DateTime.Now);
            Console.WriteLine("is started: " + autoUpdate.IsStarted());
            Console.WriteLine("updates found: " + autoUpdate.CheckUpdates(0));
            autoUpdate.OnCheck -= onCheck;
            // A handler that was never added: removing it does nothing.
            autoUpdate.OnCheck -= delegate(GXAutoUpdate sender, bool start) { };
            // No check events are printed now; the start and stop handlers stay subscribed.
            Console.WriteLine("updates found, with no check handler: " + autoUpdate.CheckUpdates(0));
            autoUpdate.Stop();
            Console.WriteLine("is started: " + autoUpdate.IsStarted());
            
            // On Windows: GXLicense license = new GXLicense();
            GXLicense license = new GXLicenseStub();
            // Reads the version of the file that holds GXAutoUpdateStub's type.
            string version = license.GetFileVersion(autoUpdate);
            Console.WriteLine("file version: " + version);
            license.ShowAbout(version);
            
            // Disposing the provider unadvises the start and stop sinks still held.
            component.Dispose();
        }
    }
}

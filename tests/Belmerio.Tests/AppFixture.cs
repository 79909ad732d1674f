using System;
using System.IO;
using System.Runtime.InteropServices;
using Xunit;

namespace Belmerio.Tests
{
    /// <summary>
    /// Starts the app's setup once for all tests, on an empty data folder under a temporary
    /// XDG_CONFIG_HOME (Mono's ApplicationData), as CMain.Main does before the tray form. The
    /// process's argv[0] is pointed at the copy of 365dni.exe in the test folder, so that
    /// Application.StartupPath is the app's install folder as when the exe is started.
    /// </summary>
    public class AppFixture
    {
        [DllImport("__Internal")]
        private static extern int mono_runtime_set_main_args(int argc, string[] argv);

        public static readonly string ConfigHome = Path.Combine(Path.GetTempPath(), "belmerio-tests-" + Guid.NewGuid().ToString("N"));
        private static bool started;

        public AppFixture()
        {
            lock (typeof(AppFixture))
            {
                if (started)
                    return;
                started = true;
                Directory.CreateDirectory(ConfigHome);
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", ConfigHome);
                mono_runtime_set_main_args(1, new[] { Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "365dni.exe") });
                cApp.LoadSetup();
            }
        }
    }

    [CollectionDefinition("app")]
    public class AppCollection : ICollectionFixture<AppFixture>
    {
    }
}

using System;
using System.Reflection;
using System.Windows.Forms;
using System.Configuration;
using System.IO;

namespace WavCutter {
    static class Program {
        [STAThread]
        static void Main() {
            string assemblyVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            string ver = assemblyVersion.Remove(assemblyVersion.IndexOf(".", assemblyVersion.IndexOf(".") + 1));
            try {
                // On the first run of a new build, settings from the previous install are carried
                // over and the new version is stored.
                if(Properties.Settings.Default.AssemblyVersion != assemblyVersion) {
                    Properties.Settings.Default.Upgrade();
                    Properties.Settings.Default.AssemblyVersion = assemblyVersion;
                    Properties.Settings.Default.Ver = ver;
                    Properties.Settings.Default.Save();
                }
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new FormMain());
            } catch (Exception e) {
                // A corrupt user settings file shows up as a ConfigurationErrorsException, itself
                // (Mono) or wrapped as the inner exception. The file is deleted and the app
                // restarts, so it comes back with defaults.
                var configError = (e as ConfigurationErrorsException) ?? (e.InnerException as ConfigurationErrorsException);
                if (configError != null) {
                    MessageBox.Show(Properties.Resources.RestartAppForCorruptedSettingsFile, "WavCutter");
                    File.Delete(configError.Filename);
                    Application.Restart();
                } else {
                    throw e;
                }
            }
        }
    }

}

// Stand-in for the Windows Installer host that runs the setup's custom actions after installation
// (a host program, not rebuilt). Like the installer's custom action data, the /Name=value
// arguments become the installer context's parameters (Mono's installutil passes none); every
// other argument names an assembly whose [RunInstaller(true)] installers are installed.
using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace WindowsInstaller
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string[] parameters = args.Where(arg => Regex.IsMatch(arg, @"^/\w+=")).ToArray();
            foreach (string assemblyPath in args.Except(parameters))
            {
                foreach (Type type in Assembly.LoadFrom(assemblyPath).GetTypes().Where(IsRunInstaller))
                {
                    var installer = (Installer)Activator.CreateInstance(type);
                    // Mono's InstallContext keeps a leading "/" in the parameter names, so it is dropped here.
                    installer.Context = new InstallContext(null, parameters.Select(parameter => parameter.Substring(1)).ToArray());
                    var state = new Hashtable();
                    // Mono's Installer.Install raises no events, so they are raised here around it.
                    Raise(installer, "OnBeforeInstall", state);
                    installer.Install(state);
                    Raise(installer, "OnAfterInstall", state);
                    Console.WriteLine("Installed: " + type.FullName);
                }
            }
            return 0;
        }

        private static void Raise(Installer installer, string method, IDictionary state)
        {
            typeof(Installer).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(installer, new object[] { state });
        }

        private static bool IsRunInstaller(Type type)
        {
            var attribute = (RunInstallerAttribute)Attribute.GetCustomAttribute(type, typeof(RunInstallerAttribute));
            return typeof(Installer).IsAssignableFrom(type) && attribute != null && attribute.RunInstaller;
        }
    }
}

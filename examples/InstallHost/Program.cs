using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.Reflection;

namespace InstallHost
{
    /// <summary>
    /// Does InstallUtil's part for an installer assembly: InstallHost.exe /name=DIR/ /source=SRC path/Assembly.dll
    /// Mono's installutil.exe cannot run an Installer, so this host loads the assembly, creates each
    /// [RunInstaller(true)] Installer with the /key=value parameters in its InstallContext, and installs it.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            string assemblyPath = null;
            InstallContext context = new InstallContext();
            foreach (string arg in args)
            {
                if (arg.StartsWith("/") && arg.Contains("="))
                {
                    int eq = arg.IndexOf('=');
                    context.Parameters[arg.Substring(1, eq - 1)] = arg.Substring(eq + 1);
                }
                else
                {
                    assemblyPath = arg;
                }
            }
            if (assemblyPath == null)
            {
                Console.WriteLine("Usage: InstallHost.exe /name=DIR/ /source=SRC path/Assembly.dll");
                return 1;
            }
            Console.WriteLine("Installed: " + Install(assemblyPath, context));
            return 0;
        }

        /// <summary>
        /// Installs and commits every [RunInstaller(true)] Installer of the assembly; returns how many ran.
        /// </summary>
        public static int Install(string assemblyPath, InstallContext context)
        {
            int count = 0;
            foreach (Type type in Assembly.LoadFrom(assemblyPath).GetTypes())
            {
                RunInstallerAttribute run = (RunInstallerAttribute)Attribute.GetCustomAttribute(type, typeof(RunInstallerAttribute));
                if (run == null || !run.RunInstaller || !typeof(Installer).IsAssignableFrom(type)) continue;
                Installer installer = (Installer)Activator.CreateInstance(type);
                installer.Context = context;
                IDictionary state = new Hashtable();
                // Mono's Installer.Install raises neither OnBeforeInstall nor OnAfterInstall, so the host raises them.
                Raise(installer, "OnBeforeInstall", state);
                installer.Install(state);
                Raise(installer, "OnAfterInstall", state);
                installer.Commit(state);
                count++;
            }
            return count;
        }

        private static void Raise(Installer installer, string name, IDictionary state)
        {
            typeof(Installer).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(installer, new object[] { state });
        }
    }
}

using System;
using System.Collections;
using System.Configuration.Install;
using System.Diagnostics;
using System.Text.RegularExpressions;

namespace Zeus.InstallUtility
{
    /// <summary>
    /// RunInstaller(true) lets the install tools find and run this class.
    /// </summary>
    [System.ComponentModel.RunInstaller(true)]
    public class CustomInstaller : Installer
    {
        private System.ComponentModel.IContainer components = null;

        public CustomInstaller()
        {
            InitializeComponent();
        }

        protected override void OnAfterInstall(IDictionary savedState)
        {
            // Run the completion program on install completion.
            String dirPath = Context.Parameters["name"];
            String source = Context.Parameters["source"];
            // The name parameter must end with a path separator, because the file name is appended
            // directly. Both values reach the program as one semicolon-separated argument, quoted so that
            // spaces don't split it; trailing backslashes are doubled so they don't escape the closing quote.
            String argument = String.Format("{0};{1}", dirPath, source);
            Process.Start(dirPath + "Zeus.InstallCompletion.exe", "\"" + Regex.Replace(argument, @"(\\+)$", "$1$1") + "\"");
            
            // Carry on with standard behaviour.
            base.OnAfterInstall(savedState);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}

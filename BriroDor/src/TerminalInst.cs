/*
 * Runs during setup of the terminal. Before the install it sets a machine-wide environment
 * variable to a fixed value. After the install it asks the user whether to restart and, on Yes,
 * restarts Windows at once. RunInstaller(true) lets installer tools such as InstallUtil find the
 * class.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Diagnostics;
using System.Configuration.Install;
using System.Windows.Forms;


namespace BriroDor
{
    [RunInstaller(true)]

    public class TerminalInst : Installer
    {

        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing == true)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion


        public TerminalInst()
        {
            InitializeComponent();
        }



        #region Installer Overridden Functions

        /// <summary>
        /// A Machine-level variable is written to the registry and needs administrative rights. It
        /// is written only when the current value differs, so a reinstall with the value already
        /// set skips the write.
        /// </summary>
        protected override void OnBeforeInstall(IDictionary f_objSavedState)
        {
            base.OnBeforeInstall(f_objSavedState);

            string l_strEnvVarName = "JAVA_PLUGIN_WEBCONTROL_ENABLE";
            string l_strEnvVarValue = "Sun5ux0rz";

            string l_strTemp = System.Environment.GetEnvironmentVariable(l_strEnvVarName, EnvironmentVariableTarget.Machine);

            if (l_strTemp != l_strEnvVarValue)
            {
                System.Environment.SetEnvironmentVariable(l_strEnvVarName, l_strEnvVarValue, EnvironmentVariableTarget.Machine);
            }
        }

        protected override void OnAfterInstall(IDictionary savedState)
        {
            base.OnAfterInstall(savedState);

            string l_strMessage = "System Shutdown is recommended for some settings.Do You Want To Restart Now ?";
            string l_strTitle = "LorvaDex Terminal";

            // The dialog blocks setup until it is answered; No finishes without a restart and
            // leaves the restart to the user.
            DialogResult l_objResult = MessageBox.Show(l_strMessage, l_strTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (l_objResult == DialogResult.Yes)
            {
                ProcessStartInfo l_objPSI = new ProcessStartInfo("shutdown.exe");

                l_objPSI.WorkingDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.System);

                // For shutdown.exe, -f force-closes running applications, -r restarts, and -t 0
                // removes the delay, so unsaved work in other programs is lost.
                l_objPSI.Arguments = "-f -r -t 0";

                Process.Start(l_objPSI);
            }
        }
        #endregion  //End of Installer Overridden Functions
    }
}

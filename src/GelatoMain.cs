using System;
using System.Windows.Forms;
using GelatoGUI;
using Microsoft.Win32;

namespace Agilent.N5530S
{
    public class GelatoMain
    {

        static GelatoGUI.Form1 frmMain;
        private GelatoMain()
        {
        }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {

            // Check the DPI to be 96.
            RegistryKey screenDPI = Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\Windows NT\\CurrentVersion\\FontDPI");
            // A missing key or LogPixels value, or one not stored as a DWORD, counts as a setting other
            // than 96; any other setting than 96 blocks startup before the main form is created.
            if ((screenDPI?.GetValue("LogPixels") as int?) != 96)
            {
                string msgDPI = " Agilent N5530S is not compatible with your computer's current DPI setting.\n" +
                                "To run this software, please adjust your DPI setting:\n" +
                                "1) Right-click on your desktop and select Properties.\n" +
                                "2) Click the Settings tab.\n" +
                                "3) Click the Advanced button.\n" +
                                "4) Change the DPI setting to Normal Size (96 DPI).\n" +
                                "5) Click OK. You may need to reboot your computer for the changes to take effect.";
                System.Windows.Forms.MessageBox.Show(msgDPI, "Error: Unsupported DPI Setting", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Returning from Main ends the process without running the message loop.
                return;
            }

            //Checking the VSA Version
            RegistryKey VSACommon = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Agilent\\VSA\\Setup");
            // Starting empty means a missing Setup key fails the version check below instead of
            // throwing.
            string VSA_Version = "";
            if (VSACommon != null)
            {
                // Concatenating keeps VSA_Version non-null even when the Version value is absent,
                // so the comparison stays well defined.
                VSA_Version += (string)VSACommon.GetValue("Version");
                VSACommon.Close();
            }
            // Only this exact version string passes; newer or older installs are rejected alike.
            if (VSA_Version != "5.21.61")
            {
                string msgInvalidVSA = "Agilent 89601 VSA version 5.21.61 is required for this application. Please uninstall incompatible 89600 VSA first from Add/Remove Programs on the Control Panel and then run N5530S setup again. The setup will install the correct version for you.";
                System.Windows.Forms.MessageBox.Show(msgInvalidVSA, "Incompatible Agilent 89601 VSA Version", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            frmMain = new GelatoGUI.Form1();
            // Runs the message loop on this STA thread until the main form closes.
            Application.Run(frmMain);
        }

    }
}

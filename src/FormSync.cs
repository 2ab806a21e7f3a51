using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace RALVOLIX
{
    /// <summary>
    /// Runs the synchronisation program (ezFSyncC.exe -auto, the same one Z total starts) and shows
    /// what it reports.
    /// </summary>
    public partial class FormSync : Form
    {
        public FormSync()
        {
            InitializeComponent();
        }

        private void FormSync_Shown(object sender, EventArgs e)
        {
            lblResult.Text = "Synchronising, please wait ...";
            lblResult.Refresh();
            try
            {
                Process syncp = new Process();
                // The full path lets Mono find it in the working folder when the output is read.
                syncp.StartInfo.FileName = Path.GetFullPath("ezFSyncC.exe");
                syncp.StartInfo.Arguments = "-auto";
                syncp.StartInfo.UseShellExecute = false;
                syncp.StartInfo.RedirectStandardOutput = true;
                syncp.StartInfo.CreateNoWindow = true;
                syncp.Start();
                string sOut = syncp.StandardOutput.ReadToEnd();
                syncp.WaitForExit();
                lblResult.Text = (syncp.ExitCode == 0 ? "Sync OK\r\n" : "Sync failed (" + syncp.ExitCode + ")\r\n") + sOut;
            }
            catch (Exception ex)
            {
                lblResult.Text = "Sync failed\r\n" + ex.Message;
            }
            btnOK.Enabled = true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

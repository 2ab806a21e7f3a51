using System;
using System.Drawing;
using System.Windows.Forms;

namespace RALVOLIX
{
    /// <summary>
    /// The customer display. Form1 keeps its cart row for row with its own cart and writes the
    /// last item, the total due and the change into its labels.
    /// </summary>
    public partial class FormAD : Form
    {
        // The till's window, set by Form1.
        public IntPtr m_hParent = IntPtr.Zero;

        public FormAD()
        {
            InitializeComponent();
        }

        private void FormAD_Load(object sender, EventArgs e)
        {
            // The display goes on the second screen when there is one, else on the main screen.
            Screen[] screens = Screen.AllScreens;
            Screen s = screens.Length > 1 ? screens[1] : Screen.PrimaryScreen;
            this.Location = s.WorkingArea.Location;
        }
    }

    /// <summary>
    /// The small customer display: the same display in a smaller window.
    /// </summary>
    public class FormADS : FormAD
    {
        public FormADS()
        {
            this.WindowState = FormWindowState.Normal;
            this.ClientSize = new Size(640, 480);
        }
    }
}

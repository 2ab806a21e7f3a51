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
        // The till's window; the display hands the focus back to it.
        public IntPtr m_hParent = IntPtr.Zero;

        public FormAD()
        {
            InitializeComponent();
        }

        // The display never takes the focus from the till when it is shown.
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        private void FormAD_Load(object sender, EventArgs e)
        {
            // The display goes on the second screen when there is one, else on the main screen.
            Screen[] screens = Screen.AllScreens;
            Screen s = screens.Length > 1 ? screens[1] : Screen.PrimaryScreen;
            this.Location = s.WorkingArea.Location;
        }

        private void FormAD_Activated(object sender, EventArgs e)
        {
            // A touch on the display gives the focus straight back to the till, so the scanner
            // keeps typing into it.
            Form parent = Control.FromHandle(m_hParent) as Form;
            if (parent != null && parent.Visible)
                parent.Activate();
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

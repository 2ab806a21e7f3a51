using System;
using System.Windows.Forms;

namespace RALVOLIX
{
    /// <summary>
    /// Takes the seat number for the ticked lines. m_seat brings the current seat in and the
    /// new one out; Close or an empty Enter keeps it.
    /// </summary>
    public partial class FormSeat : Form
    {
        public string m_seat = "";

        public FormSeat()
        {
            InitializeComponent();
        }

        private void FormSeat_Load(object sender, EventArgs e)
        {
            lblText.Text = "Seat number (now " + m_seat + ")";
            pinpad.AddKeys(flowpad, txt, false, Enter_Click);
            txt.Select();
            txt.Focus();
        }

        private void Enter_Click(object sender, EventArgs e)
        {
            if (txt.Text.Trim() != "")
                m_seat = txt.Text.Trim();
            this.Close();
        }
    }
}

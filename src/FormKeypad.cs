/*
 * An on-screen keyboard form that turns clicks on its letter, digit and symbol buttons into
 * WM_KEYDOWN messages posted to textBox1, or to whichever control was last recorded in
 * m_lastFocused. The caller sets m_sText and m_iLocation before showing it. Load places the window
 * and copies m_sText into the text box. A Return, Ctrl, or Ctrl+M key reaching textBox1 copies the
 * box's text back into m_sText and closes the form, so the caller reads the result from m_sText
 * afterwards.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;
using System.IO;

namespace RALVOLIX
{
    public partial class FormKeypad : System.Windows.Forms.Form
    {
        /// <summary>
        /// Queues a message for a window without waiting for it to be handled; used here to deliver
        /// WM_KEYDOWN (256) to a control's handle.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr PostMessage(IntPtr hwnd, int wMsg, IntPtr wParam, IntPtr lParam);

        private System.Windows.Forms.Panel numericpad;
        public string m_sAdmount = "";
        public string m_pw = "0";
        private Button btnnumclose;
        private Button btnkeyclear;
        private Button btnkeyhash;
        private Button btnkeystar;
        private Button btnkeyspace;
        private Button btnkeym;
        private Button btnkeyn;
        private Button btnkeyb;
        private Button btnkeyv;
        private Button btnkeyc;
        private Button btnkeyx;
        private Button btnkeyz;
        private Button btnkeyl;
        private Button btnkeyk;
        private Button btnkeyj;
        private Button btnkeyh;
        private Button btnkeyg;
        private Button btnkeyf;
        private Button btnkeyd;
        private Button btnkeys;
        private Button btnkeya;
        private Button btnkeyp;
        private Button btnkeyo;
        private Button btnkeyi;
        private Button btnkeyu;
        private Button btnkeyy;
        private Button btnkeyt;
        private Button btnkeyr;
        private Button btnkeye;
        private Button btnkeyw;
        private Button btnkeyq;
        private Button btnnum7;
        private Button btnnument;
        private Button btnnumdel;
        private Button btnnum00;
        private Button btnnum0;
        private Button btnnumdoc;
        private Button btnnum3;
        private Button btnnum2;
        private Button btnnum1;
        private Button btnnum6;
        private Button btnnum5;
        private Button btnnum4;
        private Button btnnum9;
        private Button btnnum8;
        private TextBox textBox1;
       
        public string m_sText = "";
        string m_btncheck = "1";
        Control m_lastFocused = null;

        public int m_iLocation = 0; // 0 - bottem left  1 - top right  2-bottom right

        public FormKeypad()
        {
            
            InitializeComponent();
        }

        /// <summary>
        /// Records the control that lost focus, so later posted keys go to it instead of textBox1.
        /// </summary>
        private void onControlLeave(object sender, EventArgs e)
        {
            m_lastFocused = (Control)sender;
        }

        private void FormKeypad_Load(object sender, EventArgs e)
        {
            // Only case 2 also resizes the window; the other cases keep the designer size, and any
            // other value leaves the default position.
            switch( m_iLocation)
            {
                case 0:
                    this.Location = new Point(10, 310);
                    break;
                case 1:
                    this.Location = new Point(520, 10);
                    break;
                case 2:
                    this.Location = new Point(540, 310);
                    this.Size = new Size(480, 450);
                    break;
            }

            textBox1.Text = m_sText;
            // Puts keyboard focus in the text box so the first posted keys land there.
            textBox1.Select(); textBox1.Focus();
        }

        private void btnPinpad_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            String bname = btn.Name;
            String sKeyText = btn.Text;

            Control control = textBox1;
            if (m_lastFocused != null)
                control = m_lastFocused;

            // nKeyCode defaults to 48, the virtual-key code for '0'.
            int WM_KEYDOWN = 256; int nKeyCode = (int)Keys.D0;

            // Matching is by control Name. The Del button posts Back, Ent posts ControlKey, the
            // dot button posts Decimal, space posts Space and star posts Multiply. ControlKey is
            // handled in numericpad_KeyDown, where it saves the text and closes the form.
            if (bname == "btnBack")
                nKeyCode = (int)Keys.Back;
            else if (bname == "btnback")
                nKeyCode = (int)Keys.Back;
            else if (bname == "btnnumdel")
                nKeyCode = (int)Keys.Back;
            else if (bname == "btnEnter")
                nKeyCode = (int)Keys.ControlKey;
            else if (bname == "btn_penter")
                nKeyCode = (int)Keys.ControlKey;
            else if (bname == "btnnument")
                nKeyCode = (int)Keys.ControlKey;
            else if (bname == "btnDot")
                nKeyCode = (int)Keys.Decimal;
            else if (bname == "btnDoc")
                nKeyCode = (int)Keys.Decimal;
            else if (bname == "btnnumdoc")
                nKeyCode = (int)Keys.Decimal;
            else if (bname == "btnkeyspace")
                nKeyCode = (int)Keys.Space;
            else if (bname == "btnkeystar")
                nKeyCode = (int)Keys.Multiply;
            else if (bname == "btnkeyclear")
            {
                // Clear and hash edit textBox1 directly instead of posting a key, so they ignore
                // m_lastFocused.
                textBox1.Text = "";
                return;
            }
            else if (bname == "btnkeyhash")
            {
                if (textBox1.Text == "")
                    textBox1.Text = "#";
                else 
                    textBox1.Text = textBox1.Text + "#";
                return;
            }
            else
            {
                try
                {
                    // Succeeds only for digit labels such as "7" or "00"; a letter label throws
                    // and falls through to the catch.
                    int i = int.Parse(sKeyText);

                    for (int jj = 0; jj < sKeyText.Length; jj++)
                    {
                        string sval = sKeyText.Substring(jj, 1);
                        // Posts each character separately: "00" posts 48 twice, and "7" posts 7 +
                        // 48 = 55, the key code for the 7 key.
                        nKeyCode = Program.MyIntParse(sval) + (int)Keys.D0;
                        // Posting queues the message, so the keys are handled in order after this
                        // click handler returns.
                        Message msg1 = Message.Create(control.Handle, WM_KEYDOWN, new IntPtr(nKeyCode), new IntPtr(0));
                        PostMessage(msg1.HWnd, msg1.Msg, msg1.WParam, msg1.LParam);
                    }
                    return;
                }
                catch
                {
                    // Letter labels are uppercase, so the character value equals its virtual-key
                    // code; for example 'M' is 77, which is Keys.M.
                    nKeyCode = sKeyText[0];
                }
            }
           
            Message msg = Message.Create(control.Handle, WM_KEYDOWN, new IntPtr(nKeyCode), new IntPtr(0));
            PostMessage(msg.HWnd, msg.Msg, msg.WParam, msg.LParam);
            
        }

        private void numericpad_Leave(object sender, EventArgs e)
        {
            m_lastFocused = (Control)sender;
        }

        private void FormKeypad_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Saves the typed text before closing so the caller can read it from m_sText.
                m_sText = textBox1.Text;
                this.Close();
            }
        }

        private void btnnumclose_Click(object sender, EventArgs e)
        {
            // Closes without touching m_sText, so the caller still sees the value it set before
            // showing the form.
            this.Close();
        }

        private void numericpad_KeyDown(object sender, KeyEventArgs e)
        {
            bool ctrl = e.Control;
            int nKeyValue = e.KeyValue;
            // Three ways finish entry: Ctrl+M, a bare Control key (the key the Ent button posts),
            // or Return. Each copies textBox1 into m_sText and closes.
            if( ctrl == true && nKeyValue == (int)Keys.M )   // Ctrl + M
            {
                m_sText = textBox1.Text;
                this.Close();
            }
            else if( nKeyValue == (int)Keys.ControlKey )// ctrl
            {
                m_sText = textBox1.Text;
                this.Close();
            }
            else if (nKeyValue == (int)Keys.Return) // return
            {
                m_sText = textBox1.Text;
                this.Close();
            }
            switch (e.KeyCode)
            {
                case Keys.Return:
                    m_sText = textBox1.Text;
                    break;

            }
           
        }

        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            // Forwards the key so the finish-entry checks also apply to keys typed or posted into
            // the text box. Focus then returns to the box for the next key.
            numericpad_KeyDown(sender, e);
            textBox1.Select(); textBox1.Focus();
            if (e.KeyCode == Keys.Return)
            {
                m_sText = textBox1.Text;
                this.Close();
            }
        }
    }
}

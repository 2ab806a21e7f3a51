/*
 * A touch-screen number entry dialog. The caller sets the public fields, shows the form, and reads
 * m_sAdmount after it closes. All of those fields except is_pw are read only in the Load handler,
 * so they must be set before the form is shown. Load puts fifteen 100x100 keys into the flow
 * panel, and the key handlers edit the text box. Enter copies the box text into m_sAdmount and
 * closes the form, while Close leaves m_sAdmount at its preset. The static MakeKey and AddKeys
 * build the same kind of pad on another dialog's panel and box, with that dialog's own Enter
 * handler.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace RALVOLIX
{
    public partial class pinpad : Form
    {
        /// <summary>
        /// Holds the preset answer that Load shows, and after Enter holds the text that was typed.
        /// </summary>
        public string m_sAdmount = "";
        /// <summary>
        /// Only the exact value "1" masks the typed text.
        /// </summary>
        public string m_pw = "";
        /// <summary>
        /// Load sets this to true when the text is masked.
        /// </summary>
        public Boolean is_pw = false;
        // The caller's prompt, shown above the box.
        public string m_sText = "";
        // 0 opens the pad on the left of the screen, 2 on the right; any other value leaves it
        // where Windows puts it.
        public int m_iLocation = 1;

        public pinpad()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Makes one touch-sized key on the blue key image, as the pads of the other dialogs use.
        /// </summary>
        public static Button MakeKey(string sText, int nWidth, EventHandler click)
        {
            Button oButton = new Button();
            oButton.Text = sText;
            oButton.Font = new Font("Arial", 18, FontStyle.Bold);
            oButton.ForeColor = Color.Black;
            oButton.BackColor = Color.Transparent;
            oButton.BackgroundImage = RALVOLIX.Properties.Resources.blue;
            oButton.BackgroundImageLayout = ImageLayout.Stretch;
            oButton.AutoSize = false;
            oButton.Width = nWidth;
            // AutoSize is off, so the width from the caller and this height stay fixed.
            oButton.Height = 100;
            oButton.Click += click;
            return oButton;
        }

        /// <summary>
        /// Fills a pad panel of another dialog with the keys 7-9, 4-6, 1-3, 0, "." when bDot,
        /// Back, C, Close and Enter. The keys type into box; Close closes the dialog and Enter
        /// calls enter.
        /// </summary>
        public static void AddKeys(FlowLayoutPanel flow, TextBox box, bool bDot, EventHandler enter)
        {
            // A flow panel fills its rows left to right, so in a panel three keys wide this order
            // gives the usual 7-8-9 top row; when the dot is left out, every later key moves up
            // one place.
            string[] keys = { "7", "8", "9", "4", "5", "6", "1", "2", "3", "0", ".", "Back", "C", "Close", "Enter" };
            foreach (string k in keys)
            {
                EventHandler click;
                if (k == ".")
                {
                    // Without bDot no "." button is made at all, so the dot can't be typed from
                    // this pad.
                    if (!bDot) continue;
                    click = delegate { box.Text += "."; };
                }
                else if (k == "Back")
                    click = delegate { if (box.Text != "") box.Text = box.Text.Substring(0, box.Text.Length - 1); };
                else if (k == "C")
                    click = delegate { box.Text = ""; box.Select(); box.Focus(); };
                else if (k == "Close")
                    click = delegate { flow.FindForm().Close(); };
                else if (k == "Enter")
                    click = enter;
                else
                {
                    // Each delegate keeps its own digit; unlike this form's AddKey, these keys
                    // always append and never replace a selected preset.
                    string d = k;
                    click = delegate { box.Text += d; };
                }
                flow.Controls.Add(MakeKey(k, 100, click));
            }
            // A scanner or keyboard ends its entry with the Enter key.
            box.KeyDown += delegate (object o, KeyEventArgs e) { if (e.KeyCode == Keys.Enter) { e.SuppressKeyPress = true; enter(o, e); } };
        }

        /// <summary>
        /// Builds the pad each time the form loads and applies the fields the caller set.
        /// </summary>
        private void pinpad_Load(object sender, EventArgs e)
        {
            lblText.Text = m_sText;
            // The preset answer is shown selected, so Enter keeps it and the first key replaces it.
            txt.Text = m_sAdmount;
            txt.SelectAll();
            // Example: with m_iLocation 2, a working area whose right edge is 1920 and a form 400
            // wide, Left is 1920-400-10 = 1510, 10 pixels down from the top of the working area.
            if (m_iLocation == 0 || m_iLocation == 2)
            {
                Rectangle rc = Screen.PrimaryScreen.WorkingArea;
                this.Location = new Point(m_iLocation == 0 ? rc.Left + 10 : rc.Right - this.Width - 10, rc.Top + 10);
            }
            // Focus goes to the box so keyboard or scanner input lands there without a tap first.
            txt.Select();
            txt.Focus();
            if (m_pw == "1")
            {
                is_pw = true;
                txt.UseSystemPasswordChar = true;
            }

            // Each pass makes one row: i=0 gives 7..9, i=1 gives 4..6 and i=2 gives 1..3. A
            // 100-wide button with its default 3-pixel margins takes 106 pixels, so three fit in
            // the 333-wide panel and the fourth key wraps.
            for (int i = 0; i <= 2; i++)
            {
                int j = 0, k = 0;

                if (i == 0)
                {
                    j = 7; k = 9;
                }

                if (i == 1)
                {
                    j = 4; k = 6;
                }

                if (i == 2)
                {
                    j = 1; k = 3;
                }
                for (int x = j; x <= k; x++)
                {
                    Button oButton = new Button();
                    oButton.BackgroundImage = RALVOLIX.Properties.Resources.blue;
                    oButton.BackgroundImageLayout = ImageLayout.Stretch;
                    oButton.Width = 100;
                    oButton.Height = 100;
                    oButton.AutoSize = false;
                    oButton.ForeColor = Color.Black;
                    oButton.Text = x.ToString();
                    oButton.Font = new Font("Arial", 18, FontStyle.Bold);
                    // All nine digit buttons share this name; the handler reads the button's Text,
                    // not its Name.
                    oButton.Name = "contRightInsertOKButton";
                    oButton.Click += new EventHandler(contRightInsertOKButton_Click);


                    flowpinpad.Controls.Add(oButton);              
                }

            }

            // "0", "." and Back make the fourth row, and C, Close and Enter the fifth. Five rows
            // of 106 pixels (530) fit the 541-high panel.
            Button oButton2 = new Button();
            oButton2.Text = "0";
            oButton2.Font = new Font("Arial", 18, FontStyle.Bold);
            oButton2.BackColor = Color.Transparent;
            oButton2.BackgroundImage = RALVOLIX.Properties.Resources.blue;
            oButton2.BackgroundImageLayout = ImageLayout.Stretch;
            oButton2.AutoSize = false;
            oButton2.Width = 100;
            oButton2.Height = 100;
            oButton2.Name = "Doc";
            oButton2.Click += new EventHandler(Z_Click);
            flowpinpad.Controls.Add(oButton2);

            Button oButton3 = new Button();
            oButton3.Text = ".";
            // The dot glyph is small, so this key uses size 30 where the others use 18.
            oButton3.Font = new Font("Arial", 30, FontStyle.Bold);
            oButton3.BackColor = Color.Transparent;
            oButton3.BackgroundImage = RALVOLIX.Properties.Resources.blue;
            oButton3.BackgroundImageLayout = ImageLayout.Stretch;
            oButton3.AutoSize = false;
            oButton3.Width = 100;
            oButton3.Height = 100;
            oButton3.Name = "Doc";
            oButton3.Click += new EventHandler(Doc_Click);
            flowpinpad.Controls.Add(oButton3);

            Button oButton4 = new Button();
            oButton4.Text = "Back";
            oButton4.Font = new Font("Arial", 18, FontStyle.Bold);
            oButton4.BackColor = Color.Transparent;
            oButton4.BackgroundImage = RALVOLIX.Properties.Resources.blue;
            oButton4.BackgroundImageLayout = ImageLayout.Stretch;
            oButton4.AutoSize = false;
            oButton4.Width = 100;
            oButton4.Height = 100;
            oButton4.Name = "backspace";
            oButton4.Click += new EventHandler(backspace_Click);
            flowpinpad.Controls.Add(oButton4);

            Button oButton5 = new Button();
            oButton5.Text = "C";
            oButton5.Font = new Font("Arial", 18, FontStyle.Bold);
            oButton5.BackColor = Color.Transparent;
            oButton5.BackgroundImageLayout = ImageLayout.Stretch;
            oButton5.BackgroundImage = RALVOLIX.Properties.Resources.blue;
            oButton5.AutoSize = false;
            oButton5.Width = 100;
            oButton5.Height = 100;
            oButton5.Name = "Cancel";
            oButton5.Click += new EventHandler(Cancel_Click);
            flowpinpad.Controls.Add(oButton5);

            Button oButton6 = new Button();
            oButton6.Text = "Close";
            oButton6.Font = new Font("Arial", 18, FontStyle.Bold);
            oButton6.BackColor = Color.Transparent;
            oButton6.BackgroundImageLayout = ImageLayout.Stretch;
            oButton6.BackgroundImage = RALVOLIX.Properties.Resources.blue;
            oButton6.AutoSize = false;
            oButton6.Width = 100;
            oButton6.Height = 100;
            oButton6.Name = "Close";
            oButton6.Click += new EventHandler(Close_Click);
            flowpinpad.Controls.Add(oButton6);

            Button oButton7 = new Button();
            oButton7.Text = "Enter";
            oButton7.Font = new Font("Arial", 18, FontStyle.Bold);
            oButton7.BackColor = Color.Transparent;
            oButton7.BackgroundImageLayout = ImageLayout.Stretch;
            oButton7.BackgroundImage = RALVOLIX.Properties.Resources.blue;
            oButton7.AutoSize = false;
            oButton7.Width = 100;
            oButton7.Height = 100;
            oButton7.Name = "Enter";
            oButton7.Click += new EventHandler(Enter_Click);
            flowpinpad.Controls.Add(oButton7);




        }

        private void contRightInsertOKButton_Click(object sender, EventArgs e)
        {
            Button oButton = (Button)sender;
            AddKey(oButton.Text);
        }

        /// <summary>
        /// Replaces the box text only when all of it is selected, as after Load's SelectAll.
        /// Example: preset "25" is selected, so 7 gives "7". Setting Text drops the selection, so 3
        /// then gives "73". An empty box also passes the test (0 == 0), which is harmless.
        /// </summary>
        private void AddKey(string sKey)
        {
            if (txt.SelectionLength == txt.Text.Length)
                txt.Text = "";
            txt.Text += sKey;
        }

        private void Doc_Click(object sender, EventArgs e)
        {
            Button oButton = (Button)sender;
            AddKey(oButton.Text);
        }

        private void Z_Click(object sender, EventArgs e)
        {
            Button oButton = (Button)sender;
            AddKey(oButton.Text);
        }


        /// <summary>
        /// Always removes the last character, whatever the caret or selection; an empty box is left
        /// unchanged.
        /// </summary>
        private void backspace_Click(object sender, EventArgs e)
        {
            string txt2 = txt.Text;
            if (txt2 != "")
            {
                txt2 = txt2.Substring(0, txt2.Length - 1);
                txt.Text = txt2;
            }
        }

        /// <summary>
        /// Focus returns to the box so typing can go on after a tap on C; an empty box is left
        /// alone.
        /// </summary>
        private void Cancel_Click(object sender, EventArgs e)
        {
            if (txt.Text != "")
            {
                txt.Text = "";
                txt.Select();
                txt.Focus();
            }
        }

        /// <summary>
        /// This is the only place that writes m_sAdmount. The text is stored as typed, with no
        /// check, so it may be empty or hold more than one dot.
        /// </summary>
        private void Enter_Click(object sender, EventArgs e)
        {
            m_sAdmount = txt.Text;
            this.Close();
        }

        /// <summary>
        /// Closes without touching m_sAdmount, so the caller still sees the preset value.
        /// </summary>
        private void Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

    }
}

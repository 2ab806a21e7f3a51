/*
 * An on-screen keyboard form that edits the reservation note of one row in the SQL Server "tables"
 * table. On Load it builds a connection from the Program settings, shows tableID and reads that
 * row's reservation column into the rich text box. Each key button appends one character to the
 * end of the box's Text: letters take their case from b_cap, while digits and punctuation take
 * their shifted form from b_shift. Save and ENTER write the text back with a parameterised UPDATE
 * and then close the form. Cancel Booking writes an empty note and leaves the form open.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace RALVOLIX
{
    public class Booking : Form
    {
        /// <summary>
        /// Built in Booking_Load for the first read, then replaced with a new connection on every
        /// save.
        /// </summary>
        private SqlConnection myConnection;
        private SqlDataAdapter myAdapter;
        private SqlCommand myCommand;
        /// <summary>
        /// Reused across reads; ShowExistingData clears its "tbls" table first so that Rows[0]
        /// comes from the latest query.
        /// </summary>
        private DataSet dst = new DataSet();
        /// <summary>
        /// Caps state: true while lblCAP shows "ON". Only the letter keys read it.
        /// </summary>
        private bool b_cap;
        /// <summary>
        /// Sticky shift: it stays set until a SHIFT button is pressed again. Only the digit and
        /// punctuation keys read it, so shift never uppercases a letter.
        /// </summary>
        private bool b_shift;
        /// <summary>
        /// Set by Cancel Booking and read and reset by the next DoSaveBooking.
        /// </summary>
        private bool b_cancel;
        /// <summary>
        /// Read by Booking_Load and by every save, so it must be set before the form is shown. It
        /// defaults to table 1.
        /// </summary>
        public int tableID = 1;
        /// <summary>
        /// Holds a copy of the text whenever Save or ENTER saves a non-empty note. Otherwise it
        /// stays "".
        /// </summary>
        public string bookinginfo = "";
        private IContainer components;
        private RichTextBox rtbBooking;
        private Button btnD;
        private Label lblT;
        private Label lblTNumber;
        private Button btn1;
        private Button btnN1;
        private Button btnN2;
        private Button btnN3;
        private Button btnN4;
        private Button btnN5;
        private Button btnN6;
        private Button btnN7;
        private Button btnN8;
        private Button btnN9;
        private Button btnN10;
        private Button btnN11;
        private Button btnN12;
        private Button btnN13;
        private Button btnTab;
        private Button btnQ;
        private Button btnW;
        private Button btnE;
        private Button btnR;
        private Button btnT;
        private Button btnY;
        private Button btnU;
        private Button btnI;
        private Button btnO;
        private Button btnP;
        private Button btnBL;
        private Button btnRB;
        private Button btnFlash;
        private Button btnCap;
        private Button btnA;
        private Button btnS;
        private Button button32;
        private Button btnF;
        private Button btnG;
        private Button btnH;
        private Button btnJ;
        private Button btnK;
        private Button btnL;
        private Button btnSimu;
        private Button btnCon;
        private Button btnEnter;
        private Button btnZ;
        private Button btnX;
        private Button btnC;
        private Button btnV;
        private Button btnB;
        private Button btnN;
        private Button btnM;
        private Button btnCOMMON;
        private Button btnFull;
        private Button btnQuestion;
        private Button btnSpace;
        private Label lblCAP;
        private Label lblCAPCtrl;
        private Label lblShiftTitle;
        private Label lblShiftLock;
        private Button btnShiftL;
        private Button btnShiftR;
        private Button btnCancel;

        /// <summary>
        /// Only builds the controls; no database work happens until the Load event.
        /// </summary>
        public Booking()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The connection must exist before ShowExistingData runs, because its adapter uses
        /// myConnection. The box is focused first, and the stored note then replaces its Text.
        /// </summary>
        private void Booking_Load(object sender, EventArgs e)
        {
            // The pieces are joined with no separator added here, so any ';' between
            // connection-string keywords has to come from the Program values themselves.
            this.myConnection = new SqlConnection("Initial Catalog=" + Program.m_sCompanyName + Program.m_sDataSource + Program.m_sSecurityString);
            this.lblTNumber.Text = tableID.ToString();
            rtbBooking.SelectAll();
            rtbBooking.Focus();
            ShowExistingData();
        }

        /// <summary>
        /// Clicking the box only gives it focus; the on-screen keys write to it directly and do not
        /// depend on the caret.
        /// </summary>
        private void rtbBooking_Click(object sender, EventArgs e)
        {
            rtbBooking.Focus();
        }

        /// <summary>
        /// Writes the current box text into the reservation column of the row whose id is TID. It
        /// returns true on success, and returns false after reporting through Program.ShowExp. If
        /// no row has that id, ExecuteNonQuery simply affects zero rows and the method still
        /// returns true.
        /// </summary>
        private bool DoSaveBooking(int TID)
        {
            // Cancel Booking saves an empty note once; a later save writes what was typed.
            if (b_cancel)
                rtbBooking.Text = "";
            b_cancel = false;

	        // A fresh connection per save, so the connection created in Booking_Load is not reused
	        // here.
	        this.myConnection = new SqlConnection("Initial Catalog=" + Program.m_sCompanyName + Program.m_sDataSource + Program.m_sSecurityString);
            if (this.dst.Tables["tables"] != null)
            {
                this.dst.Tables["tables"].Clear();
            }
            // Both the text and the id go in as parameters, so a note containing quotes, e.g.
            // "window seat, 7 o'clock", is stored verbatim.
            string sql = " UPDATE tables SET reservation = @reservation WHERE id = @id";
            try
            {
                this.myCommand = new SqlCommand(sql);
                this.myCommand.Parameters.AddWithValue("@reservation", rtbBooking.Text);
                this.myCommand.Parameters.AddWithValue("@id", TID);
                this.myCommand.Connection = this.myConnection;
                // The connection is opened just before the command runs and closed right after it.
                // The catch block closes it too if the command fails.
                this.myCommand.Connection.Open();
                this.myCommand.ExecuteNonQuery();
                this.myCommand.Connection.Close();
            }
            catch (Exception exception)
            {
                // Reports the failing SQL text and the exception. The false result makes
                // Save/ENTER show their message and keep the form open.
                Program.ShowExp(sql, exception);
                this.myConnection.Close();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Loads the stored note for tableID into the box. On failure it reports the error and
        /// leaves the box as it was. DataAdapter.Fill opens and closes the connection itself when
        /// it is closed.
        /// </summary>
        private void ShowExistingData()
        {
            // Fill appends rows to an existing table, so without this clear Rows[0] would keep
            // showing the first note ever loaded.
            if (dst.Tables["tbls"] != null)
            {
                dst.Tables["tbls"].Clear();
            }
            // The integer id is written straight into the query text, e.g. tableID 7 gives "...
            // WHERE id = 7".
            string strSQL = " SELECT reservation FROM tables WHERE id = " + tableID + "";
            try
            {
                myAdapter = new SqlDataAdapter(strSQL, myConnection);
                myAdapter.Fill(dst, "tbls");
            }
            catch (Exception myex)
            {
                Program.ShowExp(strSQL, myex);
                return;
            }
            // A NULL reservation arrives as DBNull, whose ToString is "", so the box shows empty.
            rtbBooking.Text = dst.Tables["tbls"].Rows[0]["reservation"].ToString();
        }

        /// <summary>
        /// Clears the box and saves immediately, which stores an empty note for this table. The
        /// form stays open and the box regains focus for new typing.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            b_cancel = true;
            rtbBooking.Text = "";
            this.DoSaveBooking(tableID);
            rtbBooking.Focus();
        }

        /// <summary>
        /// Every key handler below follows the same pattern: it reads Text and reassigns it with
        /// one character appended, so input always goes to the end whatever the selection.
        /// </summary>
        private void btn1_Click(object sender, EventArgs e)
        {
            if (b_shift)
                rtbBooking.Text = rtbBooking.Text + "~";
            else
                rtbBooking.Text = rtbBooking.Text + "`";
        }

        private void btnN1_Click(object sender, EventArgs e)
        {
            if (b_shift)
                rtbBooking.Text = rtbBooking.Text + "!";
            else
                rtbBooking.Text = rtbBooking.Text + "1";
        }

        private void btnN2_Click(object sender, EventArgs e)
        {
            if (b_shift)
                rtbBooking.Text = rtbBooking.Text + "@";
            else
                rtbBooking.Text = rtbBooking.Text + "2";
        }

        private void btnN3_Click(object sender, EventArgs e)
        {
            if (b_shift)
                rtbBooking.Text = rtbBooking.Text + "#";
            else
                rtbBooking.Text = rtbBooking.Text + "3";
        }

        /// <summary>
        /// This is the 4/$ key despite its name; btnN4 through btnN9 cover 5 to 0.
        /// </summary>
        private void btnN13_Click(object sender, EventArgs e)
        {
            if (b_shift)
                rtbBooking.Text = rtbBooking.Text + "$";
            else
                rtbBooking.Text = rtbBooking.Text + "4";
        }

        private void btnN4_Click(object sender, EventArgs e)
        {
            if (b_shift)
                rtbBooking.Text = rtbBooking.Text + "%";
            else
                rtbBooking.Text = rtbBooking.Text + "5";
        }

        private void btnN5_Click(object sender, EventArgs e)
        {
            if (b_shift)
                rtbBooking.Text = rtbBooking.Text + "^";
            else
                rtbBooking.Text = rtbBooking.Text + "6";
        }

        private void btnN6_Click(object sender, EventArgs e)
        {
            if (b_shift)
                rtbBooking.Text = rtbBooking.Text + "&";
            else
                rtbBooking.Text = rtbBooking.Text + "7";
        }

        private void btnN7_Click(object sender, EventArgs e)
        {
            if (b_shift)
                rtbBooking.Text = rtbBooking.Text + "*";
            else
                rtbBooking.Text = rtbBooking.Text + "8";
        }

        private void btnN8_Click(object sender, EventArgs e)
        {
            if (b_shift)
                rtbBooking.Text = rtbBooking.Text + "(";
            else
                rtbBooking.Text = rtbBooking.Text + "9";
        }

        private void btnN9_Click(object sender, EventArgs e)
        {
            if (b_shift)
                rtbBooking.Text = rtbBooking.Text + ")";
            else
                rtbBooking.Text = rtbBooking.Text + "0";
        }

        private void btnN10_Click(object sender, EventArgs e)
        {
            if (b_shift)
                rtbBooking.Text = rtbBooking.Text + "_";
            else
                rtbBooking.Text = rtbBooking.Text + "-";
        }

        private void btnN11_Click(object sender, EventArgs e)
        {
            if (b_shift)
                rtbBooking.Text = rtbBooking.Text + "+";
            else
                rtbBooking.Text = rtbBooking.Text + "=";
        }

        /// <summary>
        /// BACK removes one character from the end, e.g. "abc" becomes "ab". On an empty box the
        /// length check makes it do nothing.
        /// </summary>
        private void btnN12_Click(object sender, EventArgs e)
        {
            if (rtbBooking.Text.Length >= 1)
            {
                rtbBooking.Text = rtbBooking.Text.Substring(0, rtbBooking.Text.Length - 1);
            }
        }

        /// <summary>
        /// TAB appends two spaces rather than a tab character.
        /// </summary>
        private void btnTab_Click(object sender, EventArgs e)
        {
            rtbBooking.Text = rtbBooking.Text + "  ";
        }

        /// <summary>
        /// Letter keys consult only b_cap; SHIFT has no effect on them.
        /// </summary>
        private void btnQ_Click(object sender, EventArgs e)
        {
            if (b_cap)
                rtbBooking.Text = rtbBooking.Text + "Q";
            else
                rtbBooking.Text = rtbBooking.Text + "q";
        }

        private void btnW_Click(object sender, EventArgs e)
        {
            if (b_cap)
                rtbBooking.Text = rtbBooking.Text + "W";
            else
                rtbBooking.Text = rtbBooking.Text + "w";            
        }

        private void btnE_Click(object sender, EventArgs e)
        {
            if (b_cap)
                rtbBooking.Text = rtbBooking.Text + "E";
            else
                rtbBooking.Text = rtbBooking.Text + "e";
        }

        private void btnR_Click(object sender, EventArgs e)
        {
            if (b_cap)
                rtbBooking.Text = rtbBooking.Text + "R";
            else
                rtbBooking.Text = rtbBooking.Text + "r";
        }

        private void btnT_Click(object sender, EventArgs e)
        {
            if (b_cap)
                rtbBooking.Text = rtbBooking.Text + "T";
            else
                rtbBooking.Text = rtbBooking.Text + "t";            
        }

        private void btnY_Click(object sender, EventArgs e)
        {
            if (b_cap)
                rtbBooking.Text = rtbBooking.Text + "Y";
            else
                rtbBooking.Text = rtbBooking.Text + "y";
        }

        private void btnU_Click(object sender, EventArgs e)
        {
            if (b_cap)
                rtbBooking.Text = rtbBooking.Text + "U";
            else
                rtbBooking.Text = rtbBooking.Text + "u";
        }

        private void btnI_Click(object sender, EventArgs e)
        {
            if (b_cap)
                rtbBooking.Text = rtbBooking.Text + "I";
            else
                rtbBooking.Text = rtbBooking.Text + "i";
        }

        private void btnO_Click(object sender, EventArgs e)
        {
            if (b_cap)
                rtbBooking.Text = rtbBooking.Text + "O";
            else
                rtbBooking.Text = rtbBooking.Text + "o";            
        }

        private void btnP_Click(object sender, EventArgs e)
        {
            if (b_cap)
                rtbBooking.Text = rtbBooking.Text + "P";
            else
                rtbBooking.Text = rtbBooking.Text + "p";
        }

        private void btnBL_Click(object sender, EventArgs e)
        {
            if (b_shift)
                rtbBooking.Text = rtbBooking.Text + "{";
            else
                rtbBooking.Text = rtbBooking.Text + "[";
        }

        private void btnRB_Click(object sender, EventArgs e)
        {
            if (b_shift)
                rtbBooking.Text = rtbBooking.Text + "}";
            else
                rtbBooking.Text = rtbBooking.Text + "]";
        }

        /// <summary>
        /// The literal "\\" is a single backslash; with shift on, the key gives "|".
        /// </summary>
        private void btnFlash_Click(object sender, EventArgs e)
        {            
            if (b_shift)
                rtbBooking.Text = rtbBooking.Text + "|";
            else
                rtbBooking.Text = rtbBooking.Text + "\\";
        }

        /// <summary>
        /// The toggle tests the label text rather than b_cap, so the label and the flag must always
        /// flip together. Both start as OFF/false.
        /// </summary>
        private void btnCap_Click(object sender, EventArgs e)
        {
            if (lblCAP.Text == "OFF")
            {
                lblCAP.Text = "ON";
                lblCAP.ForeColor = Color.Red;
                b_cap = true;
            }
            else
            {
                lblCAP.Text = "OFF";
                lblCAP.ForeColor = Color.Green;
                b_cap = false;
            }
        }

        private void btnA_Click(object sender, EventArgs e)
        {
            if (b_cap)
                rtbBooking.Text = rtbBooking.Text + "A";
            else
                rtbBooking.Text = rtbBooking.Text + "a";
        }

        private void btnS_Click(object sender, EventArgs e)
        {
            if (b_cap)
                rtbBooking.Text = rtbBooking.Text + "S";
            else
                rtbBooking.Text = rtbBooking.Text + "s";            
        }

        /// <summary>
        /// This is the letter D key; btnD is the Save button.
        /// </summary>
        private void button32_Click(object sender, EventArgs e)
        {
            if (b_cap)
                rtbBooking.Text = rtbBooking.Text + "D";
            else
                rtbBooking.Text = rtbBooking.Text + "d";
        }

        private void btnF_Click(object sender, EventArgs e)
        {
            if (b_cap)
                rtbBooking.Text = rtbBooking.Text + "F";
            else
                rtbBooking.Text = rtbBooking.Text + "f";            
        }

        private void btnG_Click(object sender, EventArgs e)
        {
            if (b_cap)
                rtbBooking.Text = rtbBooking.Text + "G";
            else
                rtbBooking.Text = rtbBooking.Text + "g";
        }

        private void btnH_Click(object sender, EventArgs e)
        {
            if (b_cap)
                rtbBooking.Text = rtbBooking.Text + "H";
            else
                rtbBooking.Text = rtbBooking.Text + "h";
        }

        private void btnJ_Click(object sender, EventArgs e)
        {
            if (b_cap)
                rtbBooking.Text = rtbBooking.Text + "J";
            else
                rtbBooking.Text = rtbBooking.Text + "j";            
        }

        private void btnK_Click(object sender, EventArgs e)
        {
            if (b_cap)
                rtbBooking.Text = rtbBooking.Text + "K";
            else
                rtbBooking.Text = rtbBooking.Text + "k";            
        }

        private void btnL_Click(object sender, EventArgs e)
        {
            if (b_cap)
                rtbBooking.Text = rtbBooking.Text + "L";
            else
                rtbBooking.Text = rtbBooking.Text + "l";                       
        }

        /// <summary>
        /// Semicolon key, or colon with shift on.
        /// </summary>
        private void btnSimu_Click(object sender, EventArgs e)
        {
            if (b_shift)
                rtbBooking.Text = rtbBooking.Text + ":";
            else
                rtbBooking.Text = rtbBooking.Text + ";";                
        }

        /// <summary>
        /// Apostrophe key, or a double quote with shift on.
        /// </summary>
        private void btnCon_Click(object sender, EventArgs e)
        {
            if (b_shift)
                rtbBooking.Text = rtbBooking.Text + "\"";
            else
                rtbBooking.Text = rtbBooking.Text + "'";                                
        }


        /// <summary>
        /// Same logic as Save. An empty box skips the database write and just closes, so erasing a
        /// note with BACK and pressing ENTER leaves the stored note unchanged; only Cancel Booking
        /// stores an empty note. If the save fails, a message is shown and the form stays open.
        /// </summary>
        private void btnEnter_Click(object sender, EventArgs e)
        {
            if (rtbBooking.Text != "")
            {
                bookinginfo = rtbBooking.Text;
                if (!this.DoSaveBooking(tableID))
                {
                    MessageBox.Show("Sorry, Error Occured, Unable To Save: Error Code: 20120");
                    return;
                }
            }
            Close();
        }

        private void btnZ_Click(object sender, EventArgs e)
        {
            if (b_cap)
                rtbBooking.Text = rtbBooking.Text + "Z";
            else
                rtbBooking.Text = rtbBooking.Text + "z";
        }

        private void btnX_Click(object sender, EventArgs e)
        {
            if (b_cap)
                rtbBooking.Text = rtbBooking.Text + "X";
            else
                rtbBooking.Text = rtbBooking.Text + "x";
        }

        private void btnC_Click(object sender, EventArgs e)
        {
            if (b_cap)
                rtbBooking.Text = rtbBooking.Text + "C";
            else
                rtbBooking.Text = rtbBooking.Text + "c";
        }

        private void btnV_Click(object sender, EventArgs e)
        {
            if (b_cap)
                rtbBooking.Text = rtbBooking.Text + "V";
            else
                rtbBooking.Text = rtbBooking.Text + "v";
        }

        private void btnB_Click(object sender, EventArgs e)
        {
            if (b_cap)
                rtbBooking.Text = rtbBooking.Text + "B";
            else
                rtbBooking.Text = rtbBooking.Text + "b";
        }

        private void btnN_Click(object sender, EventArgs e)
        {
            if (b_cap)
                rtbBooking.Text = rtbBooking.Text + "N";
            else
                rtbBooking.Text = rtbBooking.Text + "n";
        }

        private void btnM_Click(object sender, EventArgs e)
        {
            if (b_cap)
                rtbBooking.Text = rtbBooking.Text + "M";
            else
                rtbBooking.Text = rtbBooking.Text + "m";
        }

        /// <summary>
        /// Comma key, or "&lt;" with shift on.
        /// </summary>
        private void btnCOMMON_Click(object sender, EventArgs e)
        {
            if (b_shift)
                rtbBooking.Text = rtbBooking.Text + "<";
            else
                rtbBooking.Text = rtbBooking.Text + ",";
        }

        private void btnFull_Click(object sender, EventArgs e)
        {
            if (b_shift)
                rtbBooking.Text = rtbBooking.Text + ">";
            else
                rtbBooking.Text = rtbBooking.Text + ".";
        }

        /// <summary>
        /// Slash key, or "?" with shift on.
        /// </summary>
        private void btnQuestion_Click(object sender, EventArgs e)
        {
            if (b_shift)
                rtbBooking.Text = rtbBooking.Text + "?";
            else
                rtbBooking.Text = rtbBooking.Text + "/";
        }

        /// <summary>
        /// Appends one space, whatever the state of CAP or SHIFT.
        /// </summary>
        private void btnSpace_Click(object sender, EventArgs e)
        {
            rtbBooking.Text = rtbBooking.Text + " ";
        }

        /// <summary>
        /// Both SHIFT buttons share lblShiftLock and b_shift, so pressing either one flips the same
        /// state; for example, left turns it on and right turns it off.
        /// </summary>
        private void btnShiftL_Click(object sender, EventArgs e)
        {
            if (lblShiftLock.Text == "OFF")
            {
                lblShiftLock.Text = "ON";
                lblShiftLock.ForeColor = Color.Red;
                b_shift = true;
            }
            else
            {
                lblShiftLock.Text = "OFF";
                lblShiftLock.ForeColor = Color.Green;
                b_shift = false;
            }
        }

        /// <summary>
        /// Identical to the left SHIFT toggle, testing the same "OFF" label text.
        /// </summary>
        private void btnShiftR_Click(object sender, EventArgs e)
        {
            if (lblShiftLock.Text == "OFF")
            {
                lblShiftLock.Text = "ON";
                lblShiftLock.ForeColor = Color.Red;
                b_shift = true;
            }
            else
            {
                lblShiftLock.Text = "OFF";
                lblShiftLock.ForeColor = Color.Green;
                b_shift = false;
            }
        }

        /// <summary>
        /// The button captioned "Save"; it behaves exactly like ENTER.
        /// </summary>
        private void btnD_Click(object sender, EventArgs e)
        {
            if (rtbBooking.Text != "")
            {
                bookinginfo = rtbBooking.Text;
                if (!this.DoSaveBooking(tableID))
                {
                    MessageBox.Show("Sorry, Error Occured, Unable To Save: Error Code: 20120");
                    return;
                }
            }
            Close();
        }

        /// <summary>
        /// Disposes the components container when disposing is true and it is non-null, then lets
        /// the base Form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places every control and wires each Click handler here, so a new key needs
        /// both a handler method and its += line. The CAP and SHIFT labels start with the text
        /// "OFF", which the toggles compare against. The Load handler is attached last.
        /// </summary>
        private void InitializeComponent()
        {
            this.rtbBooking = new RichTextBox();
            this.btnD = new Button();
            this.lblT = new Label();
            this.lblTNumber = new Label();
            this.btn1 = new Button();
            this.btnN1 = new Button();
            this.btnN2 = new Button();
            this.btnN3 = new Button();
            this.btnN4 = new Button();
            this.btnN5 = new Button();
            this.btnN6 = new Button();
            this.btnN7 = new Button();
            this.btnN8 = new Button();
            this.btnN9 = new Button();
            this.btnN10 = new Button();
            this.btnN11 = new Button();
            this.btnN12 = new Button();
            this.btnN13 = new Button();
            this.btnTab = new Button();
            this.btnQ = new Button();
            this.btnW = new Button();
            this.btnE = new Button();
            this.btnR = new Button();
            this.btnT = new Button();
            this.btnY = new Button();
            this.btnU = new Button();
            this.btnI = new Button();
            this.btnO = new Button();
            this.btnP = new Button();
            this.btnBL = new Button();
            this.btnRB = new Button();
            this.btnFlash = new Button();
            this.btnCap = new Button();
            this.btnA = new Button();
            this.btnS = new Button();
            this.button32 = new Button();
            this.btnF = new Button();
            this.btnG = new Button();
            this.btnH = new Button();
            this.btnJ = new Button();
            this.btnK = new Button();
            this.btnL = new Button();
            this.btnSimu = new Button();
            this.btnCon = new Button();
            this.btnEnter = new Button();
            this.btnZ = new Button();
            this.btnX = new Button();
            this.btnC = new Button();
            this.btnV = new Button();
            this.btnB = new Button();
            this.btnN = new Button();
            this.btnM = new Button();
            this.btnCOMMON = new Button();
            this.btnFull = new Button();
            this.btnQuestion = new Button();
            this.btnSpace = new Button();
            this.lblCAP = new Label();
            this.lblCAPCtrl = new Label();
            this.lblShiftTitle = new Label();
            this.lblShiftLock = new Label();
            this.btnShiftL = new Button();
            this.btnShiftR = new Button();
            this.btnCancel = new Button();
            base.SuspendLayout();
            this.rtbBooking.BorderStyle = BorderStyle.None;
            this.rtbBooking.EnableAutoDragDrop = true;
            this.rtbBooking.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.rtbBooking.Location = new Point(0xa7, 12);
            this.rtbBooking.Name = "rtbBooking";
            this.rtbBooking.ScrollBars = RichTextBoxScrollBars.Vertical;
            this.rtbBooking.Size = new Size(0x296, 0x66);
            this.rtbBooking.TabIndex = 0;
            this.rtbBooking.Text = "";
            this.rtbBooking.Click += new EventHandler(this.rtbBooking_Click);
            this.btnD.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnD.Location = new Point(0x343, 12);
            this.btnD.Name = "btnD";
            this.btnD.Size = new Size(0x7e, 0x3f);
            this.btnD.TabIndex = 1;
            this.btnD.Text = "Save";
            this.btnD.UseVisualStyleBackColor = true;
            this.btnD.Click += new EventHandler(this.btnD_Click);
            this.lblT.AutoSize = true;
            this.lblT.Font = new Font("Microsoft Sans Serif", 24f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblT.Location = new Point(1, 9);
            this.lblT.Name = "lblT";
            this.lblT.Size = new Size(0x26, 0x25);
            this.lblT.TabIndex = 2;
            this.lblT.Text = "T";
            this.lblTNumber.AutoSize = true;
            this.lblTNumber.Font = new Font("Microsoft Sans Serif", 48f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblTNumber.ForeColor = Color.DarkRed;
            this.lblTNumber.Location = new Point(0x2d, 12);
            this.lblTNumber.Name = "lblTNumber";
            this.lblTNumber.Size = new Size(0x59, 0x49);
            this.lblTNumber.TabIndex = 3;
            this.lblTNumber.Text = "...";
            this.btn1.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btn1.Location = new Point(8, 0x84);
            this.btn1.Name = "btn1";
            this.btn1.Size = new Size(0x3f, 0x44);
            this.btn1.TabIndex = 4;
            this.btn1.Text = "~  `";
            this.btn1.UseVisualStyleBackColor = true;
            this.btn1.Click += new EventHandler(this.btn1_Click);
            this.btnN1.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnN1.Location = new Point(0x4d, 0x84);
            this.btnN1.Name = "btnN1";
            this.btnN1.Size = new Size(0x3f, 0x44);
            this.btnN1.TabIndex = 5;
            this.btnN1.Text = "!  1";
            this.btnN1.UseVisualStyleBackColor = true;
            this.btnN1.Click += new EventHandler(this.btnN1_Click);
            this.btnN2.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnN2.Location = new Point(0x92, 0x84);
            this.btnN2.Name = "btnN2";
            this.btnN2.Size = new Size(0x3f, 0x44);
            this.btnN2.TabIndex = 6;
            this.btnN2.Text = "@   2";
            this.btnN2.UseVisualStyleBackColor = true;
            this.btnN2.Click += new EventHandler(this.btnN2_Click);
            this.btnN3.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnN3.Location = new Point(0xd7, 0x84);
            this.btnN3.Name = "btnN3";
            this.btnN3.Size = new Size(0x3f, 0x44);
            this.btnN3.TabIndex = 7;
            this.btnN3.Text = "#  3";
            this.btnN3.UseVisualStyleBackColor = true;
            this.btnN3.Click += new EventHandler(this.btnN3_Click);
            this.btnN4.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnN4.Location = new Point(0x161, 0x84);
            this.btnN4.Name = "btnN4";
            this.btnN4.Size = new Size(0x3f, 0x44);
            this.btnN4.TabIndex = 8;
            this.btnN4.Text = "%  5";
            this.btnN4.UseVisualStyleBackColor = true;
            this.btnN4.Click += new EventHandler(this.btnN4_Click);
            this.btnN5.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnN5.Location = new Point(0x1a6, 0x84);
            this.btnN5.Name = "btnN5";
            this.btnN5.Size = new Size(0x3f, 0x44);
            this.btnN5.TabIndex = 9;
            this.btnN5.Text = "^  6";
            this.btnN5.UseVisualStyleBackColor = true;
            this.btnN5.Click += new EventHandler(this.btnN5_Click);
            this.btnN6.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnN6.Location = new Point(0x1eb, 0x84);
            this.btnN6.Name = "btnN6";
            this.btnN6.Size = new Size(0x3f, 0x44);
            this.btnN6.TabIndex = 10;
            this.btnN6.Text = "n  7";
            this.btnN6.UseVisualStyleBackColor = true;
            this.btnN6.Click += new EventHandler(this.btnN6_Click);
            this.btnN7.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnN7.Location = new Point(560, 0x84);
            this.btnN7.Name = "btnN7";
            this.btnN7.Size = new Size(0x3f, 0x44);
            this.btnN7.TabIndex = 11;
            this.btnN7.Text = "*  8";
            this.btnN7.UseVisualStyleBackColor = true;
            this.btnN7.Click += new EventHandler(this.btnN7_Click);
            this.btnN8.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnN8.Location = new Point(0x275, 0x84);
            this.btnN8.Name = "btnN8";
            this.btnN8.Size = new Size(0x3f, 0x44);
            this.btnN8.TabIndex = 12;
            this.btnN8.Text = "(  9";
            this.btnN8.UseVisualStyleBackColor = true;
            this.btnN8.Click += new EventHandler(this.btnN8_Click);
            this.btnN9.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnN9.Location = new Point(0x2ba, 0x84);
            this.btnN9.Name = "btnN9";
            this.btnN9.Size = new Size(0x3f, 0x44);
            this.btnN9.TabIndex = 13;
            this.btnN9.Text = ")   0";
            this.btnN9.UseVisualStyleBackColor = true;
            this.btnN9.Click += new EventHandler(this.btnN9_Click);
            this.btnN10.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnN10.Location = new Point(0x2ff, 0x84);
            this.btnN10.Name = "btnN10";
            this.btnN10.Size = new Size(0x3f, 0x44);
            this.btnN10.TabIndex = 14;
            this.btnN10.Text = "-  _";
            this.btnN10.UseVisualStyleBackColor = true;
            this.btnN10.Click += new EventHandler(this.btnN10_Click);
            this.btnN11.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnN11.Location = new Point(0x344, 0x84);
            this.btnN11.Name = "btnN11";
            this.btnN11.Size = new Size(0x3f, 0x44);
            this.btnN11.TabIndex = 15;
            this.btnN11.Text = "+  =";
            this.btnN11.UseVisualStyleBackColor = true;
            this.btnN11.Click += new EventHandler(this.btnN11_Click);
            this.btnN12.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnN12.Location = new Point(0x389, 0x84);
            this.btnN12.Name = "btnN12";
            this.btnN12.Size = new Size(0x3f, 0x44);
            this.btnN12.TabIndex = 0x10;
            this.btnN12.Text = "BACK";
            this.btnN12.UseVisualStyleBackColor = true;
            this.btnN12.Click += new EventHandler(this.btnN12_Click);
            this.btnN13.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnN13.Location = new Point(0x11d, 0x84);
            this.btnN13.Name = "btnN13";
            this.btnN13.Size = new Size(0x3f, 0x44);
            this.btnN13.TabIndex = 0x11;
            this.btnN13.Text = "$  4";
            this.btnN13.UseVisualStyleBackColor = true;
            this.btnN13.Click += new EventHandler(this.btnN13_Click);
            this.btnTab.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnTab.Location = new Point(9, 0xce);
            this.btnTab.Name = "btnTab";
            this.btnTab.Size = new Size(0x3f, 0x44);
            this.btnTab.TabIndex = 0x12;
            this.btnTab.Text = "TAB";
            this.btnTab.UseVisualStyleBackColor = true;
            this.btnTab.Click += new EventHandler(this.btnTab_Click);
            this.btnQ.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnQ.Location = new Point(0x4e, 0xce);
            this.btnQ.Name = "btnQ";
            this.btnQ.Size = new Size(0x3f, 0x44);
            this.btnQ.TabIndex = 0x13;
            this.btnQ.Text = "Q";
            this.btnQ.UseVisualStyleBackColor = true;
            this.btnQ.Click += new EventHandler(this.btnQ_Click);
            this.btnW.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnW.Location = new Point(0x93, 0xce);
            this.btnW.Name = "btnW";
            this.btnW.Size = new Size(0x3f, 0x44);
            this.btnW.TabIndex = 20;
            this.btnW.Text = "W";
            this.btnW.UseVisualStyleBackColor = true;
            this.btnW.Click += new EventHandler(this.btnW_Click);
            this.btnE.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnE.Location = new Point(0xd8, 0xce);
            this.btnE.Name = "btnE";
            this.btnE.Size = new Size(0x3f, 0x44);
            this.btnE.TabIndex = 0x15;
            this.btnE.Text = "E";
            this.btnE.UseVisualStyleBackColor = true;
            this.btnE.Click += new EventHandler(this.btnE_Click);
            this.btnR.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnR.Location = new Point(0x11d, 0xce);
            this.btnR.Name = "btnR";
            this.btnR.Size = new Size(0x3f, 0x44);
            this.btnR.TabIndex = 0x16;
            this.btnR.Text = "R";
            this.btnR.UseVisualStyleBackColor = true;
            this.btnR.Click += new EventHandler(this.btnR_Click);
            this.btnT.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnT.Location = new Point(0x161, 0xce);
            this.btnT.Name = "btnT";
            this.btnT.Size = new Size(0x3f, 0x44);
            this.btnT.TabIndex = 0x17;
            this.btnT.Text = "T";
            this.btnT.UseVisualStyleBackColor = true;
            this.btnT.Click += new EventHandler(this.btnT_Click);
            this.btnY.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnY.Location = new Point(0x1a7, 0xce);
            this.btnY.Name = "btnY";
            this.btnY.Size = new Size(0x3f, 0x44);
            this.btnY.TabIndex = 0x18;
            this.btnY.Text = "Y";
            this.btnY.UseVisualStyleBackColor = true;
            this.btnY.Click += new EventHandler(this.btnY_Click);
            this.btnU.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnU.Location = new Point(0x1ec, 0xce);
            this.btnU.Name = "btnU";
            this.btnU.Size = new Size(0x3f, 0x44);
            this.btnU.TabIndex = 0x19;
            this.btnU.Text = "U";
            this.btnU.UseVisualStyleBackColor = true;
            this.btnU.Click += new EventHandler(this.btnU_Click);
            this.btnI.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnI.Location = new Point(0x231, 0xce);
            this.btnI.Name = "btnI";
            this.btnI.Size = new Size(0x3f, 0x44);
            this.btnI.TabIndex = 0x1a;
            this.btnI.Text = "I";
            this.btnI.UseVisualStyleBackColor = true;
            this.btnI.Click += new EventHandler(this.btnI_Click);
            this.btnO.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnO.Location = new Point(630, 0xce);
            this.btnO.Name = "btnO";
            this.btnO.Size = new Size(0x3f, 0x44);
            this.btnO.TabIndex = 0x1b;
            this.btnO.Text = "O";
            this.btnO.UseVisualStyleBackColor = true;
            this.btnO.Click += new EventHandler(this.btnO_Click);
            this.btnP.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnP.Location = new Point(0x2bb, 0xce);
            this.btnP.Name = "btnP";
            this.btnP.Size = new Size(0x3f, 0x44);
            this.btnP.TabIndex = 0x1c;
            this.btnP.Text = "P";
            this.btnP.UseVisualStyleBackColor = true;
            this.btnP.Click += new EventHandler(this.btnP_Click);
            this.btnBL.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnBL.Location = new Point(0x2ff, 0xce);
            this.btnBL.Name = "btnBL";
            this.btnBL.Size = new Size(0x3f, 0x44);
            this.btnBL.TabIndex = 0x1d;
            this.btnBL.Text = "{  [";
            this.btnBL.UseVisualStyleBackColor = true;
            this.btnBL.Click += new EventHandler(this.btnBL_Click);
            this.btnRB.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnRB.Location = new Point(0x344, 0xce);
            this.btnRB.Name = "btnRB";
            this.btnRB.Size = new Size(0x3f, 0x44);
            this.btnRB.TabIndex = 30;
            this.btnRB.Text = "}  ]";
            this.btnRB.UseVisualStyleBackColor = true;
            this.btnRB.Click += new EventHandler(this.btnRB_Click);
            this.btnFlash.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnFlash.Location = new Point(0x389, 0xce);
            this.btnFlash.Name = "btnFlash";
            this.btnFlash.Size = new Size(0x3f, 0x44);
            this.btnFlash.TabIndex = 0x1f;
            this.btnFlash.Text = "|  \\";
            this.btnFlash.UseVisualStyleBackColor = true;
            this.btnFlash.Click += new EventHandler(this.btnFlash_Click);
            this.btnCap.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnCap.Location = new Point(8, 280);
            this.btnCap.Name = "btnCap";
            this.btnCap.Size = new Size(0x5f, 0x44);
            this.btnCap.TabIndex = 0x20;
            this.btnCap.Text = "CAP";
            this.btnCap.UseVisualStyleBackColor = true;
            this.btnCap.Click += new EventHandler(this.btnCap_Click);
            this.btnA.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnA.Location = new Point(110, 280);
            this.btnA.Name = "btnA";
            this.btnA.Size = new Size(0x3f, 0x44);
            this.btnA.TabIndex = 0x21;
            this.btnA.Text = "A";
            this.btnA.UseVisualStyleBackColor = true;
            this.btnA.Click += new EventHandler(this.btnA_Click);
            this.btnS.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnS.Location = new Point(0xb2, 280);
            this.btnS.Name = "btnS";
            this.btnS.Size = new Size(0x3f, 0x44);
            this.btnS.TabIndex = 0x22;
            this.btnS.Text = "S";
            this.btnS.UseVisualStyleBackColor = true;
            this.btnS.Click += new EventHandler(this.btnS_Click);
            this.button32.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.button32.Location = new Point(0xf7, 280);
            this.button32.Name = "button32";
            this.button32.Size = new Size(0x3f, 0x44);
            this.button32.TabIndex = 0x23;
            this.button32.Text = "D";
            this.button32.UseVisualStyleBackColor = true;
            this.button32.Click += new EventHandler(this.button32_Click);
            this.btnF.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnF.Location = new Point(0x13c, 280);
            this.btnF.Name = "btnF";
            this.btnF.Size = new Size(0x3f, 0x44);
            this.btnF.TabIndex = 0x24;
            this.btnF.Text = "F";
            this.btnF.UseVisualStyleBackColor = true;
            this.btnF.Click += new EventHandler(this.btnF_Click);
            this.btnG.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnG.Location = new Point(0x184, 280);
            this.btnG.Name = "btnG";
            this.btnG.Size = new Size(0x3f, 0x44);
            this.btnG.TabIndex = 0x25;
            this.btnG.Text = "G";
            this.btnG.UseVisualStyleBackColor = true;
            this.btnG.Click += new EventHandler(this.btnG_Click);
            this.btnH.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnH.Location = new Point(0x1c6, 280);
            this.btnH.Name = "btnH";
            this.btnH.Size = new Size(0x3f, 0x44);
            this.btnH.TabIndex = 0x26;
            this.btnH.Text = "H";
            this.btnH.UseVisualStyleBackColor = true;
            this.btnH.Click += new EventHandler(this.btnH_Click);
            this.btnJ.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnJ.Location = new Point(0x20b, 280);
            this.btnJ.Name = "btnJ";
            this.btnJ.Size = new Size(0x3f, 0x44);
            this.btnJ.TabIndex = 0x27;
            this.btnJ.Text = "J";
            this.btnJ.UseVisualStyleBackColor = true;
            this.btnJ.Click += new EventHandler(this.btnJ_Click);
            this.btnK.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnK.Location = new Point(0x250, 280);
            this.btnK.Name = "btnK";
            this.btnK.Size = new Size(0x3f, 0x44);
            this.btnK.TabIndex = 40;
            this.btnK.Text = "K";
            this.btnK.UseVisualStyleBackColor = true;
            this.btnK.Click += new EventHandler(this.btnK_Click);
            this.btnL.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnL.Location = new Point(0x296, 280);
            this.btnL.Name = "btnL";
            this.btnL.Size = new Size(0x3f, 0x44);
            this.btnL.TabIndex = 0x29;
            this.btnL.Text = "L";
            this.btnL.UseVisualStyleBackColor = true;
            this.btnL.Click += new EventHandler(this.btnL_Click);
            this.btnSimu.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnSimu.Location = new Point(730, 280);
            this.btnSimu.Name = "btnSimu";
            this.btnSimu.Size = new Size(0x3f, 0x44);
            this.btnSimu.TabIndex = 0x2a;
            this.btnSimu.Text = ": ;";
            this.btnSimu.UseVisualStyleBackColor = true;
            this.btnSimu.Click += new EventHandler(this.btnSimu_Click);
            this.btnCon.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnCon.Location = new Point(0x31e, 280);
            this.btnCon.Name = "btnCon";
            this.btnCon.Size = new Size(0x3f, 0x44);
            this.btnCon.TabIndex = 0x2b;
            this.btnCon.Text = "\"  '";
            this.btnCon.UseVisualStyleBackColor = true;
            this.btnCon.Click += new EventHandler(this.btnCon_Click);
            this.btnEnter.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnEnter.Location = new Point(0x363, 280);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.Size = new Size(100, 0x44);
            this.btnEnter.TabIndex = 0x2c;
            this.btnEnter.Text = "ENTER";
            this.btnEnter.UseVisualStyleBackColor = true;
            this.btnEnter.Click += new EventHandler(this.btnEnter_Click);
            this.btnZ.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnZ.Location = new Point(110, 0x162);
            this.btnZ.Name = "btnZ";
            this.btnZ.Size = new Size(0x3f, 0x44);
            this.btnZ.TabIndex = 0x2d;
            this.btnZ.Text = "Z";
            this.btnZ.UseVisualStyleBackColor = true;
            this.btnZ.Click += new EventHandler(this.btnZ_Click);
            this.btnX.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnX.Location = new Point(0xb2, 0x162);
            this.btnX.Name = "btnX";
            this.btnX.Size = new Size(0x3f, 0x44);
            this.btnX.TabIndex = 0x2e;
            this.btnX.Text = "X";
            this.btnX.UseVisualStyleBackColor = true;
            this.btnX.Click += new EventHandler(this.btnX_Click);
            this.btnC.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnC.Location = new Point(0xf8, 0x162);
            this.btnC.Name = "btnC";
            this.btnC.Size = new Size(0x3f, 0x44);
            this.btnC.TabIndex = 0x2f;
            this.btnC.Text = "C";
            this.btnC.UseVisualStyleBackColor = true;
            this.btnC.Click += new EventHandler(this.btnC_Click);
            this.btnV.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnV.Location = new Point(0x13c, 0x162);
            this.btnV.Name = "btnV";
            this.btnV.Size = new Size(0x3f, 0x44);
            this.btnV.TabIndex = 0x30;
            this.btnV.Text = "V";
            this.btnV.UseVisualStyleBackColor = true;
            this.btnV.Click += new EventHandler(this.btnV_Click);
            this.btnB.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnB.Location = new Point(0x184, 0x162);
            this.btnB.Name = "btnB";
            this.btnB.Size = new Size(0x3f, 0x44);
            this.btnB.TabIndex = 0x31;
            this.btnB.Text = "B";
            this.btnB.UseVisualStyleBackColor = true;
            this.btnB.Click += new EventHandler(this.btnB_Click);
            this.btnN.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnN.Location = new Point(0x1c9, 0x162);
            this.btnN.Name = "btnN";
            this.btnN.Size = new Size(0x3f, 0x44);
            this.btnN.TabIndex = 50;
            this.btnN.Text = "N";
            this.btnN.UseVisualStyleBackColor = true;
            this.btnN.Click += new EventHandler(this.btnN_Click);
            this.btnM.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnM.Location = new Point(0x20b, 0x162);
            this.btnM.Name = "btnM";
            this.btnM.Size = new Size(0x3f, 0x44);
            this.btnM.TabIndex = 0x33;
            this.btnM.Text = "M";
            this.btnM.UseVisualStyleBackColor = true;
            this.btnM.Click += new EventHandler(this.btnM_Click);
            this.btnCOMMON.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnCOMMON.Location = new Point(0x250, 0x162);
            this.btnCOMMON.Name = "btnCOMMON";
            this.btnCOMMON.Size = new Size(0x3f, 0x44);
            this.btnCOMMON.TabIndex = 0x34;
            this.btnCOMMON.Text = "<  ,";
            this.btnCOMMON.UseVisualStyleBackColor = true;
            this.btnCOMMON.Click += new EventHandler(this.btnCOMMON_Click);
            this.btnFull.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnFull.Location = new Point(0x295, 0x162);
            this.btnFull.Name = "btnFull";
            this.btnFull.Size = new Size(0x3f, 0x44);
            this.btnFull.TabIndex = 0x35;
            this.btnFull.Text = ">  .";
            this.btnFull.UseVisualStyleBackColor = true;
            this.btnFull.Click += new EventHandler(this.btnFull_Click);
            this.btnQuestion.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnQuestion.Location = new Point(0x2db, 0x162);
            this.btnQuestion.Name = "btnQuestion";
            this.btnQuestion.Size = new Size(0x3f, 0x44);
            this.btnQuestion.TabIndex = 0x36;
            this.btnQuestion.Text = "? /";
            this.btnQuestion.UseVisualStyleBackColor = true;
            this.btnQuestion.Click += new EventHandler(this.btnQuestion_Click);
            this.btnSpace.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnSpace.Location = new Point(0x10d, 430);
            this.btnSpace.Name = "btnSpace";
            this.btnSpace.Size = new Size(0x16c, 0x44);
            this.btnSpace.TabIndex = 0x37;
            this.btnSpace.Text = "SPACE";
            this.btnSpace.UseVisualStyleBackColor = true;
            this.btnSpace.Click += new EventHandler(this.btnSpace_Click);
            this.lblCAP.AutoSize = true;
            this.lblCAP.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblCAP.ForeColor = Color.FromArgb(0, 0xc0, 0);
            this.lblCAP.Location = new Point(0x372, 0x4e);
            this.lblCAP.Name = "lblCAP";
            this.lblCAP.Size = new Size(0x21, 15);
            this.lblCAP.TabIndex = 0x38;
            this.lblCAP.Text = "OFF";
            this.lblCAPCtrl.AutoSize = true;
            this.lblCAPCtrl.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblCAPCtrl.Location = new Point(0x353, 0x4e);
            this.lblCAPCtrl.Name = "lblCAPCtrl";
            this.lblCAPCtrl.Size = new Size(0x29, 15);
            this.lblCAPCtrl.TabIndex = 0x39;
            this.lblCAPCtrl.Text = "CAP :";
            this.lblShiftTitle.AutoSize = true;
            this.lblShiftTitle.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblShiftTitle.Location = new Point(0x343, 0x60);
            this.lblShiftTitle.Name = "lblShiftTitle";
            this.lblShiftTitle.Size = new Size(50, 15);
            this.lblShiftTitle.TabIndex = 0x3a;
            this.lblShiftTitle.Text = "SHIFT:";
            this.lblShiftLock.AutoSize = true;
            this.lblShiftLock.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblShiftLock.ForeColor = Color.FromArgb(0, 0xc0, 0);
            this.lblShiftLock.Location = new Point(0x372, 0x61);
            this.lblShiftLock.Name = "lblShiftLock";
            this.lblShiftLock.Size = new Size(0x21, 15);
            this.lblShiftLock.TabIndex = 0x3b;
            this.lblShiftLock.Text = "OFF";
            this.btnShiftL.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnShiftL.Location = new Point(8, 0x162);
            this.btnShiftL.Name = "btnShiftL";
            this.btnShiftL.Size = new Size(0x5f, 0x43);
            this.btnShiftL.TabIndex = 60;
            this.btnShiftL.Text = "SHIFT";
            this.btnShiftL.UseVisualStyleBackColor = true;
            this.btnShiftL.Click += new EventHandler(this.btnShiftL_Click);
            this.btnShiftR.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnShiftR.Location = new Point(0x31e, 0x162);
            this.btnShiftR.Name = "btnShiftR";
            this.btnShiftR.Size = new Size(0xa9, 0x42);
            this.btnShiftR.TabIndex = 0x3d;
            this.btnShiftR.Text = "SHIFT";
            this.btnShiftR.UseVisualStyleBackColor = true;
            this.btnShiftR.Click += new EventHandler(this.btnShiftR_Click);
            this.btnCancel.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnCancel.Location = new Point(0x2db, 0x1ac);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(0xa8, 70);
            this.btnCancel.TabIndex = 0x3e;
            this.btnCancel.Text = "Cancel Booking";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x3d9, 510);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnShiftR);
            base.Controls.Add(this.btnShiftL);
            base.Controls.Add(this.lblShiftLock);
            base.Controls.Add(this.lblShiftTitle);
            base.Controls.Add(this.lblCAPCtrl);
            base.Controls.Add(this.lblCAP);
            base.Controls.Add(this.btnSpace);
            base.Controls.Add(this.btnQuestion);
            base.Controls.Add(this.btnFull);
            base.Controls.Add(this.btnCOMMON);
            base.Controls.Add(this.btnM);
            base.Controls.Add(this.btnN);
            base.Controls.Add(this.btnB);
            base.Controls.Add(this.btnV);
            base.Controls.Add(this.btnC);
            base.Controls.Add(this.btnX);
            base.Controls.Add(this.btnZ);
            base.Controls.Add(this.btnEnter);
            base.Controls.Add(this.btnCon);
            base.Controls.Add(this.btnSimu);
            base.Controls.Add(this.btnL);
            base.Controls.Add(this.btnK);
            base.Controls.Add(this.btnJ);
            base.Controls.Add(this.btnH);
            base.Controls.Add(this.btnG);
            base.Controls.Add(this.btnF);
            base.Controls.Add(this.button32);
            base.Controls.Add(this.btnS);
            base.Controls.Add(this.btnA);
            base.Controls.Add(this.btnCap);
            base.Controls.Add(this.btnFlash);
            base.Controls.Add(this.btnRB);
            base.Controls.Add(this.btnBL);
            base.Controls.Add(this.btnP);
            base.Controls.Add(this.btnO);
            base.Controls.Add(this.btnI);
            base.Controls.Add(this.btnU);
            base.Controls.Add(this.btnY);
            base.Controls.Add(this.btnT);
            base.Controls.Add(this.btnR);
            base.Controls.Add(this.btnE);
            base.Controls.Add(this.btnW);
            base.Controls.Add(this.btnQ);
            base.Controls.Add(this.btnTab);
            base.Controls.Add(this.btnN13);
            base.Controls.Add(this.btnN12);
            base.Controls.Add(this.btnN11);
            base.Controls.Add(this.btnN10);
            base.Controls.Add(this.btnN9);
            base.Controls.Add(this.btnN8);
            base.Controls.Add(this.btnN7);
            base.Controls.Add(this.btnN6);
            base.Controls.Add(this.btnN5);
            base.Controls.Add(this.btnN4);
            base.Controls.Add(this.btnN3);
            base.Controls.Add(this.btnN2);
            base.Controls.Add(this.btnN1);
            base.Controls.Add(this.btn1);
            base.Controls.Add(this.lblTNumber);
            base.Controls.Add(this.lblT);
            base.Controls.Add(this.btnD);
            base.Controls.Add(this.rtbBooking);
            base.Name = "Booking";
            this.Text = "Booking";
            base.Load += new EventHandler(this.Booking_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}

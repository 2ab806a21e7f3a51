using System;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Drawing.Printing;
using System.Net.Sockets;
using System.Management;
using System.Collections.Generic;
using System.IO.Ports;

namespace RALVOLIX
{
    public partial class Form1 : Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonCheckout = new System.Windows.Forms.Button();
            this.SplitNum = new System.Windows.Forms.TextBox();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.contTopLevel = new System.Windows.Forms.Panel();
            this.pnlEntreeAway = new System.Windows.Forms.Panel();
            this.button10 = new System.Windows.Forms.Button();
            this.btnAwayMain = new System.Windows.Forms.Button();
            this.btnAwayEntry = new System.Windows.Forms.Button();
            this.pnlFlashTable = new System.Windows.Forms.Panel();
            this.flashTables = new AxShockwaveFlashObjects.AxShockwaveFlash();
            this.pnlOrderAway = new System.Windows.Forms.Panel();
            this.button8 = new System.Windows.Forms.Button();
            this.btndelivery = new System.Windows.Forms.Button();
            this.btnpickup = new System.Windows.Forms.Button();
            this.pnladmin = new System.Windows.Forms.Panel();
            this.btnReservation = new System.Windows.Forms.Button();
            this.btnbackoffice = new System.Windows.Forms.Button();
            this.btnClock = new System.Windows.Forms.Button();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnSync = new System.Windows.Forms.Button();
            this.btnexit = new System.Windows.Forms.Button();
            this.btnsetting = new System.Windows.Forms.Button();
            this.btnupdateprice = new System.Windows.Forms.Button();
            this.btnrefundnew = new System.Windows.Forms.Button();
            this.btndailyreport = new System.Windows.Forms.Button();
            this.btninvtrace = new System.Windows.Forms.Button();
            this.btnleft3 = new System.Windows.Forms.Button();
            this.btnCashSale = new System.Windows.Forms.Button();
            this.contTableLayout = new System.Windows.Forms.FlowLayoutPanel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.button7 = new System.Windows.Forms.Button();
            this.btnReverse = new System.Windows.Forms.Button();
            this.btnUnselectAll = new System.Windows.Forms.Button();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.pnltab = new System.Windows.Forms.Panel();
            this.pnlchargebill = new System.Windows.Forms.Panel();
            this.lblselectinvoice = new System.Windows.Forms.Label();
            this.lblcreditpay = new System.Windows.Forms.Label();
            this.btnPaybyCredit = new System.Windows.Forms.Button();
            this.lblunpiadinvtotal = new System.Windows.Forms.Label();
            this.btnbillpayclose = new System.Windows.Forms.Button();
            this.pbbillpayhelp = new System.Windows.Forms.PictureBox();
            this.lblbillpaytitle = new System.Windows.Forms.Label();
            this.lblinvoicelistamount = new System.Windows.Forms.Label();
            this.lblinvoicechecked = new System.Windows.Forms.Label();
            this.txtchargepay = new System.Windows.Forms.TextBox();
            this.btnpaychargebill = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.btnchargebill = new System.Windows.Forms.Button();
            this.perpelpanel = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.txtsearchcustomerbalance = new System.Windows.Forms.TextBox();
            this.lbltabwindowtitle = new System.Windows.Forms.Label();
            this.customerdetail = new System.Windows.Forms.Panel();
            this.lblmobilephone = new System.Windows.Forms.Label();
            this.lblchargebycreditapply = new System.Windows.Forms.Label();
            this.txtaccountbalance = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.pnltitlecsustomerdetail = new System.Windows.Forms.Label();
            this.btncustomerinforclose = new System.Windows.Forms.Button();
            this.lblcustomerfax = new System.Windows.Forms.Label();
            this.rtbcustadd = new System.Windows.Forms.RichTextBox();
            this.lblpaid = new System.Windows.Forms.Label();
            this.lblcustomerphone = new System.Windows.Forms.Label();
            this.txttradingname = new System.Windows.Forms.TextBox();
            this.lblfax = new System.Windows.Forms.Label();
            this.lblcustomername = new System.Windows.Forms.Label();
            this.lblmobile = new System.Windows.Forms.Label();
            this.lblcustName = new System.Windows.Forms.Label();
            this.lblphone = new System.Windows.Forms.Label();
            this.searchbox = new System.Windows.Forms.Panel();
            this.pbhelp = new System.Windows.Forms.PictureBox();
            this.lblsearchcutomerpnltitle = new System.Windows.Forms.Label();
            this.searchhide = new System.Windows.Forms.Button();
            this.txtsearchbox = new System.Windows.Forms.TextBox();
            this.searchall = new System.Windows.Forms.Button();
            this.btnsearchbyid = new System.Windows.Forms.Button();
            this.btnsearchphone = new System.Windows.Forms.Button();
            this.btnsearchname = new System.Windows.Forms.Button();
            this.invoicechecklist = new System.Windows.Forms.ListView();
            this.inv = new System.Windows.Forms.ColumnHeader();
            this.datetime = new System.Windows.Forms.ColumnHeader();
            this.amount = new System.Windows.Forms.ColumnHeader();
            this.whitepanel = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.txtcurrentorder = new System.Windows.Forms.TextBox();
            this.btnsearchdel = new System.Windows.Forms.Button();
            this.searchcontrol = new System.Windows.Forms.Panel();
            this.btnaddnewcustomer = new System.Windows.Forms.Button();
            this.btnprinttransation = new System.Windows.Forms.Button();
            this.btnchargbycredit = new System.Windows.Forms.Button();
            this.btnshowsearchbox = new System.Windows.Forms.Button();
            this.btnpaycurrentbill = new System.Windows.Forms.Button();
            this.btnpaybill = new System.Windows.Forms.Button();
            this.lblcardid = new System.Windows.Forms.Label();
            this.lvsearch = new System.Windows.Forms.ListView();
            this.id = new System.Windows.Forms.ColumnHeader();
            this.trading_name = new System.Windows.Forms.ColumnHeader();
            this.name = new System.Windows.Forms.ColumnHeader();
            this.phone = new System.Windows.Forms.ColumnHeader();
            this.mobile = new System.Windows.Forms.ColumnHeader();
            this.balance = new System.Windows.Forms.ColumnHeader();
            this.numericpad = new System.Windows.Forms.Panel();
            this.btnnumclose = new System.Windows.Forms.Button();
            this.btnkeyclear = new System.Windows.Forms.Button();
            this.btnkeyhash = new System.Windows.Forms.Button();
            this.btnkeystar = new System.Windows.Forms.Button();
            this.btnkeyspace = new System.Windows.Forms.Button();
            this.btnkeym = new System.Windows.Forms.Button();
            this.btnkeyn = new System.Windows.Forms.Button();
            this.btnkeyb = new System.Windows.Forms.Button();
            this.btnkeyv = new System.Windows.Forms.Button();
            this.btnkeyc = new System.Windows.Forms.Button();
            this.btnkeyx = new System.Windows.Forms.Button();
            this.btnkeyz = new System.Windows.Forms.Button();
            this.btnkeyl = new System.Windows.Forms.Button();
            this.btnkeyk = new System.Windows.Forms.Button();
            this.btnkeyj = new System.Windows.Forms.Button();
            this.btnkeyh = new System.Windows.Forms.Button();
            this.btnkeyg = new System.Windows.Forms.Button();
            this.btnkeyf = new System.Windows.Forms.Button();
            this.btnkeyd = new System.Windows.Forms.Button();
            this.btnkeys = new System.Windows.Forms.Button();
            this.btnkeya = new System.Windows.Forms.Button();
            this.btnkeyp = new System.Windows.Forms.Button();
            this.btnkeyo = new System.Windows.Forms.Button();
            this.btnkeyi = new System.Windows.Forms.Button();
            this.btnkeyu = new System.Windows.Forms.Button();
            this.btnkeyy = new System.Windows.Forms.Button();
            this.btnkeyt = new System.Windows.Forms.Button();
            this.btnkeyr = new System.Windows.Forms.Button();
            this.btnkeye = new System.Windows.Forms.Button();
            this.btnkeyw = new System.Windows.Forms.Button();
            this.btnkeyq = new System.Windows.Forms.Button();
            this.btnnum7 = new System.Windows.Forms.Button();
            this.btnnument = new System.Windows.Forms.Button();
            this.btnnumdel = new System.Windows.Forms.Button();
            this.btnnum00 = new System.Windows.Forms.Button();
            this.btnnum0 = new System.Windows.Forms.Button();
            this.btnnumdoc = new System.Windows.Forms.Button();
            this.btnnum3 = new System.Windows.Forms.Button();
            this.btnnum2 = new System.Windows.Forms.Button();
            this.btnnum1 = new System.Windows.Forms.Button();
            this.btnnum6 = new System.Windows.Forms.Button();
            this.btnnum5 = new System.Windows.Forms.Button();
            this.btnnum4 = new System.Windows.Forms.Button();
            this.btnnum9 = new System.Windows.Forms.Button();
            this.btnnum8 = new System.Windows.Forms.Button();
            this.mainpanel = new System.Windows.Forms.FlowLayoutPanel();
            this.txtText = new System.Windows.Forms.TextBox();
            this.flnextraitem = new System.Windows.Forms.FlowLayoutPanel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnPayByPoint = new System.Windows.Forms.Button();
            this.lblDate = new System.Windows.Forms.Label();
            this.lbname = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.flpLeftCat = new System.Windows.Forms.FlowLayoutPanel();
            this.flncurrentcat = new System.Windows.Forms.FlowLayoutPanel();
            this.flnitemextra = new System.Windows.Forms.FlowLayoutPanel();
            this.leftcontrol = new System.Windows.Forms.Panel();
            this.btnSeat = new System.Windows.Forms.Button();
            this.BtnDisc = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.btnPay = new System.Windows.Forms.Button();
            this.btnleft7 = new System.Windows.Forms.Button();
            this.btnleft5 = new System.Windows.Forms.Button();
            this.btnleft4 = new System.Windows.Forms.Button();
            this.btnMisc = new System.Windows.Forms.Button();
            this.btnleft2 = new System.Windows.Forms.Button();
            this.btnleft1 = new System.Windows.Forms.Button();
            this.btntakeaway = new System.Windows.Forms.Button();
            this.btntext = new System.Windows.Forms.Button();
            this.btnqty = new System.Windows.Forms.Button();
            this.btnpricechange = new System.Windows.Forms.Button();
            this.btndown = new System.Windows.Forms.Button();
            this.btnup = new System.Windows.Forms.Button();
            this.btnitemdel = new System.Windows.Forms.Button();
            this.btnextraleft = new System.Windows.Forms.Button();
            this.btn_bill = new System.Windows.Forms.Button();
            this.flwpanelmain = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCat3 = new System.Windows.Forms.Button();
            this.btnCat2 = new System.Windows.Forms.Button();
            this.btnCat1 = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblTid = new System.Windows.Forms.Label();
            this.barcode = new System.Windows.Forms.TextBox();
            this.lblOrderQty = new System.Windows.Forms.Label();
            this.total_display = new System.Windows.Forms.Label();
            this.lblTotalOrder = new System.Windows.Forms.Label();
            this.lblTotalAmountTitle = new System.Windows.Forms.Label();
            this.lblOrderItem = new System.Windows.Forms.Label();
            this.lblOrderQtyF = new System.Windows.Forms.Label();
            this.lbltblid = new System.Windows.Forms.Label();
            this.contRightPlane = new System.Windows.Forms.FlowLayoutPanel();
            this.btnRefund = new System.Windows.Forms.Button();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnMain = new System.Windows.Forms.Button();
            this.flpExtra = new System.Windows.Forms.FlowLayoutPanel();
            this.btnInv = new System.Windows.Forms.Button();
            this.btnDailySummary = new System.Windows.Forms.Button();
            this.contTopPanel = new System.Windows.Forms.Panel();
            this.SalesName = new System.Windows.Forms.Label();
            this.labelPoints = new System.Windows.Forms.Label();
            this.companyName = new System.Windows.Forms.Label();
            this.lblSales = new System.Windows.Forms.Label();
            this.btnEftpos = new System.Windows.Forms.Button();
            this.TopPanelMembership = new System.Windows.Forms.Label();
            this.txt = new System.Windows.Forms.Button();
            this.btnSaveReservation = new System.Windows.Forms.Button();
            this.textReservation = new System.Windows.Forms.TextBox();
            this.contCheckoutInsert = new System.Windows.Forms.Panel();
            this.pnlvip = new System.Windows.Forms.Panel();
            this.lbltotaldiscount = new System.Windows.Forms.Label();
            this.lbldiscrate = new System.Windows.Forms.Label();
            this.lblviplbl = new System.Windows.Forms.Label();
            this.btnApplyDiscount = new System.Windows.Forms.Button();
            this.btnDis = new System.Windows.Forms.Button();
            this.lblviptitle = new System.Windows.Forms.Label();
            this.txtDiscountPercent = new System.Windows.Forms.TextBox();
            this.btnSetTotal = new System.Windows.Forms.Button();
            this.MemberShipID = new System.Windows.Forms.TextBox();
            this.txtDiscountTotal = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.panel12 = new System.Windows.Forms.Panel();
            this.button9 = new System.Windows.Forms.Button();
            this.GBSplitPayment = new System.Windows.Forms.GroupBox();
            this.SplitByPerson = new System.Windows.Forms.Button();
            this.SplitByMenu = new System.Windows.Forms.Button();
            this.panel9 = new System.Windows.Forms.Panel();
            this.txtother = new System.Windows.Forms.TextBox();
            this.txtCheque = new System.Windows.Forms.TextBox();
            this.btnOther = new System.Windows.Forms.Button();
            this.txtCashout = new System.Windows.Forms.TextBox();
            this.txtCredit = new System.Windows.Forms.TextBox();
            this.txtEftpos = new System.Windows.Forms.TextBox();
            this.btnChequeP = new System.Windows.Forms.Button();
            this.btnCrP = new System.Windows.Forms.Button();
            this.txtCash = new System.Windows.Forms.TextBox();
            this.btnCashout = new System.Windows.Forms.Button();
            this.btnCashP = new System.Windows.Forms.Button();
            this.btnEftposP = new System.Windows.Forms.Button();
            this.rtbmsg = new System.Windows.Forms.RichTextBox();
            this.gbaapayment = new System.Windows.Forms.GroupBox();
            this.button4 = new System.Windows.Forms.Button();
            this.btnSplitByPerson = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.txtPerson = new System.Windows.Forms.TextBox();
            this.rtbadvancemsg = new System.Windows.Forms.RichTextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.checkoutrightpanel = new System.Windows.Forms.Panel();
            this.btnRelease = new System.Windows.Forms.Button();
            this.lblEftpos = new System.Windows.Forms.Label();
            this.btnSplitByMenu = new System.Windows.Forms.Button();
            this.BalanceDispTotalCost = new System.Windows.Forms.Label();
            this.BalanceDispTotalPaid = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lblPTableNum = new System.Windows.Forms.Label();
            this.contMenuInsert = new System.Windows.Forms.Panel();
            this.labelMember = new System.Windows.Forms.Label();
            this.labelMembership = new System.Windows.Forms.Label();
            this.VIPname = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtTips = new System.Windows.Forms.TextBox();
            this.txtAuthrized = new System.Windows.Forms.TextBox();
            this.Tips = new System.Windows.Forms.Button();
            this.BalanceDispBox = new System.Windows.Forms.RichTextBox();
            this.MenuInsertLabel = new System.Windows.Forms.Label();
            this.labelTips = new System.Windows.Forms.Label();
            this.MemberShipName = new System.Windows.Forms.Label();
            this.btnpaymentcredit = new System.Windows.Forms.Button();
            this.flpholiday = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.pnlchange = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.labelChange = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelAE = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.LabelTotalPaid = new System.Windows.Forms.Label();
            this.LabelTotalPrice = new System.Windows.Forms.Label();
            this.labelAEValue = new System.Windows.Forms.Label();
            this.contPaymntInputTable = new System.Windows.Forms.TableLayoutPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnReturn = new System.Windows.Forms.Button();
            this.btnX = new System.Windows.Forms.Button();
            this.btn_penter = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnDot = new System.Windows.Forms.Button();
            this.btn00 = new System.Windows.Forms.Button();
            this.btn0 = new System.Windows.Forms.Button();
            this.btn3 = new System.Windows.Forms.Button();
            this.btn2 = new System.Windows.Forms.Button();
            this.btn1 = new System.Windows.Forms.Button();
            this.btn6 = new System.Windows.Forms.Button();
            this.btn5p = new System.Windows.Forms.Button();
            this.btn4 = new System.Windows.Forms.Button();
            this.btn9 = new System.Windows.Forms.Button();
            this.btn8 = new System.Windows.Forms.Button();
            this.btn7 = new System.Windows.Forms.Button();
            this.labelBalance = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panel8 = new System.Windows.Forms.Panel();
            this.btndiscount = new System.Windows.Forms.Button();
            this.btnpaymentcharge = new System.Windows.Forms.Button();
            this.btn30 = new System.Windows.Forms.Button();
            this.btnpaymentholiday = new System.Windows.Forms.Button();
            this.btnpayaa = new System.Windows.Forms.Button();
            this.btn15 = new System.Windows.Forms.Button();
            this.btn5 = new System.Windows.Forms.Button();
            this.btn10 = new System.Windows.Forms.Button();
            this.btn100 = new System.Windows.Forms.Button();
            this.btn20 = new System.Windows.Forms.Button();
            this.btn40 = new System.Windows.Forms.Button();
            this.btn50 = new System.Windows.Forms.Button();
            this.contPaymentInsert = new System.Windows.Forms.Panel();
            this.lblOrderNumber = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SplitButton = new System.Windows.Forms.Button();
            this.btntakaway = new System.Windows.Forms.Button();
            this.cart = new RALVOLIX.MyDataGridView();
            this.cc_code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cc_supplier_code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cc_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cc_seat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cc_price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cc_price_org = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cc_dis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cc_qty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cc_total = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cc_del = new System.Windows.Forms.DataGridViewButtonColumn();
            this.cc_name_en = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cc_name_cn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cc_is_promotion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cc_last = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cc_mandetory = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cc_is_dis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cc_is_special = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mycart = new RALVOLIX.MyDataGridView();
            this.myCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.myDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.myPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.myTableItemId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.myMarked = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.myMenuId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.menuCart = new RALVOLIX.MyDataGridView();
            this.menuCartCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.menuCartDesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.menuCartPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.table_item_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.marked = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            this.contTopLevel.SuspendLayout();
            this.pnlEntreeAway.SuspendLayout();
            this.pnlFlashTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flashTables)).BeginInit();
            this.pnlOrderAway.SuspendLayout();
            this.pnladmin.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel11.SuspendLayout();
            this.pnltab.SuspendLayout();
            this.pnlchargebill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbbillpayhelp)).BeginInit();
            this.perpelpanel.SuspendLayout();
            this.customerdetail.SuspendLayout();
            this.searchbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbhelp)).BeginInit();
            this.whitepanel.SuspendLayout();
            this.searchcontrol.SuspendLayout();
            this.numericpad.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.leftcontrol.SuspendLayout();
            this.panel2.SuspendLayout();
            this.contTopPanel.SuspendLayout();
            this.contCheckoutInsert.SuspendLayout();
            this.pnlvip.SuspendLayout();
            this.panel12.SuspendLayout();
            this.GBSplitPayment.SuspendLayout();
            this.panel9.SuspendLayout();
            this.gbaapayment.SuspendLayout();
            this.panel3.SuspendLayout();
            this.checkoutrightpanel.SuspendLayout();
            this.contMenuInsert.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.pnlchange.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel8.SuspendLayout();
            this.contPaymentInsert.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mycart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.menuCart)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.buttonCheckout);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // buttonCheckout
            // 
            this.buttonCheckout.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.buttonCheckout, "buttonCheckout");
            this.buttonCheckout.ForeColor = System.Drawing.Color.Black;
            this.buttonCheckout.Name = "buttonCheckout";
            this.buttonCheckout.UseVisualStyleBackColor = false;
            // 
            // SplitNum
            // 
            resources.ApplyResources(this.SplitNum, "SplitNum");
            this.SplitNum.BackColor = System.Drawing.Color.White;
            this.SplitNum.ForeColor = System.Drawing.Color.Black;
            this.SplitNum.Name = "SplitNum";
            // 
            // textBox8
            // 
            resources.ApplyResources(this.textBox8, "textBox8");
            this.textBox8.BackColor = System.Drawing.Color.White;
            this.textBox8.ForeColor = System.Drawing.Color.Black;
            this.textBox8.Name = "textBox8";
            // 
            // contTopLevel
            // 
            this.contTopLevel.BackColor = System.Drawing.Color.DarkGray;
            this.contTopLevel.Controls.Add(this.pnlEntreeAway);
            this.contTopLevel.Controls.Add(this.pnlFlashTable);
            this.contTopLevel.Controls.Add(this.pnlOrderAway);
            this.contTopLevel.Controls.Add(this.pnladmin);
            this.contTopLevel.Controls.Add(this.cart);
            this.contTopLevel.Controls.Add(this.contTableLayout);
            this.contTopLevel.Controls.Add(this.panel11);
            this.contTopLevel.Controls.Add(this.button6);
            this.contTopLevel.Controls.Add(this.pnltab);
            this.contTopLevel.Controls.Add(this.numericpad);
            this.contTopLevel.Controls.Add(this.mainpanel);
            this.contTopLevel.Controls.Add(this.txtText);
            this.contTopLevel.Controls.Add(this.flnextraitem);
            this.contTopLevel.Controls.Add(this.panel7);
            this.contTopLevel.Controls.Add(this.flpLeftCat);
            this.contTopLevel.Controls.Add(this.flncurrentcat);
            this.contTopLevel.Controls.Add(this.flnitemextra);
            this.contTopLevel.Controls.Add(this.leftcontrol);
            this.contTopLevel.Controls.Add(this.flwpanelmain);
            this.contTopLevel.Controls.Add(this.btnCat3);
            this.contTopLevel.Controls.Add(this.btnCat2);
            this.contTopLevel.Controls.Add(this.btnCat1);
            this.contTopLevel.Controls.Add(this.panel2);
            this.contTopLevel.Controls.Add(this.contRightPlane);
            this.contTopLevel.Controls.Add(this.btnRefund);
            this.contTopLevel.Controls.Add(this.flowLayoutPanel2);
            this.contTopLevel.Controls.Add(this.btnMain);
            this.contTopLevel.Controls.Add(this.flpExtra);
            this.contTopLevel.Controls.Add(this.btnInv);
            this.contTopLevel.Controls.Add(this.btnDailySummary);
            this.contTopLevel.Controls.Add(this.contTopPanel);
            this.contTopLevel.Controls.Add(this.txt);
            this.contTopLevel.Controls.Add(this.btnSaveReservation);
            this.contTopLevel.Controls.Add(this.textReservation);
            this.contTopLevel.Controls.Add(this.contCheckoutInsert);
            resources.ApplyResources(this.contTopLevel, "contTopLevel");
            this.contTopLevel.Name = "contTopLevel";
            // 
            // pnlEntreeAway
            // 
            this.pnlEntreeAway.Controls.Add(this.button10);
            this.pnlEntreeAway.Controls.Add(this.btnAwayMain);
            this.pnlEntreeAway.Controls.Add(this.btnAwayEntry);
            resources.ApplyResources(this.pnlEntreeAway, "pnlEntreeAway");
            this.pnlEntreeAway.Name = "pnlEntreeAway";
            // 
            // button10
            // 
            this.button10.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.button10, "button10");
            this.button10.FlatAppearance.BorderSize = 0;
            this.button10.ForeColor = System.Drawing.Color.White;
            this.button10.Name = "button10";
            this.button10.UseVisualStyleBackColor = false;
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // btnAwayMain
            // 
            this.btnAwayMain.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnAwayMain, "btnAwayMain");
            this.btnAwayMain.FlatAppearance.BorderSize = 0;
            this.btnAwayMain.ForeColor = System.Drawing.Color.White;
            this.btnAwayMain.Name = "btnAwayMain";
            this.btnAwayMain.UseVisualStyleBackColor = false;
            this.btnAwayMain.Click += new System.EventHandler(this.btnAwayMain_Click);
            // 
            // btnAwayEntry
            // 
            this.btnAwayEntry.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnAwayEntry, "btnAwayEntry");
            this.btnAwayEntry.FlatAppearance.BorderSize = 0;
            this.btnAwayEntry.ForeColor = System.Drawing.Color.White;
            this.btnAwayEntry.Name = "btnAwayEntry";
            this.btnAwayEntry.UseVisualStyleBackColor = false;
            this.btnAwayEntry.Click += new System.EventHandler(this.btnAwayEntry_Click);
            // 
            // pnlFlashTable
            // 
            this.pnlFlashTable.BackColor = System.Drawing.Color.Yellow;
            this.pnlFlashTable.Controls.Add(this.flashTables);
            resources.ApplyResources(this.pnlFlashTable, "pnlFlashTable");
            this.pnlFlashTable.Name = "pnlFlashTable";
            // 
            // flashTables
            // 
            resources.ApplyResources(this.flashTables, "flashTables");
            this.flashTables.Name = "flashTables";
            this.flashTables.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("flashTables.OcxState")));
            this.flashTables.FlashCall += new AxShockwaveFlashObjects._IShockwaveFlashEvents_FlashCallEventHandler(this.flashTables_FlashCall);
            // 
            // pnlOrderAway
            // 
            this.pnlOrderAway.BackColor = System.Drawing.Color.DarkGray;
            this.pnlOrderAway.Controls.Add(this.btntakaway);
            this.pnlOrderAway.Controls.Add(this.button8);
            this.pnlOrderAway.Controls.Add(this.btndelivery);
            this.pnlOrderAway.Controls.Add(this.btnpickup);
            resources.ApplyResources(this.pnlOrderAway, "pnlOrderAway");
            this.pnlOrderAway.Name = "pnlOrderAway";
            // 
            // button8
            // 
            this.button8.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.button8, "button8");
            this.button8.FlatAppearance.BorderSize = 0;
            this.button8.ForeColor = System.Drawing.Color.White;
            this.button8.Name = "button8";
            this.button8.UseVisualStyleBackColor = false;
            this.button8.Click += new System.EventHandler(this.button8_Click_1);
            // 
            // btndelivery
            // 
            this.btndelivery.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btndelivery, "btndelivery");
            this.btndelivery.FlatAppearance.BorderSize = 0;
            this.btndelivery.ForeColor = System.Drawing.Color.White;
            this.btndelivery.Name = "btndelivery";
            this.btndelivery.UseVisualStyleBackColor = false;
            this.btndelivery.Click += new System.EventHandler(this.button7_Click);
            // 
            // btnpickup
            // 
            this.btnpickup.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnpickup, "btnpickup");
            this.btnpickup.FlatAppearance.BorderSize = 0;
            this.btnpickup.ForeColor = System.Drawing.Color.White;
            this.btnpickup.Name = "btnpickup";
            this.btnpickup.UseVisualStyleBackColor = false;
            this.btnpickup.Click += new System.EventHandler(this.btnpickup_Click);
            // 
            // pnladmin
            // 
            this.pnladmin.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pnladmin, "pnladmin");
            this.pnladmin.Controls.Add(this.btnReservation);
            this.pnladmin.Controls.Add(this.btnbackoffice);
            this.pnladmin.Controls.Add(this.btnClock);
            this.pnladmin.Controls.Add(this.panel6);
            this.pnladmin.Controls.Add(this.btnleft3);
            this.pnladmin.Controls.Add(this.btnCashSale);
            this.pnladmin.Name = "pnladmin";
            // 
            // btnReservation
            // 
            this.btnReservation.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnReservation, "btnReservation");
            this.btnReservation.FlatAppearance.BorderSize = 0;
            this.btnReservation.ForeColor = System.Drawing.Color.White;
            this.btnReservation.Name = "btnReservation";
            this.btnReservation.UseVisualStyleBackColor = false;
            this.btnReservation.Click += new System.EventHandler(this.btnReservation_Click);
            // 
            // btnbackoffice
            // 
            this.btnbackoffice.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnbackoffice, "btnbackoffice");
            this.btnbackoffice.FlatAppearance.BorderSize = 0;
            this.btnbackoffice.Name = "btnbackoffice";
            this.btnbackoffice.UseVisualStyleBackColor = false;
            this.btnbackoffice.Click += new System.EventHandler(this.panel7_Click);
            // 
            // btnClock
            // 
            resources.ApplyResources(this.btnClock, "btnClock");
            this.btnClock.FlatAppearance.BorderSize = 0;
            this.btnClock.Name = "btnClock";
            this.btnClock.UseVisualStyleBackColor = true;
            this.btnClock.Click += new System.EventHandler(this.btnClock_Click);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.btnSync);
            this.panel6.Controls.Add(this.btnexit);
            this.panel6.Controls.Add(this.btnsetting);
            this.panel6.Controls.Add(this.btnupdateprice);
            this.panel6.Controls.Add(this.btnrefundnew);
            this.panel6.Controls.Add(this.btndailyreport);
            this.panel6.Controls.Add(this.btninvtrace);
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            this.panel6.Paint += new System.Windows.Forms.PaintEventHandler(this.panel6_Paint);
            // 
            // btnSync
            // 
            resources.ApplyResources(this.btnSync, "btnSync");
            this.btnSync.FlatAppearance.BorderSize = 0;
            this.btnSync.Name = "btnSync";
            this.btnSync.UseVisualStyleBackColor = true;
            this.btnSync.Click += new System.EventHandler(this.btnSync_Click);
            // 
            // btnexit
            // 
            this.btnexit.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnexit, "btnexit");
            this.btnexit.FlatAppearance.BorderSize = 0;
            this.btnexit.Name = "btnexit";
            this.btnexit.UseVisualStyleBackColor = false;
            this.btnexit.Click += new System.EventHandler(this.btnexit_Click);
            // 
            // btnsetting
            // 
            this.btnsetting.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnsetting, "btnsetting");
            this.btnsetting.FlatAppearance.BorderSize = 0;
            this.btnsetting.Name = "btnsetting";
            this.btnsetting.UseVisualStyleBackColor = false;
            this.btnsetting.Click += new System.EventHandler(this.ConfigButton_Click);
            // 
            // btnupdateprice
            // 
            this.btnupdateprice.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnupdateprice, "btnupdateprice");
            this.btnupdateprice.FlatAppearance.BorderSize = 0;
            this.btnupdateprice.Name = "btnupdateprice";
            this.btnupdateprice.UseVisualStyleBackColor = false;
            this.btnupdateprice.Click += new System.EventHandler(this.btnupdateprice_Click);
            // 
            // btnrefundnew
            // 
            this.btnrefundnew.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnrefundnew, "btnrefundnew");
            this.btnrefundnew.FlatAppearance.BorderSize = 0;
            this.btnrefundnew.Name = "btnrefundnew";
            this.btnrefundnew.UseVisualStyleBackColor = false;
            this.btnrefundnew.Click += new System.EventHandler(this.button2_Click_1);
            // 
            // btndailyreport
            // 
            this.btndailyreport.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btndailyreport, "btndailyreport");
            this.btndailyreport.FlatAppearance.BorderSize = 0;
            this.btndailyreport.Name = "btndailyreport";
            this.btndailyreport.UseVisualStyleBackColor = false;
            this.btndailyreport.Click += new System.EventHandler(this.btnDailySummary_Click);
            // 
            // btninvtrace
            // 
            this.btninvtrace.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btninvtrace, "btninvtrace");
            this.btninvtrace.FlatAppearance.BorderSize = 0;
            this.btninvtrace.Name = "btninvtrace";
            this.btninvtrace.UseVisualStyleBackColor = false;
            this.btninvtrace.Click += new System.EventHandler(this.button2_Click);
            // 
            // btnleft3
            // 
            this.btnleft3.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnleft3, "btnleft3");
            this.btnleft3.FlatAppearance.BorderSize = 0;
            this.btnleft3.ForeColor = System.Drawing.Color.White;
            this.btnleft3.Name = "btnleft3";
            this.btnleft3.UseVisualStyleBackColor = false;
            this.btnleft3.Click += new System.EventHandler(this.btnSaveReservation_Click);
            // 
            // btnCashSale
            // 
            resources.ApplyResources(this.btnCashSale, "btnCashSale");
            this.btnCashSale.FlatAppearance.BorderSize = 0;
            this.btnCashSale.ForeColor = System.Drawing.Color.White;
            this.btnCashSale.Name = "btnCashSale";
            this.btnCashSale.UseVisualStyleBackColor = true;
            this.btnCashSale.Click += new System.EventHandler(this.btnCashSale_Click);
            // 
            // contTableLayout
            // 
            resources.ApplyResources(this.contTableLayout, "contTableLayout");
            this.contTableLayout.BackColor = System.Drawing.Color.Gainsboro;
            this.contTableLayout.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.contTableLayout.Name = "contTableLayout";
            // 
            // panel11
            // 
            this.panel11.BackColor = System.Drawing.Color.DarkGray;
            this.panel11.Controls.Add(this.button7);
            this.panel11.Controls.Add(this.btnReverse);
            this.panel11.Controls.Add(this.btnUnselectAll);
            this.panel11.Controls.Add(this.btnSelectAll);
            resources.ApplyResources(this.panel11, "panel11");
            this.panel11.Name = "panel11";
            // 
            // button7
            // 
            this.button7.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.button7, "button7");
            this.button7.FlatAppearance.BorderSize = 0;
            this.button7.ForeColor = System.Drawing.Color.White;
            this.button7.Name = "button7";
            this.button7.UseVisualStyleBackColor = false;
            this.button7.Click += new System.EventHandler(this.button8_Click);
            // 
            // btnReverse
            // 
            this.btnReverse.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnReverse, "btnReverse");
            this.btnReverse.FlatAppearance.BorderSize = 0;
            this.btnReverse.ForeColor = System.Drawing.Color.White;
            this.btnReverse.Name = "btnReverse";
            this.btnReverse.UseVisualStyleBackColor = false;
            this.btnReverse.Click += new System.EventHandler(this.btnReverse_Click);
            // 
            // btnUnselectAll
            // 
            this.btnUnselectAll.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnUnselectAll, "btnUnselectAll");
            this.btnUnselectAll.FlatAppearance.BorderSize = 0;
            this.btnUnselectAll.ForeColor = System.Drawing.Color.White;
            this.btnUnselectAll.Name = "btnUnselectAll";
            this.btnUnselectAll.UseVisualStyleBackColor = false;
            this.btnUnselectAll.Click += new System.EventHandler(this.btnUnselectAll_Click);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnSelectAll, "btnSelectAll");
            this.btnSelectAll.FlatAppearance.BorderSize = 0;
            this.btnSelectAll.ForeColor = System.Drawing.Color.White;
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.UseVisualStyleBackColor = false;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // button6
            // 
            this.button6.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.button6, "button6");
            this.button6.FlatAppearance.BorderSize = 0;
            this.button6.ForeColor = System.Drawing.Color.White;
            this.button6.Name = "button6";
            this.button6.UseVisualStyleBackColor = false;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // pnltab
            // 
            this.pnltab.BackColor = System.Drawing.Color.Gray;
            this.pnltab.Controls.Add(this.pnlchargebill);
            this.pnltab.Controls.Add(this.perpelpanel);
            this.pnltab.Controls.Add(this.lbltabwindowtitle);
            this.pnltab.Controls.Add(this.customerdetail);
            this.pnltab.Controls.Add(this.searchbox);
            this.pnltab.Controls.Add(this.invoicechecklist);
            this.pnltab.Controls.Add(this.whitepanel);
            this.pnltab.Controls.Add(this.btnsearchdel);
            this.pnltab.Controls.Add(this.searchcontrol);
            this.pnltab.Controls.Add(this.lvsearch);
            resources.ApplyResources(this.pnltab, "pnltab");
            this.pnltab.Name = "pnltab";
            this.pnltab.Paint += new System.Windows.Forms.PaintEventHandler(this.pnltab_Paint);
            // 
            // pnlchargebill
            // 
            this.pnlchargebill.BackColor = System.Drawing.SystemColors.ControlDark;
            resources.ApplyResources(this.pnlchargebill, "pnlchargebill");
            this.pnlchargebill.Controls.Add(this.lblselectinvoice);
            this.pnlchargebill.Controls.Add(this.lblcreditpay);
            this.pnlchargebill.Controls.Add(this.btnPaybyCredit);
            this.pnlchargebill.Controls.Add(this.lblunpiadinvtotal);
            this.pnlchargebill.Controls.Add(this.btnbillpayclose);
            this.pnlchargebill.Controls.Add(this.pbbillpayhelp);
            this.pnlchargebill.Controls.Add(this.lblbillpaytitle);
            this.pnlchargebill.Controls.Add(this.lblinvoicelistamount);
            this.pnlchargebill.Controls.Add(this.lblinvoicechecked);
            this.pnlchargebill.Controls.Add(this.txtchargepay);
            this.pnlchargebill.Controls.Add(this.btnpaychargebill);
            this.pnlchargebill.Controls.Add(this.button5);
            this.pnlchargebill.Controls.Add(this.btnchargebill);
            this.pnlchargebill.Name = "pnlchargebill";
            this.pnlchargebill.Paint += new System.Windows.Forms.PaintEventHandler(this.panel10_Paint);
            // 
            // lblselectinvoice
            // 
            resources.ApplyResources(this.lblselectinvoice, "lblselectinvoice");
            this.lblselectinvoice.ForeColor = System.Drawing.Color.White;
            this.lblselectinvoice.Name = "lblselectinvoice";
            // 
            // lblcreditpay
            // 
            resources.ApplyResources(this.lblcreditpay, "lblcreditpay");
            this.lblcreditpay.Name = "lblcreditpay";
            // 
            // btnPaybyCredit
            // 
            this.btnPaybyCredit.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnPaybyCredit, "btnPaybyCredit");
            this.btnPaybyCredit.FlatAppearance.BorderSize = 0;
            this.btnPaybyCredit.Name = "btnPaybyCredit";
            this.btnPaybyCredit.UseVisualStyleBackColor = false;
            this.btnPaybyCredit.Click += new System.EventHandler(this.btnPaybyCredit_Click);
            // 
            // lblunpiadinvtotal
            // 
            resources.ApplyResources(this.lblunpiadinvtotal, "lblunpiadinvtotal");
            this.lblunpiadinvtotal.Name = "lblunpiadinvtotal";
            // 
            // btnbillpayclose
            // 
            this.btnbillpayclose.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnbillpayclose, "btnbillpayclose");
            this.btnbillpayclose.FlatAppearance.BorderSize = 0;
            this.btnbillpayclose.Name = "btnbillpayclose";
            this.btnbillpayclose.UseVisualStyleBackColor = false;
            this.btnbillpayclose.Click += new System.EventHandler(this.btnbillpayclose_Click);
            // 
            // pbbillpayhelp
            // 
            this.pbbillpayhelp.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pbbillpayhelp, "pbbillpayhelp");
            this.pbbillpayhelp.Name = "pbbillpayhelp";
            this.pbbillpayhelp.TabStop = false;
            this.pbbillpayhelp.Click += new System.EventHandler(this.pbbillpayhelp_Click);
            // 
            // lblbillpaytitle
            // 
            resources.ApplyResources(this.lblbillpaytitle, "lblbillpaytitle");
            this.lblbillpaytitle.BackColor = System.Drawing.Color.Transparent;
            this.lblbillpaytitle.ForeColor = System.Drawing.Color.White;
            this.lblbillpaytitle.Name = "lblbillpaytitle";
            // 
            // lblinvoicelistamount
            // 
            resources.ApplyResources(this.lblinvoicelistamount, "lblinvoicelistamount");
            this.lblinvoicelistamount.Name = "lblinvoicelistamount";
            // 
            // lblinvoicechecked
            // 
            resources.ApplyResources(this.lblinvoicechecked, "lblinvoicechecked");
            this.lblinvoicechecked.Name = "lblinvoicechecked";
            // 
            // txtchargepay
            // 
            this.txtchargepay.BackColor = System.Drawing.Color.Black;
            this.txtchargepay.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtchargepay, "txtchargepay");
            this.txtchargepay.ForeColor = System.Drawing.Color.GreenYellow;
            this.txtchargepay.Name = "txtchargepay";
            this.txtchargepay.Click += new System.EventHandler(this.txtchargepay_Click);
            // 
            // btnpaychargebill
            // 
            this.btnpaychargebill.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnpaychargebill, "btnpaychargebill");
            this.btnpaychargebill.FlatAppearance.BorderSize = 0;
            this.btnpaychargebill.ForeColor = System.Drawing.Color.White;
            this.btnpaychargebill.Name = "btnpaychargebill";
            this.btnpaychargebill.UseVisualStyleBackColor = false;
            this.btnpaychargebill.Click += new System.EventHandler(this.btnpaychargebill_Click);
            // 
            // button5
            // 
            this.button5.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.button5, "button5");
            this.button5.FlatAppearance.BorderSize = 0;
            this.button5.ForeColor = System.Drawing.Color.Black;
            this.button5.Name = "button5";
            this.button5.UseVisualStyleBackColor = false;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // btnchargebill
            // 
            this.btnchargebill.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnchargebill, "btnchargebill");
            this.btnchargebill.FlatAppearance.BorderSize = 0;
            this.btnchargebill.ForeColor = System.Drawing.Color.Black;
            this.btnchargebill.Name = "btnchargebill";
            this.btnchargebill.UseVisualStyleBackColor = false;
            this.btnchargebill.Click += new System.EventHandler(this.btnchargebill_Click);
            // 
            // perpelpanel
            // 
            this.perpelpanel.BackColor = System.Drawing.Color.Gray;
            this.perpelpanel.Controls.Add(this.label4);
            this.perpelpanel.Controls.Add(this.txtsearchcustomerbalance);
            this.perpelpanel.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.perpelpanel, "perpelpanel");
            this.perpelpanel.Name = "perpelpanel";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Name = "label4";
            // 
            // txtsearchcustomerbalance
            // 
            this.txtsearchcustomerbalance.BackColor = System.Drawing.Color.Gray;
            this.txtsearchcustomerbalance.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtsearchcustomerbalance, "txtsearchcustomerbalance");
            this.txtsearchcustomerbalance.ForeColor = System.Drawing.Color.Red;
            this.txtsearchcustomerbalance.Name = "txtsearchcustomerbalance";
            this.txtsearchcustomerbalance.ReadOnly = true;
            // 
            // lbltabwindowtitle
            // 
            resources.ApplyResources(this.lbltabwindowtitle, "lbltabwindowtitle");
            this.lbltabwindowtitle.ForeColor = System.Drawing.Color.White;
            this.lbltabwindowtitle.Name = "lbltabwindowtitle";
            // 
            // customerdetail
            // 
            this.customerdetail.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.customerdetail, "customerdetail");
            this.customerdetail.Controls.Add(this.lblmobilephone);
            this.customerdetail.Controls.Add(this.lblchargebycreditapply);
            this.customerdetail.Controls.Add(this.txtaccountbalance);
            this.customerdetail.Controls.Add(this.label7);
            this.customerdetail.Controls.Add(this.pnltitlecsustomerdetail);
            this.customerdetail.Controls.Add(this.btncustomerinforclose);
            this.customerdetail.Controls.Add(this.lblcustomerfax);
            this.customerdetail.Controls.Add(this.rtbcustadd);
            this.customerdetail.Controls.Add(this.lblpaid);
            this.customerdetail.Controls.Add(this.lblcustomerphone);
            this.customerdetail.Controls.Add(this.txttradingname);
            this.customerdetail.Controls.Add(this.lblfax);
            this.customerdetail.Controls.Add(this.lblcustomername);
            this.customerdetail.Controls.Add(this.lblmobile);
            this.customerdetail.Controls.Add(this.lblcustName);
            this.customerdetail.Controls.Add(this.lblphone);
            this.customerdetail.ForeColor = System.Drawing.Color.White;
            this.customerdetail.Name = "customerdetail";
            // 
            // lblmobilephone
            // 
            this.lblmobilephone.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblmobilephone, "lblmobilephone");
            this.lblmobilephone.Name = "lblmobilephone";
            // 
            // lblchargebycreditapply
            // 
            this.lblchargebycreditapply.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblchargebycreditapply, "lblchargebycreditapply");
            this.lblchargebycreditapply.Name = "lblchargebycreditapply";
            // 
            // txtaccountbalance
            // 
            this.txtaccountbalance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.txtaccountbalance.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtaccountbalance, "txtaccountbalance");
            this.txtaccountbalance.Name = "txtaccountbalance";
            this.txtaccountbalance.ReadOnly = true;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Name = "label7";
            // 
            // pnltitlecsustomerdetail
            // 
            this.pnltitlecsustomerdetail.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pnltitlecsustomerdetail, "pnltitlecsustomerdetail");
            this.pnltitlecsustomerdetail.Name = "pnltitlecsustomerdetail";
            // 
            // btncustomerinforclose
            // 
            resources.ApplyResources(this.btncustomerinforclose, "btncustomerinforclose");
            this.btncustomerinforclose.BackColor = System.Drawing.Color.DimGray;
            this.btncustomerinforclose.FlatAppearance.BorderSize = 0;
            this.btncustomerinforclose.Name = "btncustomerinforclose";
            this.btncustomerinforclose.UseVisualStyleBackColor = false;
            this.btncustomerinforclose.Click += new System.EventHandler(this.btncustomerinforclose_Click);
            // 
            // lblcustomerfax
            // 
            this.lblcustomerfax.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblcustomerfax, "lblcustomerfax");
            this.lblcustomerfax.Name = "lblcustomerfax";
            // 
            // rtbcustadd
            // 
            resources.ApplyResources(this.rtbcustadd, "rtbcustadd");
            this.rtbcustadd.BackColor = System.Drawing.Color.DimGray;
            this.rtbcustadd.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbcustadd.ForeColor = System.Drawing.Color.White;
            this.rtbcustadd.Name = "rtbcustadd";
            this.rtbcustadd.TextChanged += new System.EventHandler(this.rtbcustadd_TextChanged);
            // 
            // lblpaid
            // 
            resources.ApplyResources(this.lblpaid, "lblpaid");
            this.lblpaid.BackColor = System.Drawing.Color.Transparent;
            this.lblpaid.Name = "lblpaid";
            // 
            // lblcustomerphone
            // 
            resources.ApplyResources(this.lblcustomerphone, "lblcustomerphone");
            this.lblcustomerphone.BackColor = System.Drawing.Color.Transparent;
            this.lblcustomerphone.Name = "lblcustomerphone";
            // 
            // txttradingname
            // 
            resources.ApplyResources(this.txttradingname, "txttradingname");
            this.txttradingname.BackColor = System.Drawing.Color.DimGray;
            this.txttradingname.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txttradingname.ForeColor = System.Drawing.Color.White;
            this.txttradingname.Name = "txttradingname";
            this.txttradingname.ReadOnly = true;
            // 
            // lblfax
            // 
            resources.ApplyResources(this.lblfax, "lblfax");
            this.lblfax.BackColor = System.Drawing.Color.Transparent;
            this.lblfax.Name = "lblfax";
            // 
            // lblcustomername
            // 
            resources.ApplyResources(this.lblcustomername, "lblcustomername");
            this.lblcustomername.BackColor = System.Drawing.Color.Transparent;
            this.lblcustomername.Name = "lblcustomername";
            // 
            // lblmobile
            // 
            resources.ApplyResources(this.lblmobile, "lblmobile");
            this.lblmobile.BackColor = System.Drawing.Color.Transparent;
            this.lblmobile.Name = "lblmobile";
            // 
            // lblcustName
            // 
            resources.ApplyResources(this.lblcustName, "lblcustName");
            this.lblcustName.BackColor = System.Drawing.Color.Transparent;
            this.lblcustName.Name = "lblcustName";
            // 
            // lblphone
            // 
            resources.ApplyResources(this.lblphone, "lblphone");
            this.lblphone.BackColor = System.Drawing.Color.Transparent;
            this.lblphone.Name = "lblphone";
            // 
            // searchbox
            // 
            this.searchbox.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.searchbox, "searchbox");
            this.searchbox.Controls.Add(this.pbhelp);
            this.searchbox.Controls.Add(this.lblsearchcutomerpnltitle);
            this.searchbox.Controls.Add(this.searchhide);
            this.searchbox.Controls.Add(this.txtsearchbox);
            this.searchbox.Controls.Add(this.searchall);
            this.searchbox.Controls.Add(this.btnsearchbyid);
            this.searchbox.Controls.Add(this.btnsearchphone);
            this.searchbox.Controls.Add(this.btnsearchname);
            this.searchbox.Name = "searchbox";
            // 
            // pbhelp
            // 
            this.pbhelp.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pbhelp, "pbhelp");
            this.pbhelp.Name = "pbhelp";
            this.pbhelp.TabStop = false;
            this.pbhelp.Click += new System.EventHandler(this.pbhelp_Click);
            // 
            // lblsearchcutomerpnltitle
            // 
            resources.ApplyResources(this.lblsearchcutomerpnltitle, "lblsearchcutomerpnltitle");
            this.lblsearchcutomerpnltitle.BackColor = System.Drawing.Color.Transparent;
            this.lblsearchcutomerpnltitle.ForeColor = System.Drawing.Color.White;
            this.lblsearchcutomerpnltitle.Name = "lblsearchcutomerpnltitle";
            // 
            // searchhide
            // 
            this.searchhide.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.searchhide, "searchhide");
            this.searchhide.FlatAppearance.BorderSize = 0;
            this.searchhide.ForeColor = System.Drawing.Color.Black;
            this.searchhide.Name = "searchhide";
            this.searchhide.UseVisualStyleBackColor = false;
            this.searchhide.Click += new System.EventHandler(this.searchhide_Click);
            // 
            // txtsearchbox
            // 
            this.txtsearchbox.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            resources.ApplyResources(this.txtsearchbox, "txtsearchbox");
            this.txtsearchbox.Name = "txtsearchbox";
            this.txtsearchbox.Click += new System.EventHandler(this.textBox2_Click);
            // 
            // searchall
            // 
            this.searchall.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            resources.ApplyResources(this.searchall, "searchall");
            this.searchall.ForeColor = System.Drawing.Color.Black;
            this.searchall.Name = "searchall";
            this.searchall.UseVisualStyleBackColor = false;
            this.searchall.Click += new System.EventHandler(this.searchbox_Click);
            // 
            // btnsearchbyid
            // 
            this.btnsearchbyid.BackColor = System.Drawing.Color.PaleTurquoise;
            resources.ApplyResources(this.btnsearchbyid, "btnsearchbyid");
            this.btnsearchbyid.ForeColor = System.Drawing.Color.Black;
            this.btnsearchbyid.Name = "btnsearchbyid";
            this.btnsearchbyid.UseVisualStyleBackColor = false;
            this.btnsearchbyid.Click += new System.EventHandler(this.searchbox_Click);
            // 
            // btnsearchphone
            // 
            this.btnsearchphone.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.btnsearchphone, "btnsearchphone");
            this.btnsearchphone.ForeColor = System.Drawing.Color.Black;
            this.btnsearchphone.Name = "btnsearchphone";
            this.btnsearchphone.UseVisualStyleBackColor = false;
            this.btnsearchphone.Click += new System.EventHandler(this.searchbox_Click);
            // 
            // btnsearchname
            // 
            this.btnsearchname.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.btnsearchname, "btnsearchname");
            this.btnsearchname.ForeColor = System.Drawing.Color.Black;
            this.btnsearchname.Name = "btnsearchname";
            this.btnsearchname.UseVisualStyleBackColor = false;
            this.btnsearchname.Click += new System.EventHandler(this.searchbox_Click);
            // 
            // invoicechecklist
            // 
            this.invoicechecklist.CheckBoxes = true;
            this.invoicechecklist.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.inv,
            this.datetime,
            this.amount});
            resources.ApplyResources(this.invoicechecklist, "invoicechecklist");
            this.invoicechecklist.FullRowSelect = true;
            this.invoicechecklist.Name = "invoicechecklist";
            this.invoicechecklist.UseCompatibleStateImageBehavior = false;
            this.invoicechecklist.View = System.Windows.Forms.View.Details;
            this.invoicechecklist.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listView1_ItemChecked);
            this.invoicechecklist.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.listView1_ItemCheck);
            // 
            // inv
            // 
            resources.ApplyResources(this.inv, "inv");
            // 
            // datetime
            // 
            resources.ApplyResources(this.datetime, "datetime");
            // 
            // amount
            // 
            resources.ApplyResources(this.amount, "amount");
            // 
            // whitepanel
            // 
            this.whitepanel.BackColor = System.Drawing.Color.Gray;
            this.whitepanel.Controls.Add(this.label5);
            this.whitepanel.Controls.Add(this.txtcurrentorder);
            resources.ApplyResources(this.whitepanel, "whitepanel");
            this.whitepanel.Name = "whitepanel";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Name = "label5";
            // 
            // txtcurrentorder
            // 
            this.txtcurrentorder.BackColor = System.Drawing.Color.Black;
            this.txtcurrentorder.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtcurrentorder, "txtcurrentorder");
            this.txtcurrentorder.ForeColor = System.Drawing.Color.GreenYellow;
            this.txtcurrentorder.Name = "txtcurrentorder";
            this.txtcurrentorder.ReadOnly = true;
            // 
            // btnsearchdel
            // 
            this.btnsearchdel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnsearchdel, "btnsearchdel");
            this.btnsearchdel.FlatAppearance.BorderSize = 0;
            this.btnsearchdel.Name = "btnsearchdel";
            this.btnsearchdel.UseVisualStyleBackColor = false;
            this.btnsearchdel.Click += new System.EventHandler(this.btnsearchdel_Click);
            // 
            // searchcontrol
            // 
            this.searchcontrol.BackColor = System.Drawing.Color.Gray;
            this.searchcontrol.Controls.Add(this.btnaddnewcustomer);
            this.searchcontrol.Controls.Add(this.btnprinttransation);
            this.searchcontrol.Controls.Add(this.btnchargbycredit);
            this.searchcontrol.Controls.Add(this.btnshowsearchbox);
            this.searchcontrol.Controls.Add(this.btnpaycurrentbill);
            this.searchcontrol.Controls.Add(this.btnpaybill);
            this.searchcontrol.Controls.Add(this.lblcardid);
            resources.ApplyResources(this.searchcontrol, "searchcontrol");
            this.searchcontrol.Name = "searchcontrol";
            // 
            // btnaddnewcustomer
            // 
            this.btnaddnewcustomer.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnaddnewcustomer, "btnaddnewcustomer");
            this.btnaddnewcustomer.FlatAppearance.BorderSize = 0;
            this.btnaddnewcustomer.Name = "btnaddnewcustomer";
            this.btnaddnewcustomer.UseVisualStyleBackColor = false;
            this.btnaddnewcustomer.Click += new System.EventHandler(this.btnaddnewcustomer_Click);
            // 
            // btnprinttransation
            // 
            this.btnprinttransation.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnprinttransation, "btnprinttransation");
            this.btnprinttransation.FlatAppearance.BorderSize = 0;
            this.btnprinttransation.ForeColor = System.Drawing.Color.Black;
            this.btnprinttransation.Name = "btnprinttransation";
            this.btnprinttransation.UseVisualStyleBackColor = false;
            this.btnprinttransation.Click += new System.EventHandler(this.btnprinttransation_Click);
            // 
            // btnchargbycredit
            // 
            this.btnchargbycredit.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnchargbycredit, "btnchargbycredit");
            this.btnchargbycredit.Name = "btnchargbycredit";
            this.btnchargbycredit.UseVisualStyleBackColor = false;
            this.btnchargbycredit.Click += new System.EventHandler(this.btnchargbycredit_Click);
            // 
            // btnshowsearchbox
            // 
            this.btnshowsearchbox.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnshowsearchbox, "btnshowsearchbox");
            this.btnshowsearchbox.FlatAppearance.BorderSize = 0;
            this.btnshowsearchbox.ForeColor = System.Drawing.Color.Black;
            this.btnshowsearchbox.Name = "btnshowsearchbox";
            this.btnshowsearchbox.UseVisualStyleBackColor = false;
            this.btnshowsearchbox.Click += new System.EventHandler(this.btnshowsearchbox_Click);
            // 
            // btnpaycurrentbill
            // 
            this.btnpaycurrentbill.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnpaycurrentbill, "btnpaycurrentbill");
            this.btnpaycurrentbill.FlatAppearance.BorderSize = 0;
            this.btnpaycurrentbill.ForeColor = System.Drawing.Color.Black;
            this.btnpaycurrentbill.Name = "btnpaycurrentbill";
            this.btnpaycurrentbill.UseVisualStyleBackColor = false;
            this.btnpaycurrentbill.Click += new System.EventHandler(this.btnpaycurrentbill_Click);
            // 
            // btnpaybill
            // 
            this.btnpaybill.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnpaybill, "btnpaybill");
            this.btnpaybill.FlatAppearance.BorderSize = 0;
            this.btnpaybill.ForeColor = System.Drawing.Color.Black;
            this.btnpaybill.Name = "btnpaybill";
            this.btnpaybill.UseVisualStyleBackColor = false;
            this.btnpaybill.Click += new System.EventHandler(this.btnpaybill_Click);
            // 
            // lblcardid
            // 
            resources.ApplyResources(this.lblcardid, "lblcardid");
            this.lblcardid.BackColor = System.Drawing.Color.Transparent;
            this.lblcardid.Name = "lblcardid";
            // 
            // lvsearch
            // 
            this.lvsearch.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.id,
            this.trading_name,
            this.name,
            this.phone,
            this.mobile,
            this.balance});
            resources.ApplyResources(this.lvsearch, "lvsearch");
            this.lvsearch.FullRowSelect = true;
            this.lvsearch.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvsearch.Name = "lvsearch";
            this.lvsearch.UseCompatibleStateImageBehavior = false;
            this.lvsearch.View = System.Windows.Forms.View.Details;
            this.lvsearch.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvsearch_MouseDoubleClick);
            this.lvsearch.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvsearch_MouseClick);
            // 
            // id
            // 
            resources.ApplyResources(this.id, "id");
            // 
            // trading_name
            // 
            resources.ApplyResources(this.trading_name, "trading_name");
            // 
            // name
            // 
            resources.ApplyResources(this.name, "name");
            // 
            // phone
            // 
            resources.ApplyResources(this.phone, "phone");
            // 
            // mobile
            // 
            resources.ApplyResources(this.mobile, "mobile");
            // 
            // balance
            // 
            resources.ApplyResources(this.balance, "balance");
            // 
            // numericpad
            // 
            this.numericpad.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.numericpad, "numericpad");
            this.numericpad.Controls.Add(this.btnnumclose);
            this.numericpad.Controls.Add(this.btnkeyclear);
            this.numericpad.Controls.Add(this.btnkeyhash);
            this.numericpad.Controls.Add(this.btnkeystar);
            this.numericpad.Controls.Add(this.btnkeyspace);
            this.numericpad.Controls.Add(this.btnkeym);
            this.numericpad.Controls.Add(this.btnkeyn);
            this.numericpad.Controls.Add(this.btnkeyb);
            this.numericpad.Controls.Add(this.btnkeyv);
            this.numericpad.Controls.Add(this.btnkeyc);
            this.numericpad.Controls.Add(this.btnkeyx);
            this.numericpad.Controls.Add(this.btnkeyz);
            this.numericpad.Controls.Add(this.btnkeyl);
            this.numericpad.Controls.Add(this.btnkeyk);
            this.numericpad.Controls.Add(this.btnkeyj);
            this.numericpad.Controls.Add(this.btnkeyh);
            this.numericpad.Controls.Add(this.btnkeyg);
            this.numericpad.Controls.Add(this.btnkeyf);
            this.numericpad.Controls.Add(this.btnkeyd);
            this.numericpad.Controls.Add(this.btnkeys);
            this.numericpad.Controls.Add(this.btnkeya);
            this.numericpad.Controls.Add(this.btnkeyp);
            this.numericpad.Controls.Add(this.btnkeyo);
            this.numericpad.Controls.Add(this.btnkeyi);
            this.numericpad.Controls.Add(this.btnkeyu);
            this.numericpad.Controls.Add(this.btnkeyy);
            this.numericpad.Controls.Add(this.btnkeyt);
            this.numericpad.Controls.Add(this.btnkeyr);
            this.numericpad.Controls.Add(this.btnkeye);
            this.numericpad.Controls.Add(this.btnkeyw);
            this.numericpad.Controls.Add(this.btnkeyq);
            this.numericpad.Controls.Add(this.btnnum7);
            this.numericpad.Controls.Add(this.btnnument);
            this.numericpad.Controls.Add(this.btnnumdel);
            this.numericpad.Controls.Add(this.btnnum00);
            this.numericpad.Controls.Add(this.btnnum0);
            this.numericpad.Controls.Add(this.btnnumdoc);
            this.numericpad.Controls.Add(this.btnnum3);
            this.numericpad.Controls.Add(this.btnnum2);
            this.numericpad.Controls.Add(this.btnnum1);
            this.numericpad.Controls.Add(this.btnnum6);
            this.numericpad.Controls.Add(this.btnnum5);
            this.numericpad.Controls.Add(this.btnnum4);
            this.numericpad.Controls.Add(this.btnnum9);
            this.numericpad.Controls.Add(this.btnnum8);
            this.numericpad.Name = "numericpad";
            // 
            // btnnumclose
            // 
            this.btnnumclose.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnnumclose, "btnnumclose");
            this.btnnumclose.FlatAppearance.BorderSize = 0;
            this.btnnumclose.ForeColor = System.Drawing.Color.White;
            this.btnnumclose.Name = "btnnumclose";
            this.btnnumclose.UseVisualStyleBackColor = false;
            this.btnnumclose.Click += new System.EventHandler(this.btnnumclose_Click);
            // 
            // btnkeyclear
            // 
            this.btnkeyclear.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnkeyclear, "btnkeyclear");
            this.btnkeyclear.FlatAppearance.BorderSize = 0;
            this.btnkeyclear.ForeColor = System.Drawing.Color.White;
            this.btnkeyclear.Name = "btnkeyclear";
            this.btnkeyclear.UseVisualStyleBackColor = false;
            this.btnkeyclear.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnkeyhash
            // 
            this.btnkeyhash.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnkeyhash, "btnkeyhash");
            this.btnkeyhash.FlatAppearance.BorderSize = 0;
            this.btnkeyhash.Name = "btnkeyhash";
            this.btnkeyhash.UseVisualStyleBackColor = false;
            this.btnkeyhash.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnkeystar
            // 
            this.btnkeystar.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnkeystar, "btnkeystar");
            this.btnkeystar.FlatAppearance.BorderSize = 0;
            this.btnkeystar.Name = "btnkeystar";
            this.btnkeystar.UseVisualStyleBackColor = false;
            this.btnkeystar.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnkeyspace
            // 
            this.btnkeyspace.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnkeyspace, "btnkeyspace");
            this.btnkeyspace.FlatAppearance.BorderSize = 0;
            this.btnkeyspace.Name = "btnkeyspace";
            this.btnkeyspace.UseVisualStyleBackColor = false;
            this.btnkeyspace.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnkeym
            // 
            this.btnkeym.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnkeym, "btnkeym");
            this.btnkeym.FlatAppearance.BorderSize = 0;
            this.btnkeym.Name = "btnkeym";
            this.btnkeym.UseVisualStyleBackColor = false;
            this.btnkeym.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnkeyn
            // 
            this.btnkeyn.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnkeyn, "btnkeyn");
            this.btnkeyn.FlatAppearance.BorderSize = 0;
            this.btnkeyn.Name = "btnkeyn";
            this.btnkeyn.UseVisualStyleBackColor = false;
            this.btnkeyn.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnkeyb
            // 
            this.btnkeyb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnkeyb, "btnkeyb");
            this.btnkeyb.FlatAppearance.BorderSize = 0;
            this.btnkeyb.Name = "btnkeyb";
            this.btnkeyb.UseVisualStyleBackColor = false;
            this.btnkeyb.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnkeyv
            // 
            this.btnkeyv.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnkeyv, "btnkeyv");
            this.btnkeyv.FlatAppearance.BorderSize = 0;
            this.btnkeyv.Name = "btnkeyv";
            this.btnkeyv.UseVisualStyleBackColor = false;
            this.btnkeyv.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnkeyc
            // 
            this.btnkeyc.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnkeyc, "btnkeyc");
            this.btnkeyc.FlatAppearance.BorderSize = 0;
            this.btnkeyc.Name = "btnkeyc";
            this.btnkeyc.UseVisualStyleBackColor = false;
            this.btnkeyc.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnkeyx
            // 
            this.btnkeyx.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnkeyx, "btnkeyx");
            this.btnkeyx.FlatAppearance.BorderSize = 0;
            this.btnkeyx.Name = "btnkeyx";
            this.btnkeyx.UseVisualStyleBackColor = false;
            this.btnkeyx.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnkeyz
            // 
            this.btnkeyz.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnkeyz, "btnkeyz");
            this.btnkeyz.FlatAppearance.BorderSize = 0;
            this.btnkeyz.Name = "btnkeyz";
            this.btnkeyz.UseVisualStyleBackColor = false;
            this.btnkeyz.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnkeyl
            // 
            this.btnkeyl.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnkeyl, "btnkeyl");
            this.btnkeyl.FlatAppearance.BorderSize = 0;
            this.btnkeyl.Name = "btnkeyl";
            this.btnkeyl.UseVisualStyleBackColor = false;
            this.btnkeyl.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnkeyk
            // 
            this.btnkeyk.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnkeyk, "btnkeyk");
            this.btnkeyk.FlatAppearance.BorderSize = 0;
            this.btnkeyk.Name = "btnkeyk";
            this.btnkeyk.UseVisualStyleBackColor = false;
            this.btnkeyk.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnkeyj
            // 
            this.btnkeyj.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnkeyj, "btnkeyj");
            this.btnkeyj.FlatAppearance.BorderSize = 0;
            this.btnkeyj.Name = "btnkeyj";
            this.btnkeyj.UseVisualStyleBackColor = false;
            this.btnkeyj.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnkeyh
            // 
            this.btnkeyh.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnkeyh, "btnkeyh");
            this.btnkeyh.FlatAppearance.BorderSize = 0;
            this.btnkeyh.Name = "btnkeyh";
            this.btnkeyh.UseVisualStyleBackColor = false;
            this.btnkeyh.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnkeyg
            // 
            this.btnkeyg.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnkeyg, "btnkeyg");
            this.btnkeyg.FlatAppearance.BorderSize = 0;
            this.btnkeyg.Name = "btnkeyg";
            this.btnkeyg.UseVisualStyleBackColor = false;
            this.btnkeyg.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnkeyf
            // 
            this.btnkeyf.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnkeyf, "btnkeyf");
            this.btnkeyf.FlatAppearance.BorderSize = 0;
            this.btnkeyf.Name = "btnkeyf";
            this.btnkeyf.UseVisualStyleBackColor = false;
            this.btnkeyf.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnkeyd
            // 
            this.btnkeyd.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnkeyd, "btnkeyd");
            this.btnkeyd.FlatAppearance.BorderSize = 0;
            this.btnkeyd.Name = "btnkeyd";
            this.btnkeyd.UseVisualStyleBackColor = false;
            this.btnkeyd.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnkeys
            // 
            this.btnkeys.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnkeys, "btnkeys");
            this.btnkeys.FlatAppearance.BorderSize = 0;
            this.btnkeys.Name = "btnkeys";
            this.btnkeys.UseVisualStyleBackColor = false;
            this.btnkeys.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnkeya
            // 
            this.btnkeya.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnkeya, "btnkeya");
            this.btnkeya.FlatAppearance.BorderSize = 0;
            this.btnkeya.Name = "btnkeya";
            this.btnkeya.UseVisualStyleBackColor = false;
            this.btnkeya.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnkeyp
            // 
            this.btnkeyp.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnkeyp, "btnkeyp");
            this.btnkeyp.FlatAppearance.BorderSize = 0;
            this.btnkeyp.Name = "btnkeyp";
            this.btnkeyp.UseVisualStyleBackColor = false;
            this.btnkeyp.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnkeyo
            // 
            this.btnkeyo.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnkeyo, "btnkeyo");
            this.btnkeyo.FlatAppearance.BorderSize = 0;
            this.btnkeyo.Name = "btnkeyo";
            this.btnkeyo.UseVisualStyleBackColor = false;
            this.btnkeyo.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnkeyi
            // 
            this.btnkeyi.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnkeyi, "btnkeyi");
            this.btnkeyi.FlatAppearance.BorderSize = 0;
            this.btnkeyi.Name = "btnkeyi";
            this.btnkeyi.UseVisualStyleBackColor = false;
            this.btnkeyi.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnkeyu
            // 
            this.btnkeyu.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnkeyu, "btnkeyu");
            this.btnkeyu.FlatAppearance.BorderSize = 0;
            this.btnkeyu.Name = "btnkeyu";
            this.btnkeyu.UseVisualStyleBackColor = false;
            this.btnkeyu.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnkeyy
            // 
            this.btnkeyy.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnkeyy, "btnkeyy");
            this.btnkeyy.FlatAppearance.BorderSize = 0;
            this.btnkeyy.Name = "btnkeyy";
            this.btnkeyy.UseVisualStyleBackColor = false;
            this.btnkeyy.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnkeyt
            // 
            this.btnkeyt.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnkeyt, "btnkeyt");
            this.btnkeyt.FlatAppearance.BorderSize = 0;
            this.btnkeyt.Name = "btnkeyt";
            this.btnkeyt.UseVisualStyleBackColor = false;
            this.btnkeyt.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnkeyr
            // 
            this.btnkeyr.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnkeyr, "btnkeyr");
            this.btnkeyr.FlatAppearance.BorderSize = 0;
            this.btnkeyr.Name = "btnkeyr";
            this.btnkeyr.UseVisualStyleBackColor = false;
            this.btnkeyr.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnkeye
            // 
            this.btnkeye.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnkeye, "btnkeye");
            this.btnkeye.FlatAppearance.BorderSize = 0;
            this.btnkeye.Name = "btnkeye";
            this.btnkeye.UseVisualStyleBackColor = false;
            this.btnkeye.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnkeyw
            // 
            this.btnkeyw.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnkeyw, "btnkeyw");
            this.btnkeyw.FlatAppearance.BorderSize = 0;
            this.btnkeyw.Name = "btnkeyw";
            this.btnkeyw.UseVisualStyleBackColor = false;
            this.btnkeyw.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnkeyq
            // 
            this.btnkeyq.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnkeyq, "btnkeyq");
            this.btnkeyq.FlatAppearance.BorderSize = 0;
            this.btnkeyq.Name = "btnkeyq";
            this.btnkeyq.UseVisualStyleBackColor = false;
            this.btnkeyq.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnnum7
            // 
            this.btnnum7.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnnum7, "btnnum7");
            this.btnnum7.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnnum7.FlatAppearance.BorderSize = 0;
            this.btnnum7.Name = "btnnum7";
            this.btnnum7.UseVisualStyleBackColor = false;
            this.btnnum7.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnnument
            // 
            this.btnnument.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnnument, "btnnument");
            this.btnnument.FlatAppearance.BorderSize = 0;
            this.btnnument.ForeColor = System.Drawing.Color.White;
            this.btnnument.Name = "btnnument";
            this.btnnument.UseVisualStyleBackColor = false;
            this.btnnument.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnnumdel
            // 
            this.btnnumdel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnnumdel, "btnnumdel");
            this.btnnumdel.FlatAppearance.BorderSize = 0;
            this.btnnumdel.ForeColor = System.Drawing.Color.White;
            this.btnnumdel.Name = "btnnumdel";
            this.btnnumdel.UseVisualStyleBackColor = false;
            this.btnnumdel.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnnum00
            // 
            this.btnnum00.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnnum00, "btnnum00");
            this.btnnum00.FlatAppearance.BorderSize = 0;
            this.btnnum00.Name = "btnnum00";
            this.btnnum00.UseVisualStyleBackColor = false;
            this.btnnum00.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnnum0
            // 
            this.btnnum0.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnnum0, "btnnum0");
            this.btnnum0.FlatAppearance.BorderSize = 0;
            this.btnnum0.Name = "btnnum0";
            this.btnnum0.UseVisualStyleBackColor = false;
            this.btnnum0.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnnumdoc
            // 
            this.btnnumdoc.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnnumdoc, "btnnumdoc");
            this.btnnumdoc.FlatAppearance.BorderSize = 0;
            this.btnnumdoc.Name = "btnnumdoc";
            this.btnnumdoc.UseVisualStyleBackColor = false;
            this.btnnumdoc.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnnum3
            // 
            this.btnnum3.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnnum3, "btnnum3");
            this.btnnum3.FlatAppearance.BorderSize = 0;
            this.btnnum3.Name = "btnnum3";
            this.btnnum3.UseVisualStyleBackColor = false;
            this.btnnum3.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnnum2
            // 
            this.btnnum2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnnum2, "btnnum2");
            this.btnnum2.FlatAppearance.BorderSize = 0;
            this.btnnum2.Name = "btnnum2";
            this.btnnum2.UseVisualStyleBackColor = false;
            this.btnnum2.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnnum1
            // 
            this.btnnum1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnnum1, "btnnum1");
            this.btnnum1.FlatAppearance.BorderSize = 0;
            this.btnnum1.Name = "btnnum1";
            this.btnnum1.UseVisualStyleBackColor = false;
            this.btnnum1.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnnum6
            // 
            this.btnnum6.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnnum6, "btnnum6");
            this.btnnum6.FlatAppearance.BorderSize = 0;
            this.btnnum6.Name = "btnnum6";
            this.btnnum6.UseVisualStyleBackColor = false;
            this.btnnum6.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnnum5
            // 
            this.btnnum5.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnnum5, "btnnum5");
            this.btnnum5.FlatAppearance.BorderSize = 0;
            this.btnnum5.Name = "btnnum5";
            this.btnnum5.UseVisualStyleBackColor = false;
            this.btnnum5.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnnum4
            // 
            this.btnnum4.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnnum4, "btnnum4");
            this.btnnum4.FlatAppearance.BorderSize = 0;
            this.btnnum4.Name = "btnnum4";
            this.btnnum4.UseVisualStyleBackColor = false;
            this.btnnum4.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnnum9
            // 
            this.btnnum9.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnnum9, "btnnum9");
            this.btnnum9.FlatAppearance.BorderSize = 0;
            this.btnnum9.Name = "btnnum9";
            this.btnnum9.UseVisualStyleBackColor = false;
            this.btnnum9.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnnum8
            // 
            this.btnnum8.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnnum8, "btnnum8");
            this.btnnum8.FlatAppearance.BorderSize = 0;
            this.btnnum8.Name = "btnnum8";
            this.btnnum8.UseVisualStyleBackColor = false;
            this.btnnum8.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // mainpanel
            // 
            this.mainpanel.BackColor = System.Drawing.Color.LavenderBlush;
            resources.ApplyResources(this.mainpanel, "mainpanel");
            this.mainpanel.Name = "mainpanel";
            // 
            // txtText
            // 
            this.txtText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtText, "txtText");
            this.txtText.Name = "txtText";
            this.txtText.Click += new System.EventHandler(this.txtText_Click);
            this.txtText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtText_KeyDown);
            this.txtText.Leave += new System.EventHandler(this.onControlLeave);
            // 
            // flnextraitem
            // 
            this.flnextraitem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.flnextraitem, "flnextraitem");
            this.flnextraitem.Name = "flnextraitem";
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Controls.Add(this.pictureBox1);
            this.panel7.Controls.Add(this.btnPayByPoint);
            this.panel7.Controls.Add(this.lblDate);
            this.panel7.Controls.Add(this.lbname);
            this.panel7.Controls.Add(this.lblTime);
            this.panel7.Name = "panel7";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // btnPayByPoint
            // 
            resources.ApplyResources(this.btnPayByPoint, "btnPayByPoint");
            this.btnPayByPoint.Name = "btnPayByPoint";
            this.btnPayByPoint.UseVisualStyleBackColor = true;
            this.btnPayByPoint.Click += new System.EventHandler(this.btnPayByPoint_Click);
            // 
            // lblDate
            // 
            resources.ApplyResources(this.lblDate, "lblDate");
            this.lblDate.BackColor = System.Drawing.Color.Transparent;
            this.lblDate.ForeColor = System.Drawing.Color.White;
            this.lblDate.Name = "lblDate";
            // 
            // lbname
            // 
            resources.ApplyResources(this.lbname, "lbname");
            this.lbname.BackColor = System.Drawing.Color.Transparent;
            this.lbname.ForeColor = System.Drawing.Color.White;
            this.lbname.Name = "lbname";
            // 
            // lblTime
            // 
            resources.ApplyResources(this.lblTime, "lblTime");
            this.lblTime.BackColor = System.Drawing.Color.Transparent;
            this.lblTime.ForeColor = System.Drawing.Color.White;
            this.lblTime.Name = "lblTime";
            // 
            // flpLeftCat
            // 
            this.flpLeftCat.AllowDrop = true;
            resources.ApplyResources(this.flpLeftCat, "flpLeftCat");
            this.flpLeftCat.BackColor = System.Drawing.Color.White;
            this.flpLeftCat.Name = "flpLeftCat";
            // 
            // flncurrentcat
            // 
            resources.ApplyResources(this.flncurrentcat, "flncurrentcat");
            this.flncurrentcat.BackColor = System.Drawing.Color.Gainsboro;
            this.flncurrentcat.Name = "flncurrentcat";
            // 
            // flnitemextra
            // 
            resources.ApplyResources(this.flnitemextra, "flnitemextra");
            this.flnitemextra.BackColor = System.Drawing.Color.Gainsboro;
            this.flnitemextra.Name = "flnitemextra";
            // 
            // leftcontrol
            // 
            this.leftcontrol.Controls.Add(this.btnSeat);
            this.leftcontrol.Controls.Add(this.BtnDisc);
            this.leftcontrol.Controls.Add(this.button3);
            this.leftcontrol.Controls.Add(this.btnPay);
            this.leftcontrol.Controls.Add(this.btnleft7);
            this.leftcontrol.Controls.Add(this.btnleft5);
            this.leftcontrol.Controls.Add(this.btnleft4);
            this.leftcontrol.Controls.Add(this.btnMisc);
            this.leftcontrol.Controls.Add(this.btnleft2);
            this.leftcontrol.Controls.Add(this.btnleft1);
            this.leftcontrol.Controls.Add(this.btntakeaway);
            this.leftcontrol.Controls.Add(this.btntext);
            this.leftcontrol.Controls.Add(this.btnqty);
            this.leftcontrol.Controls.Add(this.btnpricechange);
            this.leftcontrol.Controls.Add(this.btndown);
            this.leftcontrol.Controls.Add(this.btnup);
            this.leftcontrol.Controls.Add(this.btnitemdel);
            this.leftcontrol.Controls.Add(this.btnextraleft);
            this.leftcontrol.Controls.Add(this.btn_bill);
            resources.ApplyResources(this.leftcontrol, "leftcontrol");
            this.leftcontrol.Name = "leftcontrol";
            // 
            // btnSeat
            // 
            this.btnSeat.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnSeat, "btnSeat");
            this.btnSeat.FlatAppearance.BorderSize = 0;
            this.btnSeat.ForeColor = System.Drawing.Color.White;
            this.btnSeat.Name = "btnSeat";
            this.btnSeat.UseVisualStyleBackColor = false;
            this.btnSeat.Click += new System.EventHandler(this.btnSeat_Click);
            // 
            // BtnDisc
            // 
            this.BtnDisc.BackColor = System.Drawing.Color.Transparent;
            this.BtnDisc.BackgroundImage = global::RALVOLIX.Properties.Resources.btn_red;
            resources.ApplyResources(this.BtnDisc, "BtnDisc");
            this.BtnDisc.FlatAppearance.BorderSize = 0;
            this.BtnDisc.ForeColor = System.Drawing.Color.White;
            this.BtnDisc.Name = "BtnDisc";
            this.BtnDisc.UseVisualStyleBackColor = false;
            this.BtnDisc.Click += new System.EventHandler(this.BtnDisc_Click);
            // 
            // button3
            // 
            resources.ApplyResources(this.button3, "button3");
            this.button3.FlatAppearance.BorderSize = 0;
            this.button3.ForeColor = System.Drawing.Color.White;
            this.button3.Name = "button3";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // btnPay
            // 
            this.btnPay.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnPay, "btnPay");
            this.btnPay.FlatAppearance.BorderSize = 0;
            this.btnPay.ForeColor = System.Drawing.Color.White;
            this.btnPay.Name = "btnPay";
            this.btnPay.TabStop = false;
            this.btnPay.UseVisualStyleBackColor = false;
            this.btnPay.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnleft7
            // 
            this.btnleft7.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnleft7, "btnleft7");
            this.btnleft7.FlatAppearance.BorderSize = 0;
            this.btnleft7.ForeColor = System.Drawing.Color.White;
            this.btnleft7.Name = "btnleft7";
            this.btnleft7.UseVisualStyleBackColor = false;
            this.btnleft7.Click += new System.EventHandler(this.printkitchendoc_Click);
            this.btnleft7.MouseClick += new System.Windows.Forms.MouseEventHandler(this.printkitchendoc_MouseClick);
            this.btnleft7.KeyDown += new System.Windows.Forms.KeyEventHandler(this.printkitchendoc_KeyDown);
            // 
            // btnleft5
            // 
            this.btnleft5.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnleft5, "btnleft5");
            this.btnleft5.FlatAppearance.BorderSize = 0;
            this.btnleft5.ForeColor = System.Drawing.Color.White;
            this.btnleft5.Name = "btnleft5";
            this.btnleft5.UseVisualStyleBackColor = false;
            this.btnleft5.Click += new System.EventHandler(this.btnSignOff_Click);
            // 
            // btnleft4
            // 
            this.btnleft4.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnleft4, "btnleft4");
            this.btnleft4.FlatAppearance.BorderSize = 0;
            this.btnleft4.ForeColor = System.Drawing.Color.White;
            this.btnleft4.Name = "btnleft4";
            this.btnleft4.UseVisualStyleBackColor = false;
            this.btnleft4.Click += new System.EventHandler(this.btnhidetable_Click);
            // 
            // btnMisc
            // 
            resources.ApplyResources(this.btnMisc, "btnMisc");
            this.btnMisc.FlatAppearance.BorderSize = 0;
            this.btnMisc.ForeColor = System.Drawing.Color.White;
            this.btnMisc.Name = "btnMisc";
            this.btnMisc.UseVisualStyleBackColor = true;
            this.btnMisc.Click += new System.EventHandler(this.buttonWaste_Click);
            // 
            // btnleft2
            // 
            this.btnleft2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnleft2, "btnleft2");
            this.btnleft2.FlatAppearance.BorderSize = 0;
            this.btnleft2.ForeColor = System.Drawing.Color.White;
            this.btnleft2.Name = "btnleft2";
            this.btnleft2.UseVisualStyleBackColor = false;
            this.btnleft2.Click += new System.EventHandler(this.btnLastReceipt_Click);
            // 
            // btnleft1
            // 
            this.btnleft1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnleft1, "btnleft1");
            this.btnleft1.FlatAppearance.BorderSize = 0;
            this.btnleft1.ForeColor = System.Drawing.Color.White;
            this.btnleft1.Name = "btnleft1";
            this.btnleft1.UseVisualStyleBackColor = false;
            this.btnleft1.Click += new System.EventHandler(this.btnAdmin_Click_1);
            // 
            // btntakeaway
            // 
            this.btntakeaway.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btntakeaway, "btntakeaway");
            this.btntakeaway.FlatAppearance.BorderSize = 0;
            this.btntakeaway.ForeColor = System.Drawing.Color.White;
            this.btntakeaway.Name = "btntakeaway";
            this.btntakeaway.UseVisualStyleBackColor = false;
            this.btntakeaway.Click += new System.EventHandler(this.btntakeaway_Click);
            // 
            // btntext
            // 
            this.btntext.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btntext, "btntext");
            this.btntext.FlatAppearance.BorderSize = 0;
            this.btntext.ForeColor = System.Drawing.Color.White;
            this.btntext.Name = "btntext";
            this.btntext.UseVisualStyleBackColor = false;
            this.btntext.Click += new System.EventHandler(this.btntext_Click);
            // 
            // btnqty
            // 
            this.btnqty.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnqty, "btnqty");
            this.btnqty.FlatAppearance.BorderSize = 0;
            this.btnqty.ForeColor = System.Drawing.Color.White;
            this.btnqty.Name = "btnqty";
            this.btnqty.UseVisualStyleBackColor = false;
            this.btnqty.Click += new System.EventHandler(this.btnqty_Click);
            // 
            // btnpricechange
            // 
            this.btnpricechange.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnpricechange, "btnpricechange");
            this.btnpricechange.FlatAppearance.BorderSize = 0;
            this.btnpricechange.ForeColor = System.Drawing.Color.White;
            this.btnpricechange.Name = "btnpricechange";
            this.btnpricechange.UseVisualStyleBackColor = false;
            this.btnpricechange.Click += new System.EventHandler(this.btnpricechange_Click);
            // 
            // btndown
            // 
            this.btndown.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btndown, "btndown");
            this.btndown.FlatAppearance.BorderSize = 0;
            this.btndown.Name = "btndown";
            this.btndown.UseVisualStyleBackColor = false;
            this.btndown.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnup
            // 
            this.btnup.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnup, "btnup");
            this.btnup.FlatAppearance.BorderSize = 0;
            this.btnup.Name = "btnup";
            this.btnup.UseVisualStyleBackColor = false;
            this.btnup.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnitemdel
            // 
            this.btnitemdel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnitemdel, "btnitemdel");
            this.btnitemdel.FlatAppearance.BorderSize = 0;
            this.btnitemdel.ForeColor = System.Drawing.Color.White;
            this.btnitemdel.Name = "btnitemdel";
            this.btnitemdel.UseVisualStyleBackColor = false;
            this.btnitemdel.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnextraleft
            // 
            this.btnextraleft.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnextraleft, "btnextraleft");
            this.btnextraleft.FlatAppearance.BorderSize = 0;
            this.btnextraleft.ForeColor = System.Drawing.Color.White;
            this.btnextraleft.Name = "btnextraleft";
            this.btnextraleft.UseVisualStyleBackColor = false;
            this.btnextraleft.Click += new System.EventHandler(this.btnextraleft_Click);
            // 
            // btn_bill
            // 
            this.btn_bill.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btn_bill, "btn_bill");
            this.btn_bill.FlatAppearance.BorderSize = 0;
            this.btn_bill.ForeColor = System.Drawing.Color.White;
            this.btn_bill.Name = "btn_bill";
            this.btn_bill.UseVisualStyleBackColor = false;
            this.btn_bill.Click += new System.EventHandler(this.btn_bill_Click);
            // 
            // flwpanelmain
            // 
            this.flwpanelmain.BackColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.flwpanelmain, "flwpanelmain");
            this.flwpanelmain.Name = "flwpanelmain";
            // 
            // btnCat3
            // 
            resources.ApplyResources(this.btnCat3, "btnCat3");
            this.btnCat3.ForeColor = System.Drawing.Color.White;
            this.btnCat3.Name = "btnCat3";
            this.btnCat3.UseVisualStyleBackColor = true;
            this.btnCat3.Click += new System.EventHandler(this.btnCat_Click);
            // 
            // btnCat2
            // 
            resources.ApplyResources(this.btnCat2, "btnCat2");
            this.btnCat2.ForeColor = System.Drawing.Color.White;
            this.btnCat2.Name = "btnCat2";
            this.btnCat2.UseVisualStyleBackColor = true;
            this.btnCat2.Click += new System.EventHandler(this.btnCat_Click);
            // 
            // btnCat1
            // 
            resources.ApplyResources(this.btnCat1, "btnCat1");
            this.btnCat1.ForeColor = System.Drawing.Color.White;
            this.btnCat1.Name = "btnCat1";
            this.btnCat1.UseVisualStyleBackColor = true;
            this.btnCat1.Click += new System.EventHandler(this.btnCat_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.DarkBlue;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.lblTid);
            this.panel2.Controls.Add(this.barcode);
            this.panel2.Controls.Add(this.lblOrderQty);
            this.panel2.Controls.Add(this.total_display);
            this.panel2.Controls.Add(this.lblTotalOrder);
            this.panel2.Controls.Add(this.lblTotalAmountTitle);
            this.panel2.Controls.Add(this.lblOrderItem);
            this.panel2.Controls.Add(this.lblOrderQtyF);
            this.panel2.Controls.Add(this.lbltblid);
            this.panel2.Name = "panel2";
            // 
            // lblTid
            // 
            this.lblTid.BackColor = System.Drawing.Color.SteelBlue;
            resources.ApplyResources(this.lblTid, "lblTid");
            this.lblTid.Name = "lblTid";
            // 
            // barcode
            // 
            this.barcode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            resources.ApplyResources(this.barcode, "barcode");
            this.barcode.Name = "barcode";
            this.barcode.Click += new System.EventHandler(this.barcode_Click);
            this.barcode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnFormKeyDown);
            this.barcode.Leave += new System.EventHandler(this.onControlLeave);
            // 
            // lblOrderQty
            // 
            this.lblOrderQty.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblOrderQty, "lblOrderQty");
            this.lblOrderQty.ForeColor = System.Drawing.Color.White;
            this.lblOrderQty.Name = "lblOrderQty";
            // 
            // total_display
            // 
            this.total_display.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.total_display, "total_display");
            this.total_display.ForeColor = System.Drawing.Color.White;
            this.total_display.Name = "total_display";
            // 
            // lblTotalOrder
            // 
            this.lblTotalOrder.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblTotalOrder, "lblTotalOrder");
            this.lblTotalOrder.ForeColor = System.Drawing.Color.White;
            this.lblTotalOrder.Name = "lblTotalOrder";
            // 
            // lblTotalAmountTitle
            // 
            this.lblTotalAmountTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalAmountTitle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.lblTotalAmountTitle, "lblTotalAmountTitle");
            this.lblTotalAmountTitle.ForeColor = System.Drawing.Color.White;
            this.lblTotalAmountTitle.Name = "lblTotalAmountTitle";
            // 
            // lblOrderItem
            // 
            this.lblOrderItem.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblOrderItem, "lblOrderItem");
            this.lblOrderItem.ForeColor = System.Drawing.Color.White;
            this.lblOrderItem.Name = "lblOrderItem";
            // 
            // lblOrderQtyF
            // 
            this.lblOrderQtyF.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblOrderQtyF, "lblOrderQtyF");
            this.lblOrderQtyF.ForeColor = System.Drawing.Color.White;
            this.lblOrderQtyF.Name = "lblOrderQtyF";
            // 
            // lbltblid
            // 
            this.lbltblid.AllowDrop = true;
            this.lbltblid.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lbltblid, "lbltblid");
            this.lbltblid.ForeColor = System.Drawing.Color.Red;
            this.lbltblid.Name = "lbltblid";
            this.lbltblid.Click += new System.EventHandler(this.lbltblid_Click);
            // 
            // contRightPlane
            // 
            this.contRightPlane.BackColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.contRightPlane, "contRightPlane");
            this.contRightPlane.Name = "contRightPlane";
            // 
            // btnRefund
            // 
            resources.ApplyResources(this.btnRefund, "btnRefund");
            this.btnRefund.FlatAppearance.BorderSize = 0;
            this.btnRefund.ForeColor = System.Drawing.Color.White;
            this.btnRefund.Name = "btnRefund";
            this.btnRefund.UseVisualStyleBackColor = true;
            this.btnRefund.Click += new System.EventHandler(this.button2_Click_1);
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.BackColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // btnMain
            // 
            this.btnMain.BackColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.btnMain, "btnMain");
            this.btnMain.ForeColor = System.Drawing.Color.White;
            this.btnMain.Name = "btnMain";
            this.btnMain.UseVisualStyleBackColor = false;
            this.btnMain.Click += new System.EventHandler(this.btnMain_Click);
            // 
            // flpExtra
            // 
            this.flpExtra.BackColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.flpExtra, "flpExtra");
            this.flpExtra.Name = "flpExtra";
            this.flpExtra.TabStop = true;
            // 
            // btnInv
            // 
            resources.ApplyResources(this.btnInv, "btnInv");
            this.btnInv.Name = "btnInv";
            this.btnInv.UseVisualStyleBackColor = true;
            this.btnInv.Click += new System.EventHandler(this.button2_Click);
            // 
            // btnDailySummary
            // 
            resources.ApplyResources(this.btnDailySummary, "btnDailySummary");
            this.btnDailySummary.Name = "btnDailySummary";
            this.btnDailySummary.UseVisualStyleBackColor = true;
            this.btnDailySummary.Click += new System.EventHandler(this.btnDailySummary_Click);
            // 
            // contTopPanel
            // 
            resources.ApplyResources(this.contTopPanel, "contTopPanel");
            this.contTopPanel.BackColor = System.Drawing.Color.DarkGray;
            this.contTopPanel.Controls.Add(this.SalesName);
            this.contTopPanel.Controls.Add(this.labelPoints);
            this.contTopPanel.Controls.Add(this.companyName);
            this.contTopPanel.Controls.Add(this.lblSales);
            this.contTopPanel.Controls.Add(this.btnEftpos);
            this.contTopPanel.Controls.Add(this.TopPanelMembership);
            this.contTopPanel.Name = "contTopPanel";
            // 
            // SalesName
            // 
            resources.ApplyResources(this.SalesName, "SalesName");
            this.SalesName.ForeColor = System.Drawing.Color.DimGray;
            this.SalesName.Name = "SalesName";
            // 
            // labelPoints
            // 
            resources.ApplyResources(this.labelPoints, "labelPoints");
            this.labelPoints.BackColor = System.Drawing.Color.Transparent;
            this.labelPoints.Name = "labelPoints";
            // 
            // companyName
            // 
            resources.ApplyResources(this.companyName, "companyName");
            this.companyName.BackColor = System.Drawing.Color.Transparent;
            this.companyName.ForeColor = System.Drawing.Color.White;
            this.companyName.Name = "companyName";
            // 
            // lblSales
            // 
            resources.ApplyResources(this.lblSales, "lblSales");
            this.lblSales.ForeColor = System.Drawing.Color.White;
            this.lblSales.Name = "lblSales";
            // 
            // btnEftpos
            // 
            this.btnEftpos.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnEftpos, "btnEftpos");
            this.btnEftpos.Name = "btnEftpos";
            this.btnEftpos.UseVisualStyleBackColor = true;
            this.btnEftpos.Click += new System.EventHandler(this.btnEftpos_Click);
            // 
            // TopPanelMembership
            // 
            resources.ApplyResources(this.TopPanelMembership, "TopPanelMembership");
            this.TopPanelMembership.ForeColor = System.Drawing.Color.Maroon;
            this.TopPanelMembership.Name = "TopPanelMembership";
            // 
            // txt
            // 
            resources.ApplyResources(this.txt, "txt");
            this.txt.Name = "txt";
            this.txt.UseVisualStyleBackColor = true;
            this.txt.Click += new System.EventHandler(this.bookinglist_Click);
            // 
            // btnSaveReservation
            // 
            resources.ApplyResources(this.btnSaveReservation, "btnSaveReservation");
            this.btnSaveReservation.ForeColor = System.Drawing.Color.White;
            this.btnSaveReservation.Name = "btnSaveReservation";
            this.btnSaveReservation.UseVisualStyleBackColor = true;
            this.btnSaveReservation.Click += new System.EventHandler(this.btnSaveReservation_Click);
            // 
            // textReservation
            // 
            this.textReservation.BackColor = System.Drawing.Color.Bisque;
            this.textReservation.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.textReservation, "textReservation");
            this.textReservation.Name = "textReservation";
            // 
            // contCheckoutInsert
            // 
            this.contCheckoutInsert.BackColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.contCheckoutInsert, "contCheckoutInsert");
            this.contCheckoutInsert.Controls.Add(this.pnlvip);
            this.contCheckoutInsert.Controls.Add(this.panel12);
            this.contCheckoutInsert.Controls.Add(this.GBSplitPayment);
            this.contCheckoutInsert.Controls.Add(this.panel9);
            this.contCheckoutInsert.Controls.Add(this.rtbmsg);
            this.contCheckoutInsert.Controls.Add(this.gbaapayment);
            this.contCheckoutInsert.Controls.Add(this.rtbadvancemsg);
            this.contCheckoutInsert.Controls.Add(this.panel3);
            this.contCheckoutInsert.Controls.Add(this.btnpaymentcredit);
            this.contCheckoutInsert.Controls.Add(this.flpholiday);
            this.contCheckoutInsert.Controls.Add(this.groupBox1);
            this.contCheckoutInsert.Controls.Add(this.groupBox3);
            this.contCheckoutInsert.Controls.Add(this.contPaymntInputTable);
            this.contCheckoutInsert.Controls.Add(this.panel4);
            this.contCheckoutInsert.Controls.Add(this.panel8);
            this.contCheckoutInsert.Controls.Add(this.contPaymentInsert);
            this.contCheckoutInsert.Name = "contCheckoutInsert";
            this.contCheckoutInsert.Paint += new System.Windows.Forms.PaintEventHandler(this.contTopLevel_Paint);
            // 
            // pnlvip
            // 
            this.pnlvip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            resources.ApplyResources(this.pnlvip, "pnlvip");
            this.pnlvip.Controls.Add(this.lbltotaldiscount);
            this.pnlvip.Controls.Add(this.lbldiscrate);
            this.pnlvip.Controls.Add(this.lblviplbl);
            this.pnlvip.Controls.Add(this.btnApplyDiscount);
            this.pnlvip.Controls.Add(this.btnDis);
            this.pnlvip.Controls.Add(this.lblviptitle);
            this.pnlvip.Controls.Add(this.txtDiscountPercent);
            this.pnlvip.Controls.Add(this.btnSetTotal);
            this.pnlvip.Controls.Add(this.MemberShipID);
            this.pnlvip.Controls.Add(this.txtDiscountTotal);
            this.pnlvip.Controls.Add(this.button2);
            this.pnlvip.Name = "pnlvip";
            // 
            // lbltotaldiscount
            // 
            resources.ApplyResources(this.lbltotaldiscount, "lbltotaldiscount");
            this.lbltotaldiscount.ForeColor = System.Drawing.Color.SteelBlue;
            this.lbltotaldiscount.Name = "lbltotaldiscount";
            // 
            // lbldiscrate
            // 
            resources.ApplyResources(this.lbldiscrate, "lbldiscrate");
            this.lbldiscrate.ForeColor = System.Drawing.Color.Chocolate;
            this.lbldiscrate.Name = "lbldiscrate";
            // 
            // lblviplbl
            // 
            resources.ApplyResources(this.lblviplbl, "lblviplbl");
            this.lblviplbl.ForeColor = System.Drawing.Color.Red;
            this.lblviplbl.Name = "lblviplbl";
            // 
            // btnApplyDiscount
            // 
            this.btnApplyDiscount.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnApplyDiscount, "btnApplyDiscount");
            this.btnApplyDiscount.FlatAppearance.BorderSize = 0;
            this.btnApplyDiscount.ForeColor = System.Drawing.Color.White;
            this.btnApplyDiscount.Name = "btnApplyDiscount";
            this.btnApplyDiscount.UseVisualStyleBackColor = false;
            this.btnApplyDiscount.Click += new System.EventHandler(this.btnApplyDiscount_Click);
            // 
            // btnDis
            // 
            resources.ApplyResources(this.btnDis, "btnDis");
            this.btnDis.FlatAppearance.BorderSize = 0;
            this.btnDis.ForeColor = System.Drawing.Color.Black;
            this.btnDis.Name = "btnDis";
            this.btnDis.UseVisualStyleBackColor = true;
            this.btnDis.Click += new System.EventHandler(this.btnDis_Click);
            // 
            // lblviptitle
            // 
            resources.ApplyResources(this.lblviptitle, "lblviptitle");
            this.lblviptitle.Name = "lblviptitle";
            // 
            // txtDiscountPercent
            // 
            this.txtDiscountPercent.BackColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.txtDiscountPercent, "txtDiscountPercent");
            this.txtDiscountPercent.ForeColor = System.Drawing.Color.White;
            this.txtDiscountPercent.Name = "txtDiscountPercent";
            this.txtDiscountPercent.Click += new System.EventHandler(this.txtDiscountPercent_Click);
            this.txtDiscountPercent.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textDiscountTotal_KeyDown);
            // 
            // btnSetTotal
            // 
            resources.ApplyResources(this.btnSetTotal, "btnSetTotal");
            this.btnSetTotal.FlatAppearance.BorderSize = 0;
            this.btnSetTotal.ForeColor = System.Drawing.Color.Black;
            this.btnSetTotal.Name = "btnSetTotal";
            this.btnSetTotal.UseVisualStyleBackColor = true;
            this.btnSetTotal.Click += new System.EventHandler(this.btnSetTotal_Click);
            // 
            // MemberShipID
            // 
            this.MemberShipID.BackColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.MemberShipID, "MemberShipID");
            this.MemberShipID.ForeColor = System.Drawing.Color.White;
            this.MemberShipID.Name = "MemberShipID";
            this.MemberShipID.Click += new System.EventHandler(this.MemberShipID_Click);
            this.MemberShipID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MemberShipID_KeyDown);
            // 
            // txtDiscountTotal
            // 
            this.txtDiscountTotal.BackColor = System.Drawing.Color.CornflowerBlue;
            resources.ApplyResources(this.txtDiscountTotal, "txtDiscountTotal");
            this.txtDiscountTotal.ForeColor = System.Drawing.Color.White;
            this.txtDiscountTotal.Name = "txtDiscountTotal";
            this.txtDiscountTotal.Click += new System.EventHandler(this.txtDiscountTotal_Click);
            this.txtDiscountTotal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textDiscountTotal_KeyDown);
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.FlatAppearance.BorderSize = 0;
            this.button2.ForeColor = System.Drawing.Color.Black;
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.VIP_Click);
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.button9);
            this.panel12.Controls.Add(this.mycart);
            resources.ApplyResources(this.panel12, "panel12");
            this.panel12.Name = "panel12";
            // 
            // button9
            // 
            this.button9.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.button9, "button9");
            this.button9.FlatAppearance.BorderSize = 0;
            this.button9.ForeColor = System.Drawing.Color.Black;
            this.button9.Name = "button9";
            this.button9.UseVisualStyleBackColor = false;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // GBSplitPayment
            // 
            this.GBSplitPayment.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.GBSplitPayment, "GBSplitPayment");
            this.GBSplitPayment.Controls.Add(this.SplitByPerson);
            this.GBSplitPayment.Controls.Add(this.SplitByMenu);
            this.GBSplitPayment.ForeColor = System.Drawing.Color.White;
            this.GBSplitPayment.Name = "GBSplitPayment";
            this.GBSplitPayment.TabStop = false;
            // 
            // SplitByPerson
            // 
            this.SplitByPerson.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.SplitByPerson, "SplitByPerson");
            this.SplitByPerson.FlatAppearance.BorderSize = 0;
            this.SplitByPerson.ForeColor = System.Drawing.Color.Black;
            this.SplitByPerson.Name = "SplitByPerson";
            this.SplitByPerson.UseVisualStyleBackColor = false;
            this.SplitByPerson.Click += new System.EventHandler(this.SplitByPerson_Click);
            // 
            // SplitByMenu
            // 
            this.SplitByMenu.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.SplitByMenu, "SplitByMenu");
            this.SplitByMenu.FlatAppearance.BorderSize = 0;
            this.SplitByMenu.ForeColor = System.Drawing.Color.Black;
            this.SplitByMenu.Name = "SplitByMenu";
            this.SplitByMenu.UseVisualStyleBackColor = false;
            this.SplitByMenu.Click += new System.EventHandler(this.SplitByMenu_Click);
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.txtother);
            this.panel9.Controls.Add(this.txtCheque);
            this.panel9.Controls.Add(this.btnOther);
            this.panel9.Controls.Add(this.txtCashout);
            this.panel9.Controls.Add(this.txtCredit);
            this.panel9.Controls.Add(this.txtEftpos);
            this.panel9.Controls.Add(this.btnChequeP);
            this.panel9.Controls.Add(this.btnCrP);
            this.panel9.Controls.Add(this.txtCash);
            this.panel9.Controls.Add(this.btnCashout);
            this.panel9.Controls.Add(this.btnCashP);
            this.panel9.Controls.Add(this.btnEftposP);
            resources.ApplyResources(this.panel9, "panel9");
            this.panel9.Name = "panel9";
            // 
            // txtother
            // 
            this.txtother.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtother, "txtother");
            this.txtother.Name = "txtother";
            this.txtother.TextChanged += new System.EventHandler(this.txtother_TextChanged);
            this.txtother.Click += new System.EventHandler(this.txtother_Click);
            this.txtother.Leave += new System.EventHandler(this.onControlLeave);
            // 
            // txtCheque
            // 
            this.txtCheque.BackColor = System.Drawing.Color.White;
            this.txtCheque.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txtCheque, "txtCheque");
            this.txtCheque.Name = "txtCheque";
            this.txtCheque.TextChanged += new System.EventHandler(this.txtCheque_TextChanged);
            this.txtCheque.Click += new System.EventHandler(this.txtCheque_Click);
            this.txtCheque.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Cheque_KeyDown);
            this.txtCheque.Leave += new System.EventHandler(this.onControlLeave);
            this.txtCheque.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCheque_KeyPress);
            // 
            // btnOther
            // 
            this.btnOther.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnOther, "btnOther");
            this.btnOther.FlatAppearance.BorderSize = 0;
            this.btnOther.ForeColor = System.Drawing.Color.Black;
            this.btnOther.Name = "btnOther";
            this.btnOther.UseVisualStyleBackColor = false;
            this.btnOther.Click += new System.EventHandler(this.btnOther_Click);
            // 
            // txtCashout
            // 
            this.txtCashout.BackColor = System.Drawing.Color.White;
            this.txtCashout.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txtCashout, "txtCashout");
            this.txtCashout.Name = "txtCashout";
            this.txtCashout.TextChanged += new System.EventHandler(this.txtCashout_TextChanged);
            this.txtCashout.Click += new System.EventHandler(this.txtCashout_Click);
            this.txtCashout.Leave += new System.EventHandler(this.onControlLeave);
            // 
            // txtCredit
            // 
            this.txtCredit.BackColor = System.Drawing.Color.White;
            this.txtCredit.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txtCredit, "txtCredit");
            this.txtCredit.Name = "txtCredit";
            this.txtCredit.Click += new System.EventHandler(this.txtCredit_Click_1);
            this.txtCredit.Leave += new System.EventHandler(this.onControlLeave);
            this.txtCredit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCredit_KeyPress);
            // 
            // txtEftpos
            // 
            this.txtEftpos.BackColor = System.Drawing.Color.White;
            this.txtEftpos.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txtEftpos, "txtEftpos");
            this.txtEftpos.Name = "txtEftpos";
            this.txtEftpos.TextChanged += new System.EventHandler(this.txtEftpos_TextChanged);
            this.txtEftpos.Click += new System.EventHandler(this.txtEftpos_Click_1);
            this.txtEftpos.Leave += new System.EventHandler(this.onControlLeave);
            this.txtEftpos.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEftpos_KeyPress);
            // 
            // btnChequeP
            // 
            resources.ApplyResources(this.btnChequeP, "btnChequeP");
            this.btnChequeP.FlatAppearance.BorderSize = 0;
            this.btnChequeP.ForeColor = System.Drawing.Color.Black;
            this.btnChequeP.Name = "btnChequeP";
            this.btnChequeP.UseVisualStyleBackColor = true;
            this.btnChequeP.Click += new System.EventHandler(this.btnChequeP_Click);
            // 
            // btnCrP
            // 
            resources.ApplyResources(this.btnCrP, "btnCrP");
            this.btnCrP.FlatAppearance.BorderSize = 0;
            this.btnCrP.ForeColor = System.Drawing.Color.Black;
            this.btnCrP.Name = "btnCrP";
            this.btnCrP.UseVisualStyleBackColor = true;
            this.btnCrP.Click += new System.EventHandler(this.btnCrP_Click);
            // 
            // txtCash
            // 
            this.txtCash.BackColor = System.Drawing.Color.White;
            this.txtCash.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txtCash, "txtCash");
            this.txtCash.Name = "txtCash";
            this.txtCash.TextChanged += new System.EventHandler(this.txtCash_TextChanged);
            this.txtCash.Click += new System.EventHandler(this.txtCash_Click_1);
            this.txtCash.Leave += new System.EventHandler(this.onControlLeave);
            // 
            // btnCashout
            // 
            resources.ApplyResources(this.btnCashout, "btnCashout");
            this.btnCashout.FlatAppearance.BorderSize = 0;
            this.btnCashout.ForeColor = System.Drawing.Color.Black;
            this.btnCashout.Name = "btnCashout";
            this.btnCashout.UseVisualStyleBackColor = true;
            this.btnCashout.Click += new System.EventHandler(this.btnCashout_Click);
            // 
            // btnCashP
            // 
            resources.ApplyResources(this.btnCashP, "btnCashP");
            this.btnCashP.FlatAppearance.BorderSize = 0;
            this.btnCashP.ForeColor = System.Drawing.Color.Black;
            this.btnCashP.Name = "btnCashP";
            this.btnCashP.UseVisualStyleBackColor = true;
            this.btnCashP.Click += new System.EventHandler(this.btnCashP_Click);
            // 
            // btnEftposP
            // 
            resources.ApplyResources(this.btnEftposP, "btnEftposP");
            this.btnEftposP.FlatAppearance.BorderSize = 0;
            this.btnEftposP.ForeColor = System.Drawing.Color.Black;
            this.btnEftposP.Name = "btnEftposP";
            this.btnEftposP.UseVisualStyleBackColor = true;
            this.btnEftposP.Click += new System.EventHandler(this.btnEftposP_Click);
            // 
            // rtbmsg
            // 
            this.rtbmsg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            resources.ApplyResources(this.rtbmsg, "rtbmsg");
            this.rtbmsg.Name = "rtbmsg";
            // 
            // gbaapayment
            // 
            this.gbaapayment.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.gbaapayment, "gbaapayment");
            this.gbaapayment.Controls.Add(this.button4);
            this.gbaapayment.Controls.Add(this.btnSplitByPerson);
            this.gbaapayment.Controls.Add(this.button1);
            this.gbaapayment.Controls.Add(this.txtPerson);
            this.gbaapayment.ForeColor = System.Drawing.Color.White;
            this.gbaapayment.Name = "gbaapayment";
            this.gbaapayment.TabStop = false;
            this.gbaapayment.Enter += new System.EventHandler(this.gbaapayment_Enter);
            // 
            // button4
            // 
            resources.ApplyResources(this.button4, "button4");
            this.button4.FlatAppearance.BorderSize = 0;
            this.button4.ForeColor = System.Drawing.Color.Black;
            this.button4.Name = "button4";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // btnSplitByPerson
            // 
            this.btnSplitByPerson.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnSplitByPerson, "btnSplitByPerson");
            this.btnSplitByPerson.FlatAppearance.BorderSize = 0;
            this.btnSplitByPerson.ForeColor = System.Drawing.Color.Black;
            this.btnSplitByPerson.Name = "btnSplitByPerson";
            this.btnSplitByPerson.UseVisualStyleBackColor = false;
            this.btnSplitByPerson.Click += new System.EventHandler(this.SplitByPersonButton_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.button1, "button1");
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.ForeColor = System.Drawing.Color.Black;
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // txtPerson
            // 
            this.txtPerson.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.txtPerson.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txtPerson, "txtPerson");
            this.txtPerson.Name = "txtPerson";
            this.txtPerson.Click += new System.EventHandler(this.txtPerson_Click);
            this.txtPerson.Leave += new System.EventHandler(this.onControlLeave);
            // 
            // rtbadvancemsg
            // 
            this.rtbadvancemsg.BackColor = System.Drawing.Color.LightSteelBlue;
            this.rtbadvancemsg.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbadvancemsg.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.rtbadvancemsg, "rtbadvancemsg");
            this.rtbadvancemsg.Name = "rtbadvancemsg";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Cyan;
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Controls.Add(this.checkoutrightpanel);
            this.panel3.Controls.Add(this.contMenuInsert);
            this.panel3.Name = "panel3";
            // 
            // checkoutrightpanel
            // 
            this.checkoutrightpanel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.checkoutrightpanel, "checkoutrightpanel");
            this.checkoutrightpanel.Controls.Add(this.btnRelease);
            this.checkoutrightpanel.Controls.Add(this.lblEftpos);
            this.checkoutrightpanel.Controls.Add(this.btnSplitByMenu);
            this.checkoutrightpanel.Controls.Add(this.BalanceDispTotalCost);
            this.checkoutrightpanel.Controls.Add(this.BalanceDispTotalPaid);
            this.checkoutrightpanel.Controls.Add(this.label13);
            this.checkoutrightpanel.Controls.Add(this.lblPTableNum);
            this.checkoutrightpanel.Name = "checkoutrightpanel";
            // 
            // btnRelease
            // 
            resources.ApplyResources(this.btnRelease, "btnRelease");
            this.btnRelease.FlatAppearance.BorderSize = 0;
            this.btnRelease.ForeColor = System.Drawing.Color.Red;
            this.btnRelease.Name = "btnRelease";
            this.btnRelease.UseVisualStyleBackColor = true;
            this.btnRelease.Click += new System.EventHandler(this.btnRelease_Click);
            // 
            // lblEftpos
            // 
            resources.ApplyResources(this.lblEftpos, "lblEftpos");
            this.lblEftpos.BackColor = System.Drawing.Color.White;
            this.lblEftpos.ForeColor = System.Drawing.Color.Black;
            this.lblEftpos.Name = "lblEftpos";
            // 
            // btnSplitByMenu
            // 
            this.btnSplitByMenu.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnSplitByMenu, "btnSplitByMenu");
            this.btnSplitByMenu.FlatAppearance.BorderSize = 0;
            this.btnSplitByMenu.ForeColor = System.Drawing.Color.Black;
            this.btnSplitByMenu.Name = "btnSplitByMenu";
            this.btnSplitByMenu.UseVisualStyleBackColor = false;
            this.btnSplitByMenu.Click += new System.EventHandler(this.SplitByMenuButton_Click);
            // 
            // BalanceDispTotalCost
            // 
            resources.ApplyResources(this.BalanceDispTotalCost, "BalanceDispTotalCost");
            this.BalanceDispTotalCost.ForeColor = System.Drawing.Color.White;
            this.BalanceDispTotalCost.Name = "BalanceDispTotalCost";
            // 
            // BalanceDispTotalPaid
            // 
            resources.ApplyResources(this.BalanceDispTotalPaid, "BalanceDispTotalPaid");
            this.BalanceDispTotalPaid.ForeColor = System.Drawing.Color.White;
            this.BalanceDispTotalPaid.Name = "BalanceDispTotalPaid";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.ForeColor = System.Drawing.Color.White;
            this.label13.Name = "label13";
            // 
            // lblPTableNum
            // 
            resources.ApplyResources(this.lblPTableNum, "lblPTableNum");
            this.lblPTableNum.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblPTableNum.Name = "lblPTableNum";
            // 
            // contMenuInsert
            // 
            this.contMenuInsert.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.contMenuInsert, "contMenuInsert");
            this.contMenuInsert.Controls.Add(this.labelMember);
            this.contMenuInsert.Controls.Add(this.labelMembership);
            this.contMenuInsert.Controls.Add(this.VIPname);
            this.contMenuInsert.Controls.Add(this.label1);
            this.contMenuInsert.Controls.Add(this.txtTips);
            this.contMenuInsert.Controls.Add(this.txtAuthrized);
            this.contMenuInsert.Controls.Add(this.Tips);
            this.contMenuInsert.Controls.Add(this.BalanceDispBox);
            this.contMenuInsert.Controls.Add(this.MenuInsertLabel);
            this.contMenuInsert.Controls.Add(this.menuCart);
            this.contMenuInsert.Controls.Add(this.labelTips);
            this.contMenuInsert.Controls.Add(this.MemberShipName);
            this.contMenuInsert.Name = "contMenuInsert";
            // 
            // labelMember
            // 
            resources.ApplyResources(this.labelMember, "labelMember");
            this.labelMember.Name = "labelMember";
            // 
            // labelMembership
            // 
            resources.ApplyResources(this.labelMembership, "labelMembership");
            this.labelMembership.Name = "labelMembership";
            // 
            // VIPname
            // 
            resources.ApplyResources(this.VIPname, "VIPname");
            this.VIPname.Name = "VIPname";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            // 
            // txtTips
            // 
            this.txtTips.BackColor = System.Drawing.Color.CornflowerBlue;
            this.txtTips.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txtTips, "txtTips");
            this.txtTips.Name = "txtTips";
            this.txtTips.Click += new System.EventHandler(this.txtTips_Click);
            // 
            // txtAuthrized
            // 
            resources.ApplyResources(this.txtAuthrized, "txtAuthrized");
            this.txtAuthrized.Name = "txtAuthrized";
            // 
            // Tips
            // 
            resources.ApplyResources(this.Tips, "Tips");
            this.Tips.ForeColor = System.Drawing.Color.White;
            this.Tips.Name = "Tips";
            this.Tips.UseVisualStyleBackColor = true;
            this.Tips.Click += new System.EventHandler(this.buttonTips_Click);
            // 
            // BalanceDispBox
            // 
            this.BalanceDispBox.BackColor = System.Drawing.Color.CornflowerBlue;
            this.BalanceDispBox.ForeColor = System.Drawing.SystemColors.Info;
            resources.ApplyResources(this.BalanceDispBox, "BalanceDispBox");
            this.BalanceDispBox.Name = "BalanceDispBox";
            // 
            // MenuInsertLabel
            // 
            resources.ApplyResources(this.MenuInsertLabel, "MenuInsertLabel");
            this.MenuInsertLabel.ForeColor = System.Drawing.Color.White;
            this.MenuInsertLabel.Name = "MenuInsertLabel";
            // 
            // labelTips
            // 
            resources.ApplyResources(this.labelTips, "labelTips");
            this.labelTips.ForeColor = System.Drawing.Color.DarkRed;
            this.labelTips.Name = "labelTips";
            // 
            // MemberShipName
            // 
            resources.ApplyResources(this.MemberShipName, "MemberShipName");
            this.MemberShipName.BackColor = System.Drawing.Color.Transparent;
            this.MemberShipName.Name = "MemberShipName";
            // 
            // btnpaymentcredit
            // 
            resources.ApplyResources(this.btnpaymentcredit, "btnpaymentcredit");
            this.btnpaymentcredit.BackColor = System.Drawing.Color.Transparent;
            this.btnpaymentcredit.FlatAppearance.BorderSize = 0;
            this.btnpaymentcredit.Name = "btnpaymentcredit";
            this.btnpaymentcredit.UseVisualStyleBackColor = false;
            // 
            // flpholiday
            // 
            resources.ApplyResources(this.flpholiday, "flpholiday");
            this.flpholiday.Name = "flpholiday";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.ForeColor = System.Drawing.Color.White;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.pnlchange);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.labelAE);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.LabelTotalPaid);
            this.groupBox3.Controls.Add(this.LabelTotalPrice);
            this.groupBox3.Controls.Add(this.labelAEValue);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.ForeColor = System.Drawing.Color.White;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // pnlchange
            // 
            this.pnlchange.BackColor = System.Drawing.Color.Transparent;
            this.pnlchange.Controls.Add(this.label6);
            this.pnlchange.Controls.Add(this.labelChange);
            resources.ApplyResources(this.pnlchange, "pnlchange");
            this.pnlchange.Name = "pnlchange";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Name = "label6";
            // 
            // labelChange
            // 
            this.labelChange.BackColor = System.Drawing.Color.Linen;
            resources.ApplyResources(this.labelChange, "labelChange");
            this.labelChange.ForeColor = System.Drawing.Color.Red;
            this.labelChange.Name = "labelChange";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Name = "label3";
            // 
            // labelAE
            // 
            resources.ApplyResources(this.labelAE, "labelAE");
            this.labelAE.ForeColor = System.Drawing.Color.White;
            this.labelAE.Name = "labelAE";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Name = "label2";
            // 
            // LabelTotalPaid
            // 
            resources.ApplyResources(this.LabelTotalPaid, "LabelTotalPaid");
            this.LabelTotalPaid.BackColor = System.Drawing.Color.Transparent;
            this.LabelTotalPaid.ForeColor = System.Drawing.Color.Red;
            this.LabelTotalPaid.Name = "LabelTotalPaid";
            // 
            // LabelTotalPrice
            // 
            resources.ApplyResources(this.LabelTotalPrice, "LabelTotalPrice");
            this.LabelTotalPrice.BackColor = System.Drawing.Color.Transparent;
            this.LabelTotalPrice.ForeColor = System.Drawing.Color.Red;
            this.LabelTotalPrice.Name = "LabelTotalPrice";
            // 
            // labelAEValue
            // 
            this.labelAEValue.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labelAEValue, "labelAEValue");
            this.labelAEValue.ForeColor = System.Drawing.Color.Red;
            this.labelAEValue.Name = "labelAEValue";
            // 
            // contPaymntInputTable
            // 
            this.contPaymntInputTable.BackColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.contPaymntInputTable, "contPaymntInputTable");
            this.contPaymntInputTable.Name = "contPaymntInputTable";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.panel5);
            this.panel4.Controls.Add(this.labelBalance);
            this.panel4.Controls.Add(this.btnCancel);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            this.panel4.Paint += new System.Windows.Forms.PaintEventHandler(this.panel4_Paint);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.btnReturn);
            this.panel5.Controls.Add(this.btnX);
            this.panel5.Controls.Add(this.btn_penter);
            this.panel5.Controls.Add(this.btnBack);
            this.panel5.Controls.Add(this.btnClose);
            this.panel5.Controls.Add(this.btnDot);
            this.panel5.Controls.Add(this.btn00);
            this.panel5.Controls.Add(this.btn0);
            this.panel5.Controls.Add(this.btn3);
            this.panel5.Controls.Add(this.btn2);
            this.panel5.Controls.Add(this.btn1);
            this.panel5.Controls.Add(this.btn6);
            this.panel5.Controls.Add(this.btn5p);
            this.panel5.Controls.Add(this.btn4);
            this.panel5.Controls.Add(this.btn9);
            this.panel5.Controls.Add(this.btn8);
            this.panel5.Controls.Add(this.btn7);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // btnReturn
            // 
            resources.ApplyResources(this.btnReturn, "btnReturn");
            this.btnReturn.FlatAppearance.BorderSize = 0;
            this.btnReturn.ForeColor = System.Drawing.Color.White;
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.UseVisualStyleBackColor = true;
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // btnX
            // 
            resources.ApplyResources(this.btnX, "btnX");
            this.btnX.FlatAppearance.BorderSize = 0;
            this.btnX.Name = "btnX";
            this.btnX.UseVisualStyleBackColor = true;
            // 
            // btn_penter
            // 
            resources.ApplyResources(this.btn_penter, "btn_penter");
            this.btn_penter.FlatAppearance.BorderSize = 0;
            this.btn_penter.ForeColor = System.Drawing.Color.White;
            this.btn_penter.Name = "btn_penter";
            this.btn_penter.UseVisualStyleBackColor = true;
            this.btn_penter.Click += new System.EventHandler(this.btnPay_Click);
            // 
            // btnBack
            // 
            resources.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.FlatAppearance.BorderSize = 0;
            this.btnBack.ForeColor = System.Drawing.Color.White;
            this.btnBack.Name = "btnBack";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // btnDot
            // 
            resources.ApplyResources(this.btnDot, "btnDot");
            this.btnDot.FlatAppearance.BorderSize = 0;
            this.btnDot.Name = "btnDot";
            this.btnDot.UseVisualStyleBackColor = true;
            this.btnDot.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btn00
            // 
            resources.ApplyResources(this.btn00, "btn00");
            this.btn00.FlatAppearance.BorderSize = 0;
            this.btn00.Name = "btn00";
            this.btn00.UseVisualStyleBackColor = true;
            this.btn00.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btn0
            // 
            resources.ApplyResources(this.btn0, "btn0");
            this.btn0.FlatAppearance.BorderSize = 0;
            this.btn0.Name = "btn0";
            this.btn0.UseVisualStyleBackColor = true;
            this.btn0.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btn3
            // 
            resources.ApplyResources(this.btn3, "btn3");
            this.btn3.FlatAppearance.BorderSize = 0;
            this.btn3.Name = "btn3";
            this.btn3.UseVisualStyleBackColor = true;
            this.btn3.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btn2
            // 
            resources.ApplyResources(this.btn2, "btn2");
            this.btn2.FlatAppearance.BorderSize = 0;
            this.btn2.Name = "btn2";
            this.btn2.UseVisualStyleBackColor = true;
            this.btn2.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btn1
            // 
            resources.ApplyResources(this.btn1, "btn1");
            this.btn1.FlatAppearance.BorderSize = 0;
            this.btn1.Name = "btn1";
            this.btn1.UseVisualStyleBackColor = true;
            this.btn1.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btn6
            // 
            resources.ApplyResources(this.btn6, "btn6");
            this.btn6.FlatAppearance.BorderSize = 0;
            this.btn6.Name = "btn6";
            this.btn6.UseVisualStyleBackColor = true;
            this.btn6.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btn5p
            // 
            resources.ApplyResources(this.btn5p, "btn5p");
            this.btn5p.FlatAppearance.BorderSize = 0;
            this.btn5p.Name = "btn5p";
            this.btn5p.UseVisualStyleBackColor = true;
            this.btn5p.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btn4
            // 
            resources.ApplyResources(this.btn4, "btn4");
            this.btn4.FlatAppearance.BorderSize = 0;
            this.btn4.Name = "btn4";
            this.btn4.UseVisualStyleBackColor = true;
            this.btn4.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btn9
            // 
            resources.ApplyResources(this.btn9, "btn9");
            this.btn9.FlatAppearance.BorderSize = 0;
            this.btn9.Name = "btn9";
            this.btn9.UseVisualStyleBackColor = true;
            this.btn9.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btn8
            // 
            resources.ApplyResources(this.btn8, "btn8");
            this.btn8.FlatAppearance.BorderSize = 0;
            this.btn8.Name = "btn8";
            this.btn8.UseVisualStyleBackColor = true;
            this.btn8.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btn7
            // 
            resources.ApplyResources(this.btn7, "btn7");
            this.btn7.FlatAppearance.BorderSize = 0;
            this.btn7.Name = "btn7";
            this.btn7.UseVisualStyleBackColor = true;
            this.btn7.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // labelBalance
            // 
            this.labelBalance.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.labelBalance, "labelBalance");
            this.labelBalance.ForeColor = System.Drawing.Color.GreenYellow;
            this.labelBalance.Name = "labelBalance";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.cancelPayment_Click);
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.btndiscount);
            this.panel8.Controls.Add(this.btnpaymentcharge);
            this.panel8.Controls.Add(this.btn30);
            this.panel8.Controls.Add(this.btnpaymentholiday);
            this.panel8.Controls.Add(this.btnpayaa);
            this.panel8.Controls.Add(this.btn15);
            this.panel8.Controls.Add(this.btn5);
            this.panel8.Controls.Add(this.btn10);
            this.panel8.Controls.Add(this.btn100);
            this.panel8.Controls.Add(this.btn20);
            this.panel8.Controls.Add(this.btn40);
            this.panel8.Controls.Add(this.btn50);
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.Name = "panel8";
            // 
            // btndiscount
            // 
            resources.ApplyResources(this.btndiscount, "btndiscount");
            this.btndiscount.FlatAppearance.BorderSize = 0;
            this.btndiscount.Name = "btndiscount";
            this.btndiscount.UseVisualStyleBackColor = true;
            this.btndiscount.Click += new System.EventHandler(this.btndiscount_Click);
            // 
            // btnpaymentcharge
            // 
            this.btnpaymentcharge.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnpaymentcharge, "btnpaymentcharge");
            this.btnpaymentcharge.FlatAppearance.BorderSize = 0;
            this.btnpaymentcharge.Name = "btnpaymentcharge";
            this.btnpaymentcharge.UseVisualStyleBackColor = false;
            this.btnpaymentcharge.Click += new System.EventHandler(this.btnpaymentcharge_Click);
            // 
            // btn30
            // 
            this.btn30.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btn30, "btn30");
            this.btn30.FlatAppearance.BorderSize = 0;
            this.btn30.Name = "btn30";
            this.btn30.UseVisualStyleBackColor = false;
            this.btn30.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnpaymentholiday
            // 
            this.btnpaymentholiday.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnpaymentholiday, "btnpaymentholiday");
            this.btnpaymentholiday.FlatAppearance.BorderSize = 0;
            this.btnpaymentholiday.Name = "btnpaymentholiday";
            this.btnpaymentholiday.UseVisualStyleBackColor = false;
            this.btnpaymentholiday.Click += new System.EventHandler(this.btnpaymentholiday_Click);
            // 
            // btnpayaa
            // 
            this.btnpayaa.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnpayaa, "btnpayaa");
            this.btnpayaa.FlatAppearance.BorderSize = 0;
            this.btnpayaa.Name = "btnpayaa";
            this.btnpayaa.UseVisualStyleBackColor = false;
            this.btnpayaa.Click += new System.EventHandler(this.btnpayaa_Click);
            // 
            // btn15
            // 
            this.btn15.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btn15, "btn15");
            this.btn15.FlatAppearance.BorderSize = 0;
            this.btn15.Name = "btn15";
            this.btn15.UseVisualStyleBackColor = false;
            this.btn15.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btn5
            // 
            resources.ApplyResources(this.btn5, "btn5");
            this.btn5.FlatAppearance.BorderSize = 0;
            this.btn5.ForeColor = System.Drawing.Color.Black;
            this.btn5.Name = "btn5";
            this.btn5.UseVisualStyleBackColor = true;
            this.btn5.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btn10
            // 
            resources.ApplyResources(this.btn10, "btn10");
            this.btn10.FlatAppearance.BorderSize = 0;
            this.btn10.Name = "btn10";
            this.btn10.UseVisualStyleBackColor = true;
            this.btn10.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btn100
            // 
            resources.ApplyResources(this.btn100, "btn100");
            this.btn100.FlatAppearance.BorderSize = 0;
            this.btn100.Name = "btn100";
            this.btn100.UseVisualStyleBackColor = true;
            this.btn100.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btn20
            // 
            resources.ApplyResources(this.btn20, "btn20");
            this.btn20.FlatAppearance.BorderSize = 0;
            this.btn20.Name = "btn20";
            this.btn20.UseVisualStyleBackColor = true;
            this.btn20.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btn40
            // 
            resources.ApplyResources(this.btn40, "btn40");
            this.btn40.FlatAppearance.BorderSize = 0;
            this.btn40.Name = "btn40";
            this.btn40.UseVisualStyleBackColor = true;
            this.btn40.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btn50
            // 
            resources.ApplyResources(this.btn50, "btn50");
            this.btn50.FlatAppearance.BorderSize = 0;
            this.btn50.Name = "btn50";
            this.btn50.UseVisualStyleBackColor = true;
            this.btn50.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // contPaymentInsert
            // 
            this.contPaymentInsert.BackColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.contPaymentInsert, "contPaymentInsert");
            this.contPaymentInsert.Controls.Add(this.lblOrderNumber);
            this.contPaymentInsert.ForeColor = System.Drawing.Color.White;
            this.contPaymentInsert.Name = "contPaymentInsert";
            // 
            // lblOrderNumber
            // 
            resources.ApplyResources(this.lblOrderNumber, "lblOrderNumber");
            this.lblOrderNumber.ForeColor = System.Drawing.Color.White;
            this.lblOrderNumber.Name = "lblOrderNumber";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // SplitButton
            // 
            resources.ApplyResources(this.SplitButton, "SplitButton");
            this.SplitButton.BackColor = System.Drawing.Color.Transparent;
            this.SplitButton.FlatAppearance.BorderSize = 0;
            this.SplitButton.ForeColor = System.Drawing.Color.White;
            this.SplitButton.Name = "SplitButton";
            this.SplitButton.UseVisualStyleBackColor = false;
            // 
            // btntakaway
            // 
            this.btntakaway.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btntakaway, "btntakaway");
            this.btntakaway.FlatAppearance.BorderSize = 0;
            this.btntakaway.ForeColor = System.Drawing.Color.White;
            this.btntakaway.Name = "btntakaway";
            this.btntakaway.UseVisualStyleBackColor = false;
            this.btntakaway.Click += new System.EventHandler(this.btntakaway_Click);
            // 
            // cart
            // 
            this.cart.AllowUserToAddRows = false;
            this.cart.AllowUserToDeleteRows = false;
            this.cart.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.SkyBlue;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.cart.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.cart, "cart");
            this.cart.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.cart.BackgroundColor = System.Drawing.Color.Wheat;
            this.cart.BackgroundColor2 = System.Drawing.Color.Transparent;
            this.cart.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.cart.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.DarkBlue;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.cart.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.cart.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.cart.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cc_code,
            this.cc_supplier_code,
            this.cc_name,
            this.cc_seat,
            this.cc_price,
            this.cc_price_org,
            this.cc_dis,
            this.cc_qty,
            this.cc_total,
            this.cc_del,
            this.cc_name_en,
            this.cc_name_cn,
            this.cc_is_promotion,
            this.cc_last,
            this.cc_mandetory,
            this.cc_is_dis,
            this.cc_is_special});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.cart.DefaultCellStyle = dataGridViewCellStyle3;
            this.cart.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.cart.EnableHeadersVisualStyles = false;
            this.cart.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.cart.GridColor = System.Drawing.Color.Silver;
            this.cart.MultiSelect = false;
            this.cart.Name = "cart";
            this.cart.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.cart.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.cart.RowHeadersVisible = false;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cart.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.cart.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cart.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.SkyBlue;
            this.cart.RowTemplate.Height = 40;
            this.cart.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.cart.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.cart_CellEndEdit);
            this.cart.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.cart_CellClick_1);
            this.cart.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.cart_DelCellClick);
            this.cart.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnFormKeyDown);
            this.cart.SelectionChanged += new System.EventHandler(this.cart_SelectionChanged);
            // 
            // cc_code
            // 
            resources.ApplyResources(this.cc_code, "cc_code");
            this.cc_code.Name = "cc_code";
            this.cc_code.ReadOnly = true;
            // 
            // cc_supplier_code
            // 
            resources.ApplyResources(this.cc_supplier_code, "cc_supplier_code");
            this.cc_supplier_code.Name = "cc_supplier_code";
            this.cc_supplier_code.ReadOnly = true;
            // 
            // cc_name
            // 
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cc_name.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.cc_name, "cc_name");
            this.cc_name.Name = "cc_name";
            this.cc_name.ReadOnly = true;
            this.cc_name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cc_seat
            // 
            resources.ApplyResources(this.cc_seat, "cc_seat");
            this.cc_seat.Name = "cc_seat";
            // 
            // cc_price
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.cc_price.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.cc_price, "cc_price");
            this.cc_price.Name = "cc_price";
            this.cc_price.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cc_price_org
            // 
            resources.ApplyResources(this.cc_price_org, "cc_price_org");
            this.cc_price_org.Name = "cc_price_org";
            this.cc_price_org.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cc_dis
            // 
            resources.ApplyResources(this.cc_dis, "cc_dis");
            this.cc_dis.Name = "cc_dis";
            this.cc_dis.ReadOnly = true;
            this.cc_dis.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cc_qty
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.cc_qty.DefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(this.cc_qty, "cc_qty");
            this.cc_qty.Name = "cc_qty";
            this.cc_qty.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cc_total
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.cc_total.DefaultCellStyle = dataGridViewCellStyle9;
            resources.ApplyResources(this.cc_total, "cc_total");
            this.cc_total.Name = "cc_total";
            this.cc_total.ReadOnly = true;
            this.cc_total.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cc_del
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.Padding = new System.Windows.Forms.Padding(5, 1, 5, 1);
            this.cc_del.DefaultCellStyle = dataGridViewCellStyle10;
            resources.ApplyResources(this.cc_del, "cc_del");
            this.cc_del.Name = "cc_del";
            this.cc_del.ReadOnly = true;
            this.cc_del.Text = "";
            // 
            // cc_name_en
            // 
            resources.ApplyResources(this.cc_name_en, "cc_name_en");
            this.cc_name_en.Name = "cc_name_en";
            // 
            // cc_name_cn
            // 
            resources.ApplyResources(this.cc_name_cn, "cc_name_cn");
            this.cc_name_cn.Name = "cc_name_cn";
            // 
            // cc_is_promotion
            // 
            resources.ApplyResources(this.cc_is_promotion, "cc_is_promotion");
            this.cc_is_promotion.Name = "cc_is_promotion";
            // 
            // cc_last
            // 
            resources.ApplyResources(this.cc_last, "cc_last");
            this.cc_last.Name = "cc_last";
            this.cc_last.ReadOnly = true;
            // 
            // cc_mandetory
            // 
            resources.ApplyResources(this.cc_mandetory, "cc_mandetory");
            this.cc_mandetory.Name = "cc_mandetory";
            // 
            // cc_is_dis
            // 
            resources.ApplyResources(this.cc_is_dis, "cc_is_dis");
            this.cc_is_dis.Name = "cc_is_dis";
            // 
            // cc_is_special
            // 
            resources.ApplyResources(this.cc_is_special, "cc_is_special");
            this.cc_is_special.Name = "cc_is_special";
            // 
            // mycart
            // 
            this.mycart.AllowUserToAddRows = false;
            this.mycart.AllowUserToDeleteRows = false;
            this.mycart.AllowUserToResizeRows = false;
            this.mycart.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.mycart.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.mycart.BackgroundColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.DarkBlue;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.mycart.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.mycart.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.mycart.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.myCode,
            this.myDescription,
            this.myPrice,
            this.dis,
            this.myTableItemId,
            this.myMarked,
            this.myMenuId});
            this.mycart.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.mycart.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            resources.ApplyResources(this.mycart, "mycart");
            this.mycart.Name = "mycart";
            this.mycart.RowHeadersVisible = false;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.mycart.RowsDefaultCellStyle = dataGridViewCellStyle12;
            this.mycart.RowTemplate.Height = 40;
            this.mycart.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mycart_MouseUp);
            this.mycart.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.mycart_CellClick);
            // 
            // myCode
            // 
            this.myCode.Frozen = true;
            resources.ApplyResources(this.myCode, "myCode");
            this.myCode.Name = "myCode";
            this.myCode.ReadOnly = true;
            // 
            // myDescription
            // 
            this.myDescription.FillWeight = 300F;
            this.myDescription.Frozen = true;
            resources.ApplyResources(this.myDescription, "myDescription");
            this.myDescription.Name = "myDescription";
            this.myDescription.ReadOnly = true;
            // 
            // myPrice
            // 
            this.myPrice.FillWeight = 120F;
            this.myPrice.Frozen = true;
            resources.ApplyResources(this.myPrice, "myPrice");
            this.myPrice.Name = "myPrice";
            // 
            // dis
            // 
            resources.ApplyResources(this.dis, "dis");
            this.dis.Name = "dis";
            // 
            // myTableItemId
            // 
            resources.ApplyResources(this.myTableItemId, "myTableItemId");
            this.myTableItemId.Name = "myTableItemId";
            // 
            // myMarked
            // 
            resources.ApplyResources(this.myMarked, "myMarked");
            this.myMarked.Name = "myMarked";
            this.myMarked.ReadOnly = true;
            // 
            // myMenuId
            // 
            resources.ApplyResources(this.myMenuId, "myMenuId");
            this.myMenuId.Name = "myMenuId";
            this.myMenuId.ReadOnly = true;
            // 
            // menuCart
            // 
            this.menuCart.AllowUserToAddRows = false;
            this.menuCart.AllowUserToDeleteRows = false;
            this.menuCart.AllowUserToResizeRows = false;
            resources.ApplyResources(this.menuCart, "menuCart");
            this.menuCart.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.menuCart.BackgroundColor = System.Drawing.Color.LightCyan;
            this.menuCart.BackgroundColor2 = System.Drawing.Color.LightCyan;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.LightSkyBlue;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.menuCart.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.menuCart.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.menuCart.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.menuCartCode,
            this.menuCartDesc,
            this.menuCartPrice,
            this.table_item_id,
            this.marked});
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle14.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.Color.LightCyan;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.menuCart.DefaultCellStyle = dataGridViewCellStyle14;
            this.menuCart.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.menuCart.EnableHeadersVisualStyles = false;
            this.menuCart.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.menuCart.GridColor = System.Drawing.Color.Silver;
            this.menuCart.Name = "menuCart";
            this.menuCart.RowHeadersVisible = false;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.Color.Red;
            this.menuCart.RowsDefaultCellStyle = dataGridViewCellStyle15;
            this.menuCart.RowTemplate.Height = 23;
            this.menuCart.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.menuCart.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuCart_MouseUp);
            this.menuCart.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.menuCart_CellContentClick);
            // 
            // menuCartCode
            // 
            this.menuCartCode.FillWeight = 80F;
            this.menuCartCode.Frozen = true;
            resources.ApplyResources(this.menuCartCode, "menuCartCode");
            this.menuCartCode.Name = "menuCartCode";
            this.menuCartCode.ReadOnly = true;
            // 
            // menuCartDesc
            // 
            this.menuCartDesc.FillWeight = 170F;
            this.menuCartDesc.Frozen = true;
            resources.ApplyResources(this.menuCartDesc, "menuCartDesc");
            this.menuCartDesc.Name = "menuCartDesc";
            this.menuCartDesc.ReadOnly = true;
            // 
            // menuCartPrice
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.menuCartPrice.DefaultCellStyle = dataGridViewCellStyle16;
            this.menuCartPrice.Frozen = true;
            resources.ApplyResources(this.menuCartPrice, "menuCartPrice");
            this.menuCartPrice.Name = "menuCartPrice";
            // 
            // table_item_id
            // 
            resources.ApplyResources(this.table_item_id, "table_item_id");
            this.table_item_id.Name = "table_item_id";
            // 
            // marked
            // 
            resources.ApplyResources(this.marked, "marked");
            this.marked.Name = "marked";
            // 
            // Form1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ControlBox = false;
            this.Controls.Add(this.contTopLevel);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnFormKeyDown);
            this.panel1.ResumeLayout(false);
            this.contTopLevel.ResumeLayout(false);
            this.contTopLevel.PerformLayout();
            this.pnlEntreeAway.ResumeLayout(false);
            this.pnlFlashTable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flashTables)).EndInit();
            this.pnlOrderAway.ResumeLayout(false);
            this.pnladmin.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.pnltab.ResumeLayout(false);
            this.pnltab.PerformLayout();
            this.pnlchargebill.ResumeLayout(false);
            this.pnlchargebill.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbbillpayhelp)).EndInit();
            this.perpelpanel.ResumeLayout(false);
            this.perpelpanel.PerformLayout();
            this.customerdetail.ResumeLayout(false);
            this.customerdetail.PerformLayout();
            this.searchbox.ResumeLayout(false);
            this.searchbox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbhelp)).EndInit();
            this.whitepanel.ResumeLayout(false);
            this.whitepanel.PerformLayout();
            this.searchcontrol.ResumeLayout(false);
            this.searchcontrol.PerformLayout();
            this.numericpad.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.leftcontrol.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.contTopPanel.ResumeLayout(false);
            this.contTopPanel.PerformLayout();
            this.contCheckoutInsert.ResumeLayout(false);
            this.pnlvip.ResumeLayout(false);
            this.pnlvip.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.GBSplitPayment.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.gbaapayment.ResumeLayout(false);
            this.gbaapayment.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.checkoutrightpanel.ResumeLayout(false);
            this.checkoutrightpanel.PerformLayout();
            this.contMenuInsert.ResumeLayout(false);
            this.contMenuInsert.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.pnlchange.ResumeLayout(false);
            this.pnlchange.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.contPaymentInsert.ResumeLayout(false);
            this.contPaymentInsert.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mycart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.menuCart)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

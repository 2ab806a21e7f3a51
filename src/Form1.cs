/*
 * Holds the instance state of a Windows Forms form: fields for its buttons, text boxes, labels,
 * panels, grids and list views, three ADO.NET objects for SQL Server access, and a long run of
 * double amounts, int ids and bool flags that any instance method of the class can read and
 * change. Only m_lastFocused is given an initial value here. Every other double starts at 0.0,
 * every int at 0, every bool at false and every reference at null until something assigns it. Two
 * user32 functions are imported, one to post window messages and one to bring a window to the
 * front. Dispose releases the components container before handing off to the base Form.
 */
using System;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.SqlClient;
using Microsoft.Win32;
using System.Threading;

using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Management;


namespace RALVOLIX
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Container for non-control components registered with it. It stays null until something
		/// creates it, which is why Dispose checks it before use.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Each control field from here on is null until assigned. Because they are instance
		/// fields, every method of the form that touches, say, txtCash works on the same TextBox
		/// object, so a value typed or set in one handler is visible to all the others.
		/// </summary>
		private System.Windows.Forms.Panel contTopLevel;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button buttonCheckout;
		private System.Windows.Forms.Panel contPaymentInsert;
		private System.Windows.Forms.TableLayoutPanel contPaymntInputTable;
		private System.Windows.Forms.TextBox txtCredit;
		private System.Windows.Forms.TextBox txtCashout;
		private System.Windows.Forms.TextBox txtEftpos;
		private System.Windows.Forms.TextBox txtCash;
		private System.Windows.Forms.TextBox txtCheque;
		private System.Windows.Forms.Button SplitButton;
		private System.Windows.Forms.TextBox SplitNum;
		private System.Windows.Forms.Button btnSplitByMenu;
		private System.Windows.Forms.TextBox txtPerson;
		private System.Windows.Forms.TextBox textBox8;
		private System.Windows.Forms.Panel contMenuInsert;
		/// <summary>
		/// menuCart, cart and mycart are the three fields of type MyDataGridView. Which column
		/// fields belong to which of them is not fixed by these declarations.
		/// </summary>
		private MyDataGridView menuCart;
		private System.Windows.Forms.Label MenuInsertLabel;
		private System.Windows.Forms.Panel checkoutrightpanel;
		private System.Windows.Forms.Panel contCheckoutInsert;
		private System.Windows.Forms.RichTextBox BalanceDispBox;
		private System.Windows.Forms.TextBox textReservation;
		private System.Windows.Forms.Button btnSaveReservation;
		private System.Windows.Forms.Label MemberShipName;
		private System.Windows.Forms.TextBox txtDiscountPercent;
		private System.Windows.Forms.TextBox txtDiscountTotal;
		private System.Windows.Forms.Button btnApplyDiscount;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox gbaapayment;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Label labelChange;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label labelAEValue;
		private System.Windows.Forms.Label labelAE;
		private MyDataGridView cart;
		private System.Windows.Forms.Button btnSetTotal;
		private System.Windows.Forms.Button btnDis;
		private System.Windows.Forms.Button btnCashP;
		private System.Windows.Forms.Button btnEftposP;
		private System.Windows.Forms.Button btnChequeP;
		private System.Windows.Forms.Button btnCashout;
		private System.Windows.Forms.Button btnCrP;
		private System.Windows.Forms.Button btnCashSale;
		private System.Windows.Forms.Button txt;
		private System.Windows.Forms.Button btnDailySummary;
		/// <summary>
		/// A System.Windows.Forms.Timer raises Tick through the UI thread's message loop. Tick
		/// handlers can therefore touch controls directly, but no Tick is delivered while that
		/// thread is busy in another handler.
		/// </summary>
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Label lblPTableNum;
		private System.Windows.Forms.Button btnInv;
		private System.Windows.Forms.Button btnRefund;
		private System.Windows.Forms.Label lblEftpos;
		private System.Windows.Forms.TextBox txtAuthrized;
		private System.Windows.Forms.TextBox txtTips;
		private System.Windows.Forms.Button Tips;
		private System.Windows.Forms.Label labelTips;
		private System.Windows.Forms.Button btnMisc;
		private System.Windows.Forms.TextBox MemberShipID;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.FlowLayoutPanel flpExtra;
		private System.Windows.Forms.Label VIPname;
		private System.Windows.Forms.Label labelMembership;
		private System.Windows.Forms.Label labelMember;
		private System.Windows.Forms.Button btnRelease;
		/// <summary>
		/// Column objects like these define a grid's columns, not its data. Cell values live in
		/// each row's Cells collection and are reached through the column's Index or Name.
		/// </summary>
		private System.Windows.Forms.DataGridViewTextBoxColumn menuCartCode;
		private System.Windows.Forms.DataGridViewTextBoxColumn menuCartDesc;
		private System.Windows.Forms.DataGridViewTextBoxColumn menuCartPrice;
		private System.Windows.Forms.DataGridViewTextBoxColumn table_item_id;
		private System.Windows.Forms.DataGridViewTextBoxColumn marked;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
		private System.Windows.Forms.Label lblTime;
		private System.Windows.Forms.Label lblDate;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Button btn40;
		private System.Windows.Forms.Button btn20;
		private System.Windows.Forms.Button btn10;
		private System.Windows.Forms.Button btn5;
		private System.Windows.Forms.Label LabelTotalPaid;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label BalanceDispTotalPaid;
		private System.Windows.Forms.Label BalanceDispTotalCost;
		private System.Windows.Forms.Label LabelTotalPrice;
		private System.Windows.Forms.Label labelBalance;
		private System.Windows.Forms.Button btn100;
		private System.Windows.Forms.Button btn50;
		private System.Windows.Forms.Label lblOrderNumber;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Button btn9;
		private System.Windows.Forms.Button btn8;
		private System.Windows.Forms.Button btn7;
		private System.Windows.Forms.Button btn6;
		private System.Windows.Forms.Button btn5p;
		private System.Windows.Forms.Button btn4;
		private System.Windows.Forms.Button btn1;
		private System.Windows.Forms.Button btn3;
		private System.Windows.Forms.Button btn2;
		private System.Windows.Forms.Button btn0;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnDot;
		private System.Windows.Forms.Button btn00;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btn_penter;
		private System.Windows.Forms.Button btnCat2;
		private System.Windows.Forms.Button btnCat1;
		private System.Windows.Forms.Button btnCat3;
		private System.Windows.Forms.Button btnMain;
		private System.Windows.Forms.FlowLayoutPanel contTableLayout;
		private System.Windows.Forms.Label lbltblid;
		private System.Windows.Forms.Button btnPayByPoint;
		private System.Windows.Forms.Panel numericpad;
		private System.Windows.Forms.Button btnnum9;
		private System.Windows.Forms.Button btnnum8;
		private System.Windows.Forms.Button btnnum7;
		private System.Windows.Forms.Button btnnum5;
		private System.Windows.Forms.Button btnnum4;
		private System.Windows.Forms.Button btnnum3;
		private System.Windows.Forms.Button btnnum2;
		private System.Windows.Forms.Button btnnum1;
		private System.Windows.Forms.Button btnnum6;
		private System.Windows.Forms.Button btnnum00;
		private System.Windows.Forms.Button btnnum0;
		private System.Windows.Forms.Button btnnumdoc;
		private System.Windows.Forms.Button btnnumdel;
		private System.Windows.Forms.Button btnnumclose;
		private System.Windows.Forms.Button btnnument;
		private System.Windows.Forms.Button btnkeye;
		private System.Windows.Forms.Button btnkeyw;
		private System.Windows.Forms.Button btnkeyq;
		private System.Windows.Forms.Button btnkeyy;
		private System.Windows.Forms.Button btnkeyt;
		private System.Windows.Forms.Button btnkeyr;
		private System.Windows.Forms.Button btnkeyp;
		private System.Windows.Forms.Button btnkeyo;
		private System.Windows.Forms.Button btnkeyi;
		private System.Windows.Forms.Button btnkeyu;
		private System.Windows.Forms.Button btnkeyf;
		private System.Windows.Forms.Button btnkeyd;
		private System.Windows.Forms.Button btnkeys;
		private System.Windows.Forms.Button btnkeya;
		private System.Windows.Forms.Button btnkeyj;
		private System.Windows.Forms.Button btnkeyh;
		private System.Windows.Forms.Button btnkeyg;
		private System.Windows.Forms.Button btnkeyc;
		private System.Windows.Forms.Button btnkeyx;
		private System.Windows.Forms.Button btnkeyz;
		private System.Windows.Forms.Button btnkeyl;
		private System.Windows.Forms.Button btnkeyk;
		private System.Windows.Forms.Button btnkeym;
		private System.Windows.Forms.Button btnkeyn;
		private System.Windows.Forms.Button btnkeyb;
		private System.Windows.Forms.Button btnkeyv;
		private System.Windows.Forms.Button btnkeyspace;
		private System.Windows.Forms.Button btnkeyhash;
		private System.Windows.Forms.Button btnkeystar;
		private System.Windows.Forms.Button btnkeyclear;
		private System.Windows.Forms.Panel pnladmin;
		private System.Windows.Forms.Button btnbackoffice;
		private System.Windows.Forms.Button btnrefundnew;
		private System.Windows.Forms.Button btninvtrace;
		private System.Windows.Forms.Button btnupdateprice;
		private System.Windows.Forms.Button btndailyreport;
		private System.Windows.Forms.Button btnsetting;
		private System.Windows.Forms.Button btnexit;
		private System.Windows.Forms.Label total_display;
		private System.Windows.Forms.TextBox barcode;
		private System.Windows.Forms.Label lblTotalAmountTitle;
		private System.Windows.Forms.Label lblOrderItem;
		private System.Windows.Forms.Label lblOrderQtyF;
		private System.Windows.Forms.Label lblTotalOrder;
		private System.Windows.Forms.Label lblOrderQty;
		private System.Windows.Forms.FlowLayoutPanel contRightPlane;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.Button btnpaymentholiday;
		private System.Windows.Forms.Button btnpayaa;
		private System.Windows.Forms.Button btnpaymentcredit;
		private System.Windows.Forms.Button btnpaymentcharge;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button btn30;
		private System.Windows.Forms.Button btn15;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.Panel pnlchange;
		private System.Windows.Forms.TextBox txtother;
		private System.Windows.Forms.Button btnOther;
		private System.Windows.Forms.Button btnSplitByPerson;
		private System.Windows.Forms.RichTextBox rtbadvancemsg;
		private System.Windows.Forms.FlowLayoutPanel flpholiday;
		private System.Windows.Forms.Panel pnltab;
		private System.Windows.Forms.Button searchall;
		private System.Windows.Forms.Button btnsearchphone;
		private System.Windows.Forms.Button btnsearchname;
		private System.Windows.Forms.Button btnsearchbyid;
		private System.Windows.Forms.TextBox txtsearchbox;
		private System.Windows.Forms.Button searchhide;
		/// <summary>
		/// A ListView's ColumnHeader objects only supply headings and widths. The text shown under
		/// each one comes from ListViewItem.SubItems, matched to the columns by position, so the
		/// order in which columns and subitems are added must agree.
		/// </summary>
		private System.Windows.Forms.ListView lvsearch;
		private System.Windows.Forms.ColumnHeader id;
		private System.Windows.Forms.ColumnHeader trading_name;
		private System.Windows.Forms.ColumnHeader name;
		private System.Windows.Forms.ColumnHeader phone;
		private System.Windows.Forms.ColumnHeader balance;
		private System.Windows.Forms.Label lblfax;
		private System.Windows.Forms.Label lblmobile;
		private System.Windows.Forms.Label lblphone;
		private System.Windows.Forms.TextBox txttradingname;
		private System.Windows.Forms.Label lblcustName;
		private System.Windows.Forms.TextBox txtsearchcustomerbalance;
		private System.Windows.Forms.RichTextBox rtbcustadd;
		private System.Windows.Forms.Label lblcustomerphone;
		private System.Windows.Forms.Label lblcustomername;
		private System.Windows.Forms.Label lblcustomerfax;
		/// <summary>
		/// Same pairing rule as lvsearch: each item's subitems line up by position with inv,
		/// datetime and amount.
		/// </summary>
		private System.Windows.Forms.ListView invoicechecklist;
		private System.Windows.Forms.ColumnHeader inv;
		private System.Windows.Forms.ColumnHeader datetime;
		private System.Windows.Forms.ColumnHeader amount;
		private System.Windows.Forms.Panel searchcontrol;
		private System.Windows.Forms.Button btnprinttransation;
		private System.Windows.Forms.Button btnpaybill;
		private System.Windows.Forms.Button btnpaycurrentbill;
		private System.Windows.Forms.Button btnshowsearchbox;
		private System.Windows.Forms.Label lblpaid;
		private System.Windows.Forms.Label lblcardid;
		private System.Windows.Forms.Button btnsearchdel;
		private System.Windows.Forms.TextBox txtchargepay;
		private System.Windows.Forms.Label lblinvoicechecked;
		private System.Windows.Forms.Button btnchargebill;
		private System.Windows.Forms.Label lblinvoicelistamount;
		private System.Windows.Forms.Panel customerdetail;
		private System.Windows.Forms.Button btncustomerinforclose;
		private System.Windows.Forms.Label pnltitlecsustomerdetail;
		private System.Windows.Forms.Panel searchbox;
		private System.Windows.Forms.Label lblsearchcutomerpnltitle;
		private System.Windows.Forms.PictureBox pbhelp;
		private System.Windows.Forms.Panel pnlchargebill;
		private System.Windows.Forms.PictureBox pbbillpayhelp;
		private System.Windows.Forms.Label lblbillpaytitle;
		private System.Windows.Forms.Button btnbillpayclose;
		private System.Windows.Forms.Label lbltabwindowtitle;
		private System.Windows.Forms.Panel whitepanel;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtcurrentorder;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label lblunpiadinvtotal;
		private System.Windows.Forms.TextBox txtaccountbalance;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Button btnPaybyCredit;
		private System.Windows.Forms.Label lblcreditpay;
		private System.Windows.Forms.Button btnchargbycredit;
		private System.Windows.Forms.Label lblchargebycreditapply;
		private System.Windows.Forms.Panel perpelpanel;
		private System.Windows.Forms.FlowLayoutPanel flwpanelmain;
		private System.Windows.Forms.Button btnaddnewcustomer;
		private System.Windows.Forms.FlowLayoutPanel flpLeftCat;
		private System.Windows.Forms.FlowLayoutPanel flncurrentcat;
		private System.Windows.Forms.FlowLayoutPanel flnitemextra;
		private System.Windows.Forms.FlowLayoutPanel flnextraitem;
		private System.Windows.Forms.TextBox txtText;
		private System.Windows.Forms.Button btnleft3;
		private System.Windows.Forms.Panel contTopPanel;
		private System.Windows.Forms.Label SalesName;
		private System.Windows.Forms.Label labelPoints;
		private System.Windows.Forms.Label companyName;
		private System.Windows.Forms.Label lblSales;
		private System.Windows.Forms.Button btnEftpos;
		private System.Windows.Forms.Label TopPanelMembership;
		private System.Windows.Forms.Panel pnlvip;
		private System.Windows.Forms.Label lblviptitle;
		private System.Windows.Forms.Button btndiscount;
		private System.Windows.Forms.Label lbldiscrate;
		private System.Windows.Forms.Label lblviplbl;
		private System.Windows.Forms.Label lbltotaldiscount;
		private System.Windows.Forms.FlowLayoutPanel mainpanel;
		private System.Windows.Forms.Button btnClock;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Button button4;
		private System.Windows.Forms.RichTextBox rtbmsg;
		private System.Windows.Forms.Label lblselectinvoice;
		private System.Windows.Forms.Label lblmobilephone;
		private System.Windows.Forms.GroupBox GBSplitPayment;
		private System.Windows.Forms.Button SplitByPerson;
		private System.Windows.Forms.Button SplitByMenu;
		private MyDataGridView mycart;
		private System.Windows.Forms.ColumnHeader mobile;
		private System.Windows.Forms.Button btnpaychargebill;
		private System.Windows.Forms.Button btnX;
		private System.Windows.Forms.Button btnSync;
		private System.Windows.Forms.Button button5;
		private System.Windows.Forms.Label lblTid;
		private System.Windows.Forms.Panel pnlOrderAway;
		private System.Windows.Forms.Button btndelivery;
		private System.Windows.Forms.Button btnpickup;
		private System.Windows.Forms.Button button8;
		private System.Windows.Forms.Label lbname;
		private System.Windows.Forms.Button button6;
		private System.Windows.Forms.Panel panel11;
		private System.Windows.Forms.Button button7;
		private System.Windows.Forms.Button btnUnselectAll;
		private System.Windows.Forms.Button btnSelectAll;
		private System.Windows.Forms.Button btnReverse;
		private System.Windows.Forms.Panel panel12;
		private System.Windows.Forms.Button button9;
		private System.Windows.Forms.DataGridViewTextBoxColumn myCode;
		private System.Windows.Forms.DataGridViewTextBoxColumn myDescription;
		private System.Windows.Forms.DataGridViewTextBoxColumn myPrice;
		private System.Windows.Forms.DataGridViewTextBoxColumn dis;
		private System.Windows.Forms.DataGridViewTextBoxColumn myTableItemId;
		private System.Windows.Forms.DataGridViewTextBoxColumn myMarked;
		private System.Windows.Forms.DataGridViewTextBoxColumn myMenuId;
		private System.Windows.Forms.Button btnAwayMain;
		private System.Windows.Forms.Button btnAwayEntry;
		private System.Windows.Forms.Panel pnlEntreeAway;
		private System.Windows.Forms.Button button10;
		/// <summary>
		/// Wraps an ActiveX control, and hosting ActiveX controls in Windows Forms requires the UI
		/// thread to run in a single-threaded apartment.
		/// </summary>
		private AxShockwaveFlashObjects.AxShockwaveFlash flashTables;
		private System.Windows.Forms.Button btnReservation;
		private System.Windows.Forms.Panel leftcontrol;
		private System.Windows.Forms.Button BtnDisc;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.Button btnPay;
		private System.Windows.Forms.Button btnleft7;
		private System.Windows.Forms.Button btnleft5;
		private System.Windows.Forms.Button btnleft4;
		private System.Windows.Forms.Button btnleft2;
		private System.Windows.Forms.Button btnleft1;
		private System.Windows.Forms.Button btntakeaway;
		private System.Windows.Forms.Button btntext;
		private System.Windows.Forms.Button btnqty;
		private System.Windows.Forms.Button btnpricechange;
		private System.Windows.Forms.Button btndown;
		private System.Windows.Forms.Button btnup;
		private System.Windows.Forms.Button btnitemdel;
		private System.Windows.Forms.Button btnextraleft;
		private System.Windows.Forms.Button btn_bill;
		private System.Windows.Forms.Button btnSeat;
		/// <summary>
		/// Seventeen column fields, from cc_code to cc_is_special, are declared in a row here. All
		/// are text box columns except cc_del.
		/// </summary>
		private System.Windows.Forms.DataGridViewTextBoxColumn cc_code;
		private System.Windows.Forms.DataGridViewTextBoxColumn cc_supplier_code;
		private System.Windows.Forms.DataGridViewTextBoxColumn cc_name;
		private System.Windows.Forms.DataGridViewTextBoxColumn cc_seat;
		private System.Windows.Forms.DataGridViewTextBoxColumn cc_price;
		private System.Windows.Forms.DataGridViewTextBoxColumn cc_price_org;
		private System.Windows.Forms.DataGridViewTextBoxColumn cc_dis;
		private System.Windows.Forms.DataGridViewTextBoxColumn cc_qty;
		private System.Windows.Forms.DataGridViewTextBoxColumn cc_total;
		/// <summary>
		/// Clicking a cell in a DataGridViewButtonColumn does not raise a Click event of its own.
		/// It arrives as the grid's CellClick and CellContentClick with that column's index, so the
		/// handler must test the column index.
		/// </summary>
		private System.Windows.Forms.DataGridViewButtonColumn cc_del;
		private System.Windows.Forms.DataGridViewTextBoxColumn cc_name_en;
		private System.Windows.Forms.DataGridViewTextBoxColumn cc_name_cn;
		private System.Windows.Forms.DataGridViewTextBoxColumn cc_is_promotion;
		private System.Windows.Forms.DataGridViewTextBoxColumn cc_last;
		private System.Windows.Forms.DataGridViewTextBoxColumn cc_mandetory;
		private System.Windows.Forms.DataGridViewTextBoxColumn cc_is_dis;
		private System.Windows.Forms.DataGridViewTextBoxColumn cc_is_special;
		private System.Windows.Forms.Button btnReturn;
		private System.Windows.Forms.Panel pnlFlashTable;
		private System.Windows.Forms.Button btntakaway;
		/// <summary>
		/// One connection object shared through a field. By default only one open data reader can
		/// be active on it at a time, so overlapping commands on it must be finished in turn.
		/// </summary>
		private System.Data.SqlClient.SqlConnection myConnection;
		/// <summary>
		/// SqlDataAdapter.Fill opens the connection of its SelectCommand if it is closed and closes
		/// it again afterwards. If the connection is already open, Fill leaves it open.
		/// </summary>
		private System.Data.SqlClient.SqlDataAdapter myAdapter;
		/// <summary>
		/// A SqlCommand runs against whatever connection is assigned to its Connection property.
		/// ExecuteReader, ExecuteNonQuery and ExecuteScalar need that connection to be open first,
		/// unlike the adapter's Fill.
		/// </summary>
		private System.Data.SqlClient.SqlCommand myCommand;
		
		// viriables for payment;
		int m_nCurrentCart;
		/// <summary>
		/// All amounts in this block are double, starting at 0.0. A value such as 0.1 has no exact
		/// binary form, so a sum like 0.1 + 0.2 evaluates to 0.30000000000000004 rather than 0.3.
		/// </summary>
		double m_dTotal;
		double m_dGstTotal;
		double m_dTotalOrg;
		double m_dTotalPaid;
		double m_dVolumnSumPrice;
		/// <summary>
		/// Cash, Eftpos, Cashout, Credit and Cheque each have three doubles: a plain one here, a
		/// SplitTotal one below, and a Total one further down. Nothing in the declarations ties the
		/// three together, so each assignment has to keep them consistent.
		/// </summary>
		double m_dCash;	
		double m_dEftpos;	
		double m_dCashout;		
		double m_dCredit;		
		double m_dCheque;		
		double m_dCharge;	
		double m_dCreditApply;	
		double m_dCashSplitTotal;	
		double m_dEftposSplitTotal;	
		double m_dCashoutSplitTotal;	
		double m_dCreditSplitTotal;	
		double m_dChequeSplitTotal;	
		/// <summary>
		/// Tips have a single amount and a running total, with no split counterpart.
		/// </summary>
		double m_dTips;
		double m_dTipsTotal;
		double m_dSplitDivideOK;
		double m_dCashTotal; //total payment;
		double m_dEftposTotal; //total payment;
		double m_dCashoutTotal;	//total payment;
		double m_dCreditTotal;	//total payment;
		double m_dChequeTotal;	//total payment;
		double m_dChargeTotal;	
		double m_dCreditApplyTotal;	
		
		/// <summary>
		/// Special, discount and applied-discount amounts, each starting at 0.0.
		/// </summary>
		double m_dSpecialTotal;
		double m_dDiscountTotal;
		double m_dDisApply;

		/// <summary>
		/// Rounding is held both per payment and as a total, mirroring the payment-type pairs
		/// above.
		/// </summary>
		double m_dRounding;
		double m_dRoundingTotal;

		/// <summary>
		/// Order total and final balance are separate fields, so reading one does not reflect a
		/// change made to the other.
		/// </summary>
		double m_dOrderTotal;
		double m_dFinalBalance;
		/// <summary>
		/// Until assigned these ids read 0. Code that reads them cannot tell an unset id from a
		/// stored 0 without some other flag.
		/// </summary>
		int m_nCardId;		// used for membership system;
		int m_nSalesId;		// used for membership system;
		int m_nOrderId;		// used for membership system;
		/// <summary>
		/// Stored as a double. Whole numbers are exact in a double only up to 2^53, which is
		/// 9,007,199,254,740,992, so reference numbers up to that size round-trip unchanged.
		/// </summary>
		double m_dPosRefLatest;	//to keep track of last pos reference no;
		bool m_bPaymentEftpos;	//used to check on btn4;
		bool m_bPaymentCredit;	//used to check on btn4;
		bool m_bPaymentCashOut;	//used to check on btn4;
		/// <summary>
		/// Payment flags in this group start false, so each payment path is off until something
		/// sets it.
		/// </summary>
		bool m_bPay;

		/// <summary>
		/// Language and description flags default to false and 0, which is the state every method
		/// sees before any setting is loaded.
		/// </summary>
		bool m_bChineseDesc;
		bool m_bMemberOk;
		/// <summary>
		/// The only field in this block marked public, so it is the only one that code outside
		/// Form1 can read or set directly. All the others have no modifier and are therefore
		/// private.
		/// </summary>
		public bool m_bBeDisced;
		/// <summary>
		/// Default 0 until assigned.
		/// </summary>
		int m_nLanguageMode;
		int m_nCartCurrentRow;
		int maxCats;
		/// <summary>
		/// Both ints start at 0.
		/// </summary>
		int n_RID;
		int n_Icode;
		/// <summary>
		/// An int counter that starts at 0.
		/// </summary>
		int m_nPaymentMenuLeft;
		/// <summary>
		/// m_bSplitByPerson and m_bSplitByMenu are independent bools. Nothing in their declaration
		/// stops both being true at once, so callers must clear one when setting the other if only
		/// one mode is meant.
		/// </summary>
		bool m_bSplitByPerson;
		bool m_bSplitByMenu;
		/// <summary>
		/// Starts at 0.0 like the other amounts.
		/// </summary>
		double m_dSplitTotal;
		/// <summary>
		/// Defaults to false until assigned.
		/// </summary>
		bool m_bBarcode;
		bool m_bOnlyPay;	// key = PERMIT_PAYMENT;
		bool m_bWaste;		// test;

		// Print Receipt
		int m_nPDAPrintCheck;
		/// <summary>
		/// False by default, so nothing here marks a receipt as printed.
		/// </summary>
		bool m_bSettledPrint;
		/// <summary>
		/// Starts at 0.
		/// </summary>
		int m_NumReceipt;

		// Get Customer Paid
		double m_dCustomerPaidItem;
		/// <summary>
		/// Setting null explicitly has the same effect as the default for a reference field. It
		/// holds a Control, so any control type can be stored in it.
		/// </summary>
		Control m_lastFocused = null;


		// key
		bool m_bTrial;
		/// <summary>
		/// All three key flags start false. Until they are set, the form reads as neither trial,
		/// expired nor invalid.
		/// </summary>
		bool m_bTrialExpired;
		bool m_bKeyInvalid;

		//MakePayment
		int m_iEftposLog;	// = 0, checking;

		// feature for table 
		bool m_bTabPayment; // button to show payment features for tab;
		/// <summary>
		/// Tab feature flags. Each starts false, so every tab-related mode is off on a new form.
		/// </summary>
		bool m_bTabPaymentBills; // button to show bills features for tab;
		bool m_bTabPaybyCredit;
		bool m_bTabCreditApply;
		bool m_bChargebycredit;
		bool m_bShowMainAll;
		bool m_bPrintLastReceipt;
		bool m_bText;

		/// <summary>
		/// Starts at 0, which is also the index of a first item, so an unset value looks the same
		/// as a selection of the first entry.
		/// </summary>
		int lastSelectIndex;
		/// <summary>
		/// Both item flags start false.
		/// </summary>
		bool m_bMandetory;
		bool m_bTakeAwayItem;

		/// <summary>
		/// m_bPickup and m_bTakeaway are separate bools with no shared value, so each can change
		/// without the other.
		/// </summary>
		bool m_bPickup;

		bool m_bTakeaway;

		/// <summary>
		/// Both start false.
		/// </summary>
		bool m_bDiscount;
		bool m_bBackOffice;

		/// <summary>
		/// Starts false.
		/// </summary>
		bool m_isTab;
		/// <summary>
		/// Cells of a DataGridViewCheckBoxColumn hold a bool, or null before being set, unless
		/// ThreeState is on, in which case they hold a CheckState.
		/// </summary>
		DataGridViewCheckBoxColumn m_dgvCheck;
		/// <summary>
		/// A single CheckBox reference, null until assigned.
		/// </summary>
		CheckBox m_ckBox;
		/// <summary>
		/// Starts false.
		/// </summary>
		bool m_bDirectSplitPay;

		/// <summary>
		/// PostMessage places the message in the queue of the thread that owns hwnd and returns at
		/// once, without waiting. The window handles it later in its own message loop, so the
		/// caller sees only whether posting succeeded (nonzero), never the outcome of handling it.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Unicode)]
		public static extern IntPtr PostMessage(IntPtr hwnd, int wMsg, IntPtr wParam, IntPtr lParam);

		/// <summary>
		/// Windows restricts which processes may take the foreground. The call can return false and
		/// leave focus where it was, for instance when the calling process is not the one the user
		/// last interacted with.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Unicode)]
		static extern bool SetForegroundWindow(IntPtr hWnd);

		/// <summary>
		/// Standard dispose pattern: disposing is true when called through Dispose() and false when
		/// called from a finalizer.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed objects are released only when disposing is true, because during
			// finalization they may already have been collected. The null test covers forms where
			// no components container was ever created.
			if (disposing && components != null)
			{
				// Disposing the container disposes every component that was added to it.
				components.Dispose();
			}
			// Runs whether disposing is true or false, so the base Form always releases its window
			// handle and, when disposing, its child controls.
			base.Dispose(disposing);
		}
		
	}
}

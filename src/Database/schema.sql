-- Database of the till: tables, the payment procedure and the rows needed before any data is entered.
-- Run it into an empty database (Initial Catalog gpsoapr09 by default).

CREATE TABLE settings (name nvarchar(100), value nvarchar(max))
CREATE TABLE site_pages (id int, name nvarchar(100), text nvarchar(max))
CREATE TABLE catalog (seq int, cat nvarchar(100))
CREATE TABLE enum (id int, class nvarchar(50), name nvarchar(100))
CREATE TABLE code_relations (code int NOT NULL, name nvarchar(255), name_cn nvarchar(255), cat nvarchar(100),
    s_cat nvarchar(100), ss_cat nvarchar(100), barcode nvarchar(100), supplier nvarchar(100), supplier_code nvarchar(100),
    supplier_price money NOT NULL DEFAULT 0, price1 money, special_price money, is_special bit DEFAULT 0,
    has_scale bit NOT NULL DEFAULT 0, is_mandatory bit DEFAULT 0, skip bit DEFAULT 0, is_cut_sp bit DEFAULT 0,
    is_addup bit DEFAULT 0, is_main bit DEFAULT 0, brand nvarchar(100), tax_rate float DEFAULT 0, bom_id int NULL)
CREATE TABLE code_branch (code int, branch_id int, inactive bit DEFAULT 0, price1 money, special bit NOT NULL DEFAULT 0,
    special_price money, special_price_begin_date datetime, special_price_end_date datetime,
    promo_day0 bit DEFAULT 0, promo_day1 bit DEFAULT 0, promo_day2 bit DEFAULT 0, promo_day3 bit DEFAULT 0,
    promo_day4 bit DEFAULT 0, promo_day5 bit DEFAULT 0, promo_day6 bit DEFAULT 0)
CREATE TABLE branch (id int, activated bit)
CREATE TABLE tables (id int, name nvarchar(50), customer nvarchar(100), phone nvarchar(50), mobile nvarchar(50),
    address1 nvarchar(255), address2 nvarchar(255), address3 nvarchar(255), pickup_time nvarchar(50),
    reservation nvarchar(max), activate bit DEFAULT 1, card_id int DEFAULT 0, discount_rate float NOT NULL DEFAULT 1)
CREATE TABLE table_item (id int IDENTITY(1,1), table_id int, code int, name nvarchar(255), name_org nvarchar(255),
    seat nvarchar(50), price money, price_org money, discount money, qty float, supplier_code nvarchar(100),
    dept nvarchar(100), k_print bit DEFAULT 0, is_special bit DEFAULT 0, order_id int, paid_by_split bit DEFAULT 0)
CREATE TABLE printting (print_table_item_id int, print_qty float, print_last_printed_qty float,
    print_item_last_printed nvarchar(255))
CREATE TABLE kitchen_item (id int IDENTITY(1,1), kid int, table_id int, code int, name nvarchar(255),
    name_org nvarchar(255), qty float, dept nvarchar(100), kitchen_order_id int NULL, is_paid bit NULL,
    order_time datetime)
CREATE TABLE printer_mapping (id int, printer nvarchar(100), depart nvarchar(100), qty int)
CREATE TABLE table_reservation (id int IDENTITY(1,1), table_id int, date datetime)
CREATE TABLE print_pda (id int IDENTITY(1,1), table_id int)
CREATE TABLE extra_option (id int IDENTITY(1,1), oid int, kid int, table_id int, name nvarchar(255), qty float,
    price money, special_cat_id int, is_special bit DEFAULT 0)
CREATE TABLE code_extra (id int, name nvarchar(255), is_special bit DEFAULT 0, seq int)
CREATE TABLE code_extra_option (id int, extra_id int, name nvarchar(255), seq int)
CREATE TABLE code_extra_data (id int, code int, option_id int, price money, inactive bit DEFAULT 0,
    is_mandatory bit DEFAULT 0)
CREATE TABLE extra_option_cat (extra_id int, cat nvarchar(100))
CREATE TABLE item_mandetory (extra_id int, extra_option_id int, item_row int, item_code int)
CREATE TABLE card (id int IDENTITY(1,1), type int, name nvarchar(255), trading_name nvarchar(255),
    barcode nvarchar(100), phone nvarchar(50), fax nvarchar(50), mobile nvarchar(50), address1 nvarchar(255),
    address2 nvarchar(255), address3 nvarchar(255), city nvarchar(100), discount float DEFAULT 0,
    gst_rate float DEFAULT 0, balance money DEFAULT 0,
    -- staff cards (type 2): the supervisor rights adminLogin checks
    can_refund bit NOT NULL DEFAULT 0, can_discount bit NOT NULL DEFAULT 0, can_report bit NOT NULL DEFAULT 0,
    can_backoffice bit NOT NULL DEFAULT 0)
CREATE TABLE orders (id int IDENTITY(1,1), number int, branch int, card_id int, sales int, unchecked bit,
    station_id nvarchar(50), table_name nvarchar(50), total_discount float, order_deleted bit DEFAULT 0,
    invoice_number int, status int, freight money, po_number nvarchar(100), shipping_method nvarchar(100),
    pick_up_time nvarchar(50), agent nvarchar(100), shipto nvarchar(max), sales_note nvarchar(max),
    special_shipto bit DEFAULT 0, system bit DEFAULT 0)
CREATE TABLE order_item (id int, code int, item_name nvarchar(255), commit_price money, quantity float,
    supplier nvarchar(100), supplier_code nvarchar(100), supplier_price money, order_total money,
    station_id nvarchar(50), cat nvarchar(100), s_cat nvarchar(100), ss_cat nvarchar(100), tax_rate float,
    kit bit DEFAULT 0, krid int NULL, system bit NOT NULL DEFAULT 0)
CREATE TABLE invoice (id int IDENTITY(1,1), invoice_number int, branch int, type int, card_id int, price money,
    tax money, total money, amount_paid money, paid bit DEFAULT 0, commit_date datetime, special_shipto bit,
    shipto nvarchar(max), freight money, cust_ponumber nvarchar(100), shipping_method nvarchar(100),
    pick_up_time nvarchar(50), sales nvarchar(100), sales_note nvarchar(max), agent nvarchar(100))
CREATE TABLE sales (invoice_number int, code int, name nvarchar(255), quantity float, commit_price money,
    supplier nvarchar(100), supplier_code nvarchar(100), supplier_price money, system bit DEFAULT 0,
    kit bit DEFAULT 0, krid int NULL, normal_price money, sales_total money, station_id nvarchar(50),
    cat nvarchar(100), s_cat nvarchar(100), ss_cat nvarchar(100), tax_rate float)
CREATE TABLE stock_qty (code int, branch_id int, qty float)
CREATE TABLE bom_item (bom_id int, code int, qty float)
-- One row per payment transaction, written by cyvano_payment.
CREATE TABLE trans (id int IDENTITY(1,1), branch int, amount money, paid_by nvarchar(100), bank nvarchar(100),
    bank_branch nvarchar(100), dest int, amount_for_card_balance money, staff_id int, card_id int,
    payment_method int, invoice_number nvarchar(4000), payment_ref nvarchar(100), note nvarchar(255),
    finance money, credit money, refund bit, till_id int, table_id int, trans_date datetime)
CREATE TABLE tran_invoice (tran_id int, invoice_number int, amount money)
CREATE TABLE tran_detail (id int, invoice_number nvarchar(4000), table_id int)
CREATE TABLE account_payment (id int IDENTITY(1,1), card_id int, staff nvarchar(100), amount money,
    payment_method nvarchar(50), trans_id int, invoice nvarchar(4000))
CREATE TABLE manual_payment (id int, item_code int, item_name nvarchar(255), item_row_id int, item_price money,
    item_table int, paid bit NOT NULL DEFAULT 0, qty float, discount money)
CREATE TABLE manual_payment_paid_item (id int, item_code int, item_name nvarchar(255), item_row_id int,
    item_price money, item_table int, paid bit NOT NULL DEFAULT 0, qty float, discount money)
CREATE TABLE eftposlog (id int IDENTITY(1,1), elog nvarchar(max), ok bit, inv_number nvarchar(4000), till nvarchar(50))
CREATE TABLE ebutton (id int, name nvarchar(100), code int, color int)
CREATE TABLE tillstart (id int IDENTITY(1,1), inventory_date date, station_id nvarchar(20), amount money)
CREATE TABLE logit (id int IDENTITY(1,1), code nvarchar(100), codevalue nvarchar(max), strDate datetime,
    loguser nvarchar(100), codeid int, machine_name nvarchar(100), machine_ip nvarchar(50))
GO

-- Records one payment and returns its transaction id. A sale's payment leaves tran_detail.invoice_number
-- empty and tran_invoice.invoice_number 0 until the invoice is created; a bill payment ("101,102,") spreads
-- @amountList over those invoices.
CREATE PROCEDURE cyvano_payment
    @shop_branch int, @Amount money, @paid_by varchar(100), @bank varchar(100), @branch varchar(100),
    @nDest int, @amount_for_card_balance money, @staff_id int, @card_id int, @payment_method int,
    @invoice_number varchar(4000), @payment_ref varchar(100), @note varchar(255), @finance money,
    @credit money, @bRefund bit, @amountList varchar(4000), @table_id int = 0, @till_id int,
    @return_tran_id int OUTPUT
AS
BEGIN
    DECLARE @inv varchar(4000), @amt varchar(4000), @i int, @j int, @paid money
    SET @inv = ISNULL(@invoice_number, '')
    INSERT INTO trans (branch, amount, paid_by, bank, bank_branch, dest, amount_for_card_balance, staff_id, card_id,
        payment_method, invoice_number, payment_ref, note, finance, credit, refund, till_id, table_id, trans_date)
    VALUES (@shop_branch, @Amount, @paid_by, @bank, @branch, @nDest, @amount_for_card_balance, @staff_id, @card_id,
        @payment_method, @inv, @payment_ref, @note, @finance, @credit, @bRefund, @till_id, @table_id, GETDATE())
    SET @return_tran_id = SCOPE_IDENTITY()
    IF CHARINDEX(',', @inv) = 0
    BEGIN
        INSERT INTO tran_detail (id, invoice_number, table_id) VALUES (@return_tran_id, '', @table_id)
        INSERT INTO tran_invoice (tran_id, invoice_number, amount) VALUES (@return_tran_id, 0, @Amount)
    END
    ELSE
    BEGIN
        INSERT INTO tran_detail (id, invoice_number, table_id) VALUES (@return_tran_id, @inv, @table_id)
        SET @amt = ISNULL(@amountList, '') + ','
        WHILE CHARINDEX(',', @inv) > 0
        BEGIN
            SET @i = CHARINDEX(',', @inv)
            SET @j = CHARINDEX(',', @amt)
            SET @paid = CASE WHEN @j > 1 THEN CAST(SUBSTRING(@amt, 1, @j - 1) AS money) ELSE 0 END
            IF @i > 1
            BEGIN
                UPDATE invoice SET paid = CASE WHEN ISNULL(amount_paid, 0) + @paid >= total THEN 1 ELSE 0 END,
                    amount_paid = ISNULL(amount_paid, 0) + @paid
                    WHERE invoice_number = CAST(SUBSTRING(@inv, 1, @i - 1) AS int)
                INSERT INTO tran_invoice (tran_id, invoice_number, amount)
                    VALUES (@return_tran_id, CAST(SUBSTRING(@inv, 1, @i - 1) AS int), @paid)
            END
            SET @inv = SUBSTRING(@inv, @i + 1, 4000)
            SET @amt = CASE WHEN @j > 0 THEN SUBSTRING(@amt, @j + 1, 4000) ELSE '' END
        END
    END
END
GO

INSERT INTO settings (name, value) VALUES
    ('my_branch_id', '1'), ('Access_POS_PW_Control', '0'), ('Daily_Sum_PW_Ctrl', '0'),
    ('Open_Cash_Draw_PW_Ctrl', '0'), ('Disc_PW_Ctrl', '0'), ('Total_no_of_receipt_printout', '1'),
    ('total_no_of_receipt_printout', '1'), ('button_order', 'code'), ('payment_record_barcode', '9001'),
    ('round_price_no_cent', '5'), ('main_cat', 'Food'), ('holiday_rate_item', '9005'),
    ('cat1', 'Food'), ('cat2', 'Drinks'), ('cat3', 'Dessert'), ('Change_price_PW_Ctrl', '0'),
    ('discount_pw_ctrl', '0'), ('back_office', '0'), ('set_miscellaneous_code', '9002'), ('text_item', '9003'),
    ('takeaway_item', '9004'), ('button_color1', ''), ('button_color2', ''), ('button_color3', ''),
    ('button_color4', ''), ('button_color5', ''), ('button_color6', ''), ('button_color7', ''),
    ('button_color8', ''), ('button_color9', ''), ('button_color10', ''), ('maximum_discount_rate', '100'),
    ('pos_ref', '0'), ('order_number', '1')

INSERT INTO site_pages (id, name, text) VALUES
    (1, 'pos_receipt_header', 'TAX INVOICE' + CHAR(13) + CHAR(10) + 'Invoice: @@inv_num  Order: @@order_number'
        + CHAR(13) + CHAR(10) + 'Date: @@date @@time  Table: @@table_num' + CHAR(13) + CHAR(10) + 'Served by: @@sales' + CHAR(13) + CHAR(10)),
    (2, 'pos_receipt_footer', '@@member_points_msg' + CHAR(13) + CHAR(10) + 'Thank you'),
    (3, 'pos_bill_header', 'BILL' + CHAR(13) + CHAR(10) + 'Order: @@order_number  Table: @@table_num'
        + CHAR(13) + CHAR(10) + 'Date: @@date @@time' + CHAR(13) + CHAR(10))

INSERT INTO enum (id, class, name) VALUES
    (1, 'payment_method', 'cash'), (2, 'payment_method', 'eftpos'), (3, 'payment_method', 'credit card'),
    (4, 'payment_method', 'cheque'), (5, 'payment_method', 'cash rounding'), (6, 'payment_method', 'charge'),
    (7, 'payment_method', 'cash out'), (8, 'payment_method', 'tips'), (9, 'payment_method', 'credit apply')

INSERT INTO branch (id, activated) VALUES (1, 1)

INSERT INTO tables (id, name, activate, card_id, discount_rate) VALUES
    (1, '1', 1, 0, 1), (2, '2', 1, 0, 1), (3, '3', 1, 0, 1), (4, '4', 1, 0, 1), (5, '5', 1, 0, 1), (6, '6', 1, 0, 1),
    (7, '7', 1, 0, 1), (8, '8', 1, 0, 1), (9, '9', 1, 0, 1), (10, '10', 1, 0, 1), (11, '11', 1, 0, 1), (12, '12', 1, 0, 1)

-- Service items named by the settings. Misc, text and payment record are scanned by code (skip = 0); none is a menu
-- button. Each misc sale keeps its own line (is_addup = 1).
INSERT INTO code_relations (code, name, name_cn, cat, s_cat, ss_cat, barcode, supplier, supplier_code, supplier_price,
    price1, special_price, is_special, has_scale, is_mandatory, skip, is_cut_sp, is_addup, is_main, brand, tax_rate) VALUES
    (9001, 'Payment Record', 'Payment Record', 'ServiceItem', '', '', '9001', 'ServiceItem', '9001', 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 'ServiceItem', 0),
    (9002, 'Miscellaneous', 'Miscellaneous', 'ServiceItem', '', '', '9002', 'ServiceItem', '9002', 0, 0, 0, 0, 0, 0, 0, 0, 1, 0, 'ServiceItem', 0.1),
    (9003, 'Text', 'Text', 'ServiceItem', '', '', '9003', 'ServiceItem', '9003', 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 'ServiceItem', 0),
    (9004, 'Takeaway', 'Takeaway', 'ServiceItem', '', '', '9004', 'ServiceItem', '9004', 0, 0, 0, 0, 0, 0, 1, 0, 0, 0, 'ServiceItem', 0),
    (9005, 'Holiday Rate', 'Holiday Rate', 'ServiceItem', '', '', '9005', 'ServiceItem', '9005', 0, 0, 0, 0, 0, 0, 1, 0, 0, 0, 'ServiceItem', 0.1)

INSERT INTO code_branch (code, branch_id, inactive, price1, special, special_price)
    SELECT code, 1, 0, price1, 0, 0 FROM code_relations WHERE cat = 'ServiceItem'

INSERT INTO printer_mapping (id, printer, depart, qty) VALUES (1, 'kitchen', 'ServiceItem', 1), (2, 'kitchen', 'Mains', 1), (3, 'kitchen', 'Desserts', 1)

-- till counters and hotkeys (Program.RecordTillData, PrintXTotal, ResetTillDataAfterZTotal, LookupHotKey)
CREATE TABLE till_data (id int IDENTITY(1,1), station_id nvarchar(20), name nvarchar(50), value float NOT NULL DEFAULT 0)
CREATE TABLE hotkeys (id int IDENTITY(1,1), name nvarchar(50), hotkey nvarchar(50), key_desc nvarchar(100))
INSERT INTO hotkeys (name, hotkey, key_desc) VALUES
    ('help', 'F1', 'F1'), ('print_receipt', 'F2', 'F2'), ('print_sub_receipt', 'F3', 'F3'), ('open_cashdraw', 'F4', 'F4'),
    ('discount', 'F5', 'F5'), ('change_table', 'F6', 'F6'), ('refund_mode', 'F7', 'F7'), ('clear_payment', 'F8', 'F8'),
    ('delete_current_order', 'F9', 'F9'), ('scan_member', 'F10', 'F10'), ('toggle_chinese', 'F11', 'F11'),
    ('multiply_qty_key', 'Multiply', 'Keypad *'), ('order1', 'F1, Control', 'Ctrl+F1'), ('order2', 'F2, Control', 'Ctrl+F2'),
    ('order3', 'F3, Control', 'Ctrl+F3'), ('order4', 'F4, Control', 'Ctrl+F4'), ('print_x_total', 'F5, Control', 'Ctrl+F5'),
    ('print_z_total', 'F6, Control', 'Ctrl+F6'), ('logoff', 'F7, Control', 'Ctrl+F7')

-- staff clock in and out (clockinout)
CREATE TABLE staff_clock (id int IDENTITY(1,1), card_id int, name nvarchar(255), clock_in datetime, clock_out datetime NULL)

-- card terminal and loyalty server addresses ("host:port"; EFTPOS, EftposIngenico, FormTransactor)
INSERT INTO settings (name, value) VALUES ('eftpos_host', '127.0.0.1:14340'), ('loyalty_host', '127.0.0.1:14341')

-- holiday surcharge choices in percent, comma-separated (Form1 btnpaymentholiday)
INSERT INTO settings (name, value) VALUES ('holiday_rates', '10,15')

-- voided cart lines (Form1 DeleteCartItem -> deleteCurrentItemTable1)
CREATE TABLE deleted_order_item (id int IDENTITY(1,1), d_supplier_code nvarchar(100), d_staff nvarchar(100), d_table nvarchar(50),
    d_qty float, d_unit_price money, d_item_total money, d_item_completed bit, d_note nvarchar(255))

-- Test menu: two categories, three items, and the printers of their departments.
INSERT INTO catalog (seq, cat) VALUES (1, 'Food'), (2, 'Drinks')
INSERT INTO code_relations (code, name, name_cn, cat, s_cat, ss_cat, barcode, supplier, supplier_code, supplier_price,
    price1, special_price, is_special, has_scale, is_mandatory, skip, is_cut_sp, is_addup, is_main, brand, tax_rate) VALUES
    (101, 'Beef Noodle', 'Beef Noodle', 'Food', '', '', '1001', 'S', '101', 5, 12.50, 0, 0, 0, 0, 0, 0, 0, 1, 'Kitchen', 0.1),
    (102, 'Fried Rice', 'Fried Rice', 'Food', '', '', '1002', 'S', '102', 4, 10.00, 0, 0, 0, 0, 0, 0, 0, 1, 'Kitchen', 0.1),
    (201, 'Coke', 'Coke', 'Drinks', '', '', '2001', 'S', '201', 1, 3.00, 0, 0, 0, 0, 0, 0, 0, 0, 'Bar', 0.1)
INSERT INTO code_branch (code, branch_id, inactive, price1, special, special_price)
    SELECT code, 1, 0, price1, 0, 0 FROM code_relations WHERE code IN (101, 102, 201)
INSERT INTO printer_mapping (id, printer, depart, qty) VALUES (4, 'kitchen', 'Kitchen', 1), (5, 'kitchen2', 'Bar', 1)
INSERT INTO ebutton (id, name, code, color) VALUES (1, 'Beef Noodle', 101, 0), (2, 'Coke', 201, 1)

-- VellaNo Maintenance: core seed rows (fixed ids below 100000).
INSERT INTO CurrencyMaster (CurrencyMasterId, CurrencyCode, CurrencyName, ConversionRate) VALUES
    (1, 'INR', 'Indian Rupee', 1), (2, 'USD', 'US Dollar', 83.25);

INSERT INTO CompanyMaster (CompanyMasterId, CompanyCode, CompanyName, CurrencyMasterId) VALUES
    (1, 'VEL', 'VellaNo Industries Ltd', 1);

INSERT INTO BranchGodownMaster (BranchGodownMasterId, CompanyMasterId, BranchCode, BranchName, CurrencyMasterId) VALUES
    (1, 1, 'HO', 'Head Office Plant', 1), (2, 1, 'NP', 'North Plant', 1);

INSERT INTO GodownMaster (GodownMasterId, BranchGodownMasterId, GodownName) VALUES
    (1, 1, 'Main Stores'), (2, 1, 'Maintenance Stores'), (3, 2, 'North Stores');

INSERT INTO DivisionMaster (DivisionMasterId, CompanyMasterId, DivisionName) VALUES
    (1, 1, 'Engineering'), (2, 1, 'Production');

INSERT INTO CategoryMaster (CategoryMasterId, CategoryName) VALUES (1, 'General'), (2, 'Urgent');

INSERT INTO YearMaster (YearId, CompanyMasterId, YearName, StartDate, EndDate) VALUES
    (1, 1, '2026-2027', '2026-01-01', '2027-12-31 23:59:59');

INSERT INTO PaymentTermMaster (PaymentTermMasterId, PaymentTermName) VALUES
    (1, 'Advance and balance on invoice'), (2, '30 days credit');

INSERT INTO TransporterMaster (TransporterMasterId, TransporterCode, TransporterName) VALUES
    (1, 'SPL', 'Speedy Logistics'), (2, 'RKT', 'Road Kings Transport');

INSERT INTO AccountMaster (AccountMasterId, CompanyMasterId, AccountCode, AccountName, AccountType, PaymentTermMasterId, TransporterMasterId, PANNo, GSTNo) VALUES
    (11, 1, 'P001', 'Apex Constructions', 'Party', 2, 1, 'AAECA1234F', '27AAECA1234F1Z5'),
    (12, 1, 'P002', 'Bharat Infra Projects', 'Party', 1, 0, 'AABCB5678K', NULL),
    (21, 1, 'E001', 'Ravi Kumar', 'ServiceEngineer', 2, 0, NULL, NULL),
    (22, 1, 'E002', 'Suresh Patel', 'ServiceEngineer', 2, 2, NULL, NULL),
    (31, 1, 'L001', 'Equipment Hire Income', 'Ledger', 0, 0, NULL, NULL),
    (32, 1, 'L002', 'CGST Output', 'Ledger', 0, 0, NULL, NULL),
    (33, 1, 'L003', 'SGST Output', 'Ledger', 0, 0, NULL, NULL),
    (34, 1, 'L004', 'Maintenance Expense', 'Ledger', 0, 0, NULL, NULL),
    (35, 1, 'L005', 'Stores Consumption', 'Ledger', 0, 0, NULL, NULL),
    (36, 1, 'L006', 'TDS Payable', 'Ledger', 0, 0, NULL, NULL);

INSERT INTO AccountMasterPaymentTerm (AccountMasterPaymentTermId, AccountMasterId, PaymentTermMasterId, EventName, Percentage, CreditDays) VALUES
    (13, 11, 2, 'Invoice', 100, 30),
    (14, 12, 1, 'Advance', 40, 0), (15, 12, 1, 'Invoice', 60, 15),
    (23, 21, 2, 'Invoice', 100, 30), (24, 22, 2, 'Invoice', 100, 30);

INSERT INTO TaxMaster (TaxMasterId, TransactionName, IsItemLevel) VALUES
    (41, 'GST 18%', false), (42, 'Exempt', false), (45, 'GST 18% less TDS 2%', false);

INSERT INTO TaxMasterDetails (TaxMasterDetailsId, TaxMasterId, TaxName, AccountMasterId, Percentage, CalculationOrder, FieldName) VALUES
    (43, 41, 'CGST 9%', 32, 9, 1, 'GSTNo'), (44, 41, 'SGST 9%', 33, 9, 2, 'GSTNo'),
    (46, 45, 'CGST 9%', 32, 9, 1, 'GSTNo'), (47, 45, 'SGST 9%', 33, 9, 2, 'GSTNo');
INSERT INTO TaxMasterDetails (TaxMasterDetailsId, TaxMasterId, TaxName, AccountMasterId, Percentage, CalculationOrder, IsTDS) VALUES (48, 45, 'TDS 2%', 36, -2, 3, true);

INSERT INTO ItemMaster (ItemMasterId, ItemCode, ItemName, UnitName, StockMaintain, Rate) VALUES
    (51, 'HO-68', 'Hydraulic Oil 68', 'Ltr', 1, 180),
    (52, 'GR-EP2', 'EP2 Grease', 'Kg', 1, 320),
    (53, 'AF-110', 'Air Filter 110', 'Nos', 1, 950),
    (54, 'VB-B42', 'V-Belt B42', 'Nos', 0, 410);

INSERT INTO ItemBranchWiseDetail (ItemBranchWiseDetailId, ItemMasterId, BranchGodownMasterId, GodownMasterId) VALUES
    (61, 51, 1, 2), (62, 52, 1, 2), (63, 53, 1, 1), (64, 54, 1, 2),
    (65, 51, 2, 3), (66, 52, 2, 3), (67, 53, 2, 3), (68, 54, 2, 3);

INSERT INTO FormMaster (FormId, FormName, TableName, TransactionCode) VALUES
    (101, 'Equipment Utilization', 'EquipmentUtilization', 5101),
    (102, 'Equipment Utilization Invoice', 'EquipmentUtilizationInvoice', 5102),
    (103, 'Equipment Transfer', 'EquipmentTransfer', 5103),
    (104, 'Preventive Care And Recovery', 'PrevCareAndRec', 5104);

INSERT INTO UserDefFields (UserDefFieldsId, FormId, ColumnName, Caption, DataType, DisplayOrder) VALUES
    (71, 101, 'UDF_Remarks', 'Remarks', 'System.String', 1),
    (72, 102, 'UDF_Remarks', 'Remarks', 'System.String', 1),
    (73, 102, 'UDF_PONo', 'Customer PO No', 'System.String', 2),
    (74, 103, 'UDF_Remarks', 'Remarks', 'System.String', 1),
    (75, 104, 'UDF_Remarks', 'Remarks', 'System.String', 1);

INSERT INTO FormOptions (FormOptionsId, FormId, OptionName, OptionValue) VALUES
    (81, 104, 'Do Not Required Inventorial Finance Effect', '0');

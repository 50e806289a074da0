-- Equipment utilization invoice: the document tables, its grid columns, its finance setup and seed rows.

CREATE TABLE EquipmentUtilizationInvoice (
    EquipmentUtilizationInvoiceId numeric(18,0) PRIMARY KEY DEFAULT nextval('IdSeq'),
    LIKE DocumentHeader INCLUDING DEFAULTS,
    PartyAccountMasterId numeric(18,0) NOT NULL REFERENCES AccountMaster,
    TaxMasterId numeric(18,0) NOT NULL DEFAULT 0,
    TransporterMasterId numeric(18,0) NOT NULL DEFAULT 0,
    TransporterName varchar(100),
    GrossAmount numeric(18,2) NOT NULL DEFAULT 0,
    NetAmount numeric(18,2) NOT NULL DEFAULT 0
);

-- The equipment billed, and per equipment the utilization rows billed (their rate, RatePer and amount)
CREATE TABLE EquipmentUtilizationInvoiceEquipmentDetails (
    EquipmentUtilizationInvoiceEquipmentDetailsId numeric(18,0) PRIMARY KEY DEFAULT nextval('IdSeq'),
    EquipmentUtilizationInvoiceId numeric(18,0) NOT NULL REFERENCES EquipmentUtilizationInvoice ON DELETE CASCADE,
    SerialNo int NOT NULL,
    EquipmentMasterId numeric(18,0) NOT NULL REFERENCES EquipmentMaster
);

CREATE TABLE EquipmentUtilizationInvoiceDetails (
    EquipmentUtilizationInvoiceDetailsId numeric(18,0) PRIMARY KEY DEFAULT nextval('IdSeq'),
    EquipmentUtilizationInvoiceId numeric(18,0) NOT NULL REFERENCES EquipmentUtilizationInvoice ON DELETE CASCADE,
    SerialNo int NOT NULL,
    EquipmentMasterId numeric(18,0) NOT NULL REFERENCES EquipmentMaster,
    EquipmentUtilizationId numeric(18,0) NOT NULL REFERENCES EquipmentUtilization,
    EquipmentUtilizationDetailsId numeric(18,0) NOT NULL REFERENCES EquipmentUtilizationDetails,
    Rate numeric(18,2) NOT NULL DEFAULT 0,
    RatePer varchar(20) NOT NULL,
    RatePerQuantity numeric(18,3) NOT NULL DEFAULT 1,
    Quantity numeric(18,3) NOT NULL DEFAULT 0,
    DiscountRate numeric(18,4) NOT NULL DEFAULT 0,
    DiscountAmount numeric(18,2) NOT NULL DEFAULT 0,
    Amount numeric(18,2) NOT NULL DEFAULT 0
);

-- The utilization rows' user-defined fields as the invoice copied them
CREATE TABLE EquipmentUtilizationInvoiceDetailsUDF (
    EquipmentUtilizationInvoiceDetailsUDFId numeric(18,0) PRIMARY KEY DEFAULT nextval('IdSeq'),
    EquipmentUtilizationInvoiceDetailsId numeric(18,0) NOT NULL REFERENCES EquipmentUtilizationInvoiceDetails ON DELETE CASCADE,
    UDF_Operator_354 varchar(50)
);

CREATE TABLE EquipmentUtilizationInvoiceFinanceDetails (
    EquipmentUtilizationInvoiceFinanceDetailsId numeric(18,0) PRIMARY KEY DEFAULT nextval('IdSeq'),
    EquipmentUtilizationInvoiceId numeric(18,0) NOT NULL REFERENCES EquipmentUtilizationInvoice ON DELETE CASCADE,
    AccountMasterId numeric(18,0) NOT NULL REFERENCES AccountMaster,
    CreditDebit varchar(6) NOT NULL,
    Amount numeric(18,2) NOT NULL
);

CREATE TABLE EquipmentUtilizationInvoicePaymentTerm (
    EquipmentUtilizationInvoicePaymentTermId numeric(18,0) PRIMARY KEY DEFAULT nextval('IdSeq'),
    EquipmentUtilizationInvoiceId numeric(18,0) NOT NULL REFERENCES EquipmentUtilizationInvoice ON DELETE CASCADE,
    TransactionStage smallint NOT NULL,
    PaymentTermMasterId numeric(18,0) NOT NULL REFERENCES PaymentTermMaster,
    EventName varchar(50) NOT NULL,
    Percentage numeric(18,2) NOT NULL,
    CreditDays int NOT NULL DEFAULT 0,
    Amount numeric(18,2) NOT NULL DEFAULT 0,
    PaidAmount numeric(18,2) NOT NULL DEFAULT 0
);

-- The equipment grid and the utilization grid (FormId 102)
INSERT INTO GridColumns (FormId, GridName, ColumnName, HeaderText, ColumnType, DataType, Width, Visible, ReadOnly, DisplayOrder, SearchFor, DefaultValue) VALUES
    (102, 'EquipmentUtilizationInvoiceEquipmentDetails', 'SerialNo', 'Sr.', 'Text', 'System.Int32', 35, true, true, 1, NULL, NULL),
    (102, 'EquipmentUtilizationInvoiceEquipmentDetails', 'EquipmentMasterId', 'Equipment Id', 'Text', 'System.Decimal', 50, false, true, 2, NULL, '0'),
    (102, 'EquipmentUtilizationInvoiceEquipmentDetails', 'EquipmentCode', 'Code', 'Text', 'System.String', 60, true, true, 3, NULL, NULL),
    (102, 'EquipmentUtilizationInvoiceEquipmentDetails', 'EquipmentName', 'Equipment', 'Search', 'System.String', 140, true, false, 4, 'EquipmentMaster', NULL),
    (102, 'EquipmentUtilizationInvoiceUtilizationDetails', 'SerialNo', 'Sr.', 'Text', 'System.Int32', 35, true, true, 1, NULL, NULL),
    (102, 'EquipmentUtilizationInvoiceUtilizationDetails', 'Selection', 'Select', 'Check', 'System.Boolean', 45, true, false, 2, NULL, NULL),
    (102, 'EquipmentUtilizationInvoiceUtilizationDetails', 'EquipmentUtilizationInvoiceDetailsId', 'Id', 'Text', 'System.Decimal', 50, false, true, 3, NULL, '0'),
    (102, 'EquipmentUtilizationInvoiceUtilizationDetails', 'EquipmentUtilizationId', 'Utilization Id', 'Text', 'System.Decimal', 50, false, true, 4, NULL, '0'),
    (102, 'EquipmentUtilizationInvoiceUtilizationDetails', 'EquipmentUtilizationDetailsId', 'Utilization Row Id', 'Text', 'System.Decimal', 50, false, true, 5, NULL, '0'),
    (102, 'EquipmentUtilizationInvoiceUtilizationDetails', 'EquipmentMasterId', 'Equipment Id', 'Text', 'System.Decimal', 50, false, true, 6, NULL, '0'),
    (102, 'EquipmentUtilizationInvoiceUtilizationDetails', 'UtilizationNo', 'Utilization No', 'Text', 'System.Int32', 60, true, true, 7, NULL, NULL),
    (102, 'EquipmentUtilizationInvoiceUtilizationDetails', 'UtilizationDate', 'Utilization Date', 'Date', 'System.DateTime', 110, true, true, 8, NULL, NULL),
    (102, 'EquipmentUtilizationInvoiceUtilizationDetails', 'ReadingHour', 'Reading Minutes', 'Text', 'System.Decimal', 70, true, true, 9, NULL, '0'),
    (102, 'EquipmentUtilizationInvoiceUtilizationDetails', 'OutputQuantity', 'Output Qty', 'Text', 'System.Decimal', 70, true, true, 10, NULL, '0'),
    (102, 'EquipmentUtilizationInvoiceUtilizationDetails', 'UDF_Operator_354', 'Operator', 'Text', 'System.String', 90, true, true, 11, NULL, NULL),
    (102, 'EquipmentUtilizationInvoiceUtilizationDetails', 'Rate', 'Rate', 'Text', 'System.Decimal', 70, true, false, 12, NULL, '0'),
    (102, 'EquipmentUtilizationInvoiceUtilizationDetails', 'RatePer', 'Rate Per', 'Combo', 'System.String', 85, true, false, 13, NULL, NULL),
    (102, 'EquipmentUtilizationInvoiceUtilizationDetails', 'RatePerQuantity', 'Rate Per Qty', 'Text', 'System.Decimal', 50, false, true, 14, NULL, '1'),
    (102, 'EquipmentUtilizationInvoiceUtilizationDetails', 'Quantity', 'Quantity', 'Text', 'System.Decimal', 65, true, true, 15, NULL, '0'),
    (102, 'EquipmentUtilizationInvoiceUtilizationDetails', 'DiscountRate', 'Disc. %', 'Text', 'System.Decimal', 55, true, false, 16, NULL, '0'),
    (102, 'EquipmentUtilizationInvoiceUtilizationDetails', 'DiscountAmount', 'Disc. Amount', 'Text', 'System.Decimal', 70, true, false, 17, NULL, '0'),
    (102, 'EquipmentUtilizationInvoiceUtilizationDetails', 'Amount', 'Amount', 'Text', 'System.Decimal', 80, true, true, 18, NULL, '0'),
    (102, 'EquipmentUtilizationInvoiceUtilizationDetails', 'ItemAmount', 'Item Amount', 'Text', 'System.Decimal', 80, false, true, 19, NULL, '0');

-- Finance setup (FormId 102): the party credited with the net amount, the hire charges debited with the gross amount and each tax debited.
INSERT INTO AccountMaster (AccountMasterId, CompanyMasterId, AccountCode, AccountName, AccountType) VALUES (501, 1, 'L101', 'Equipment Hire Charges', 'Ledger');
INSERT INTO FinancialEffectFormWise (FinancialEffectFormWiseId, FormId, FinancialPostingOption) VALUES (91, 102, 2);
INSERT INTO FinancialEffectFormWiseDetails (FinancialEffectFormWiseDetailsId, FinancialEffectFormWiseId, AccountMasterId, CreditDebit, AmountOn, DisplayOrder) VALUES
    (93, 91, 0, 'Credit', 'NetAmount', 1), (94, 91, 501, 'Debit', 'GrossAmount', 2), (95, 91, 0, 'Debit', 'Tax', 3);

-- Seed rows: the parties of the utilization rows, an entry (document 2, with terms) pending for Apex (11) and Bharat (12),
-- and invoice 1 that took utilization row 232; Apex is liable to TDS once its credits of a year pass 30000.
UPDATE EquipmentUtilizationDetails SET AccountMasterId = 11 WHERE EquipmentUtilizationDetailsId IN (232, 233);
UPDATE AccountMaster SET TDSLimit = 30000 WHERE AccountMasterId = 11;
INSERT INTO EquipmentUtilization (EquipmentUtilizationId, DocumentNo, SerialNo, DocumentDate, CompanyMasterId, BranchGodownMasterId, DivisionMasterId, CategoryMasterId, CurrencyMasterId, YearId, Terms1, Terms2) VALUES
    (541, 2, 'EU/2', '2026-06-05', 1, 1, 1, 1, 1, 1, 'Operator and fuel by the hirer.', 'Minimum billing of one hour a day.');
INSERT INTO EquipmentUtilizationDetails (EquipmentUtilizationDetailsId, EquipmentUtilizationId, SerialNo, EquipmentMasterId, StartDateTime, EndDateTime, OutputQuantity, AccountMasterId) VALUES
    (542, 541, 1, 221, '2026-06-05 08:00', '2026-06-05 12:30', 0, 11),
    (543, 541, 2, 221, '2026-06-06 09:00', '2026-06-06 10:15', 0, 11),
    (544, 541, 3, 222, NULL, NULL, 120, 11),
    (545, 541, 4, 222, '2026-06-05 10:00', '2026-06-05 13:00', 0, 12);
INSERT INTO EquipmentUtilizationDetailsUDF (EquipmentUtilizationDetailsId, UDF_Operator_353) VALUES (542, 'Mohan'), (543, 'Kiran'), (544, 'Imran'), (545, 'Joseph');

INSERT INTO EquipmentUtilizationInvoice (EquipmentUtilizationInvoiceId, DocumentNo, SerialNo, DocumentDate, CompanyMasterId, BranchGodownMasterId, DivisionMasterId, CategoryMasterId, CurrencyMasterId, YearId,
    FinancialPostingOption, PartyAccountMasterId, TaxMasterId, TransporterMasterId, TransporterName, GrossAmount, NetAmount) VALUES
    (551, 1, 'EUI/1', '2026-06-10', 1, 1, 1, 1, 1, 1, 2, 11, 41, 1, 'Speedy Logistics', 8000, 9440);
INSERT INTO EquipmentUtilizationInvoiceUDF (EquipmentUtilizationInvoiceId, UDF_Remarks, UDF_PONo) VALUES (551, 'June hire', 'PO-118');
INSERT INTO EquipmentUtilizationInvoiceEquipmentDetails (EquipmentUtilizationInvoiceEquipmentDetailsId, EquipmentUtilizationInvoiceId, SerialNo, EquipmentMasterId) VALUES (552, 551, 1, 221);
INSERT INTO EquipmentUtilizationInvoiceDetails (EquipmentUtilizationInvoiceDetailsId, EquipmentUtilizationInvoiceId, SerialNo, EquipmentMasterId, EquipmentUtilizationId, EquipmentUtilizationDetailsId, Rate, RatePer, Quantity, Amount) VALUES
    (553, 551, 1, 221, 231, 232, 1000, 'Hours', 8, 8000);
INSERT INTO EquipmentUtilizationInvoiceDetailsUDF (EquipmentUtilizationInvoiceDetailsId, UDF_Operator_354) VALUES (553, 'Mohan');
INSERT INTO EquipmentUtilizationInvoiceFinanceDetails (EquipmentUtilizationInvoiceId, AccountMasterId, CreditDebit, Amount) VALUES
    (551, 11, 'Credit', 9440), (551, 501, 'Debit', 8000), (551, 32, 'Debit', 720), (551, 33, 'Debit', 720);
INSERT INTO EquipmentUtilizationInvoicePaymentTerm (EquipmentUtilizationInvoiceId, TransactionStage, PaymentTermMasterId, EventName, Percentage, CreditDays, Amount) VALUES
    (551, 1, 2, 'Invoice', 100, 30, 9440);

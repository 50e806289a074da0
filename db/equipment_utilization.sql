-- Equipment utilization: the equipment masters, the document tables, its grid columns and seed rows.

CREATE TABLE LocationMaster (
    LocationMasterId numeric(18,0) PRIMARY KEY DEFAULT nextval('IdSeq'),
    LocationName varchar(100) NOT NULL
);

CREATE TABLE EquipmentGroupMaster (
    EquipmentGroupMasterId numeric(18,0) PRIMARY KEY DEFAULT nextval('IdSeq'),
    EquipmentGroupName varchar(100) NOT NULL
);

CREATE TABLE EquipmentMaster (
    EquipmentMasterId numeric(18,0) PRIMARY KEY DEFAULT nextval('IdSeq'),
    EquipmentCode varchar(50) NOT NULL,
    EquipmentName varchar(100) NOT NULL,
    CompanyMasterId numeric(18,0) NOT NULL,
    BranchGodownMasterId numeric(18,0) NOT NULL,
    DivisionMasterId numeric(18,0) NOT NULL,
    LocationMasterId numeric(18,0) REFERENCES LocationMaster,
    EquipmentGroupMasterId numeric(18,0) REFERENCES EquipmentGroupMaster,
    PurchaseDate timestamp
);

CREATE TABLE EquipmentUtilization (
    EquipmentUtilizationId numeric(18,0) PRIMARY KEY DEFAULT nextval('IdSeq'),
    LIKE DocumentHeader INCLUDING DEFAULTS
);

CREATE TABLE EquipmentUtilizationDetails (
    EquipmentUtilizationDetailsId numeric(18,0) PRIMARY KEY DEFAULT nextval('IdSeq'),
    EquipmentUtilizationId numeric(18,0) NOT NULL REFERENCES EquipmentUtilization ON DELETE CASCADE,
    SerialNo int NOT NULL,
    EquipmentMasterId numeric(18,0) NOT NULL REFERENCES EquipmentMaster,
    StartDateTime timestamp NULL,
    EndDateTime timestamp NULL,
    OutputQuantity numeric(18,3) NOT NULL DEFAULT 0,
    ManPowerSkilledHour numeric(5,2) NOT NULL DEFAULT 0,
    ManPowerUnskilledHour numeric(5,2) NOT NULL DEFAULT 0,
    Remarks varchar(250),
    InvoiceDone int NOT NULL DEFAULT 0,
    AccountMasterId numeric(18,0) NOT NULL DEFAULT 0,
    LoginDetailsTransactionId numeric(18,0) NOT NULL DEFAULT 0
);

CREATE TABLE EquipmentUtilizationDetailsUDF (
    EquipmentUtilizationDetailsUDFId numeric(18,0) PRIMARY KEY DEFAULT nextval('IdSeq'),
    EquipmentUtilizationDetailsId numeric(18,0) NOT NULL REFERENCES EquipmentUtilizationDetails ON DELETE CASCADE,
    UDF_Operator_353 varchar(50)
);

-- Seed rows (fixed ids below 100000, which the other screens' files may refer to).
INSERT INTO LocationMaster (LocationMasterId, LocationName) VALUES (201, 'Main Yard'), (202, 'North Site'), (203, 'Workshop');
INSERT INTO EquipmentGroupMaster (EquipmentGroupMasterId, EquipmentGroupName) VALUES (211, 'Earth Movers'), (212, 'Cranes'), (213, 'Generators');

INSERT INTO EquipmentMaster (EquipmentMasterId, EquipmentCode, EquipmentName, CompanyMasterId, BranchGodownMasterId, DivisionMasterId, LocationMasterId, EquipmentGroupMasterId, PurchaseDate) VALUES
    (221, 'EX-01', 'Excavator JCB 220', 1, 1, 1, 201, 211, '2024-04-10'),
    (222, 'CR-01', 'Mobile Crane 25T', 1, 1, 1, 201, 212, '2023-08-01'),
    (223, 'DG-01', 'Diesel Generator 125 kVA', 1, 1, 1, 203, 213, '2022-11-15'),
    (224, 'LD-01', 'Wheel Loader 3 cum', 1, 1, 2, 201, 211, '2025-02-20'),
    (225, 'EX-02', 'Excavator Tata 210', 1, 2, 1, 202, 211, '2024-06-05'),
    (226, 'CR-02', 'Tower Crane 10T', 1, 2, 1, 202, 212, '2021-03-30');

-- The utilization grid (FormId 101)
INSERT INTO GridColumns (FormId, GridName, ColumnName, HeaderText, ColumnType, DataType, Width, Visible, ReadOnly, DisplayOrder, SearchFor, DefaultValue) VALUES
    (101, 'EquipmentUtilizationGrid', 'SerialNo', 'Sr.', 'Text', 'System.Int32', 35, true, true, 1, NULL, NULL),
    (101, 'EquipmentUtilizationGrid', 'EquipmentUtilizationDetailsId', 'Id', 'Text', 'System.Decimal', 50, false, true, 2, NULL, '0'),
    (101, 'EquipmentUtilizationGrid', 'EquipmentMasterId', 'Equipment Id', 'Text', 'System.Decimal', 50, false, true, 3, NULL, '0'),
    (101, 'EquipmentUtilizationGrid', 'EquipmentCode', 'Code', 'Text', 'System.String', 70, true, true, 4, NULL, NULL),
    (101, 'EquipmentUtilizationGrid', 'EquipmentName', 'Equipment', 'Search', 'System.String', 180, true, false, 5, 'EquipmentMaster', NULL),
    (101, 'EquipmentUtilizationGrid', 'StartDateTime', 'Start Date Time', 'Date', 'System.DateTime', 130, true, false, 6, NULL, NULL),
    (101, 'EquipmentUtilizationGrid', 'EndDateTime', 'End Date Time', 'Date', 'System.DateTime', 130, true, false, 7, NULL, NULL),
    (101, 'EquipmentUtilizationGrid', 'OutputQuantity', 'Output Qty', 'Text', 'System.Decimal', 80, true, false, 8, NULL, '0'),
    (101, 'EquipmentUtilizationGrid', 'ManPowerSkilledHour', 'Skilled Hrs', 'Text', 'System.Decimal', 75, true, false, 9, NULL, '0'),
    (101, 'EquipmentUtilizationGrid', 'ManPowerUnskilledHour', 'Unskilled Hrs', 'Text', 'System.Decimal', 75, true, false, 10, NULL, '0'),
    (101, 'EquipmentUtilizationGrid', 'UDF_Operator_353', 'Operator', 'Text', 'System.String', 100, true, false, 11, NULL, NULL),
    (101, 'EquipmentUtilizationGrid', 'Remarks', 'Remarks', 'Text', 'System.String', 150, true, false, 12, NULL, NULL),
    (101, 'EquipmentUtilizationGrid', 'InvoiceDone', 'Invoice Done', 'Text', 'System.Int32', 50, false, true, 13, NULL, '0'),
    (101, 'EquipmentUtilizationGrid', 'AccountMasterId', 'Party Id', 'Text', 'System.Decimal', 50, false, true, 14, NULL, '0'),
    (101, 'EquipmentUtilizationGrid', 'AccountName', 'Party (billed)', 'Search', 'System.String', 140, true, false, 15, 'Account', NULL);

-- A saved entry (document 1) whose first row an invoice has taken
INSERT INTO EquipmentUtilization (EquipmentUtilizationId, DocumentNo, SerialNo, DocumentDate, CompanyMasterId, BranchGodownMasterId, DivisionMasterId, CategoryMasterId, CurrencyMasterId, YearId) VALUES
    (231, 1, 'EU/1', '2026-06-01', 1, 1, 1, 1, 1, 1);
INSERT INTO EquipmentUtilizationUDF (EquipmentUtilizationId, UDF_Remarks) VALUES (231, 'Monsoon works');
INSERT INTO EquipmentUtilizationDetails (EquipmentUtilizationDetailsId, EquipmentUtilizationId, SerialNo, EquipmentMasterId, StartDateTime, EndDateTime, OutputQuantity, ManPowerSkilledHour, ManPowerUnskilledHour, Remarks, InvoiceDone) VALUES
    (232, 231, 1, 221, '2026-06-01 08:00', '2026-06-01 16:00', 0, 8, 4, 'Trenching', 1),
    (233, 231, 2, 223, NULL, NULL, 450, 2, 0, 'Power backup', 0);
INSERT INTO EquipmentUtilizationDetailsUDF (EquipmentUtilizationDetailsId, UDF_Operator_353) VALUES (232, 'Mohan'), (233, 'Imran');

INSERT INTO FormOptions (FormOptionsId, FormId, OptionName, OptionValue) VALUES (234, 101, 'Print After Save', '0');

-- Equipment transfer: the document tables, its grid columns and seed rows (the UDF table EquipmentTransferUDF is in schema.sql).

CREATE TABLE EquipmentTransfer (
    EquipmentTransferId numeric(18,0) PRIMARY KEY DEFAULT nextval('IdSeq'),
    LIKE DocumentHeader INCLUDING DEFAULTS
);

-- A row moves one equipment from the Previous* place to the new one.
CREATE TABLE EquipmentTransferDetails (
    EquipmentTransferDetailsId numeric(18,0) PRIMARY KEY DEFAULT nextval('IdSeq'),
    EquipmentTransferId numeric(18,0) NOT NULL REFERENCES EquipmentTransfer ON DELETE CASCADE,
    EquipmentMasterId numeric(18,0) NOT NULL REFERENCES EquipmentMaster,
    BranchGodownMasterId numeric(18,0) NOT NULL,
    PreviousBranchGodownMasterId numeric(18,0) NOT NULL,
    DivisionMasterId numeric(18,0) NOT NULL,
    PreviousDivisionMasterId numeric(18,0) NOT NULL,
    LocationMasterId numeric(18,0) REFERENCES LocationMaster,
    PreviousLocationMasterId numeric(18,0) REFERENCES LocationMaster,
    EquipmentGroupMasterId numeric(18,0) REFERENCES EquipmentGroupMaster,
    PreviousEquipmentGroupMasterId numeric(18,0) REFERENCES EquipmentGroupMaster,
    LoginDetailsTransactionId numeric(18,0) NOT NULL DEFAULT 0
);

-- The transfer grid (FormId 103)
INSERT INTO GridColumns (FormId, GridName, ColumnName, HeaderText, ColumnType, DataType, Width, Visible, ReadOnly, DisplayOrder, SearchFor, DefaultValue) VALUES
    (103, 'EquipmentTransfer', 'SerialNo', 'Sr.', 'Text', 'System.Int32', 35, true, true, 1, NULL, NULL),
    (103, 'EquipmentTransfer', 'EquipmentTransferDetailsId', 'Id', 'Text', 'System.Decimal', 50, false, true, 2, NULL, '0'),
    (103, 'EquipmentTransfer', 'EquipmentMasterId', 'Equipment Id', 'Text', 'System.Decimal', 50, false, true, 3, NULL, '0'),
    (103, 'EquipmentTransfer', 'EquipmentCode', 'Code', 'Text', 'System.String', 60, true, true, 4, NULL, NULL),
    (103, 'EquipmentTransfer', 'EquipmentName', 'Equipment', 'Text', 'System.String', 160, true, true, 5, NULL, NULL),
    (103, 'EquipmentTransfer', 'PurchaseDate', 'Purchase Date', 'Date', 'System.DateTime', 110, true, true, 6, NULL, NULL),
    (103, 'EquipmentTransfer', 'PreviousBranchName', 'From Branch', 'Text', 'System.String', 110, true, true, 7, NULL, NULL),
    (103, 'EquipmentTransfer', 'BranchName', 'Branch', 'Search', 'System.String', 110, true, false, 8, 'Branch', NULL),
    (103, 'EquipmentTransfer', 'PreviousDivisionName', 'From Division', 'Text', 'System.String', 90, true, true, 9, NULL, NULL),
    (103, 'EquipmentTransfer', 'DivisionName', 'Division', 'Search', 'System.String', 90, true, false, 10, 'Division', NULL),
    (103, 'EquipmentTransfer', 'PreviousLocation', 'From Location', 'Text', 'System.String', 90, true, true, 11, NULL, NULL),
    (103, 'EquipmentTransfer', 'Location', 'Location', 'Combo', 'System.String', 90, true, false, 12, NULL, NULL),
    (103, 'EquipmentTransfer', 'PreviousEquipmentGroup', 'From Group', 'Text', 'System.String', 90, true, true, 13, NULL, NULL),
    (103, 'EquipmentTransfer', 'EquipmentGroup', 'Group', 'Combo', 'System.String', 90, true, false, 14, NULL, NULL),
    (103, 'EquipmentTransfer', 'Check', 'Transfer', 'Check', 'System.Boolean', 55, true, true, 15, NULL, NULL),
    (103, 'EquipmentTransfer', 'BranchGodownMasterId', 'Branch Id', 'Text', 'System.Decimal', 50, false, true, 16, NULL, '0'),
    (103, 'EquipmentTransfer', 'PreviousBranchGodownMasterId', 'From Branch Id', 'Text', 'System.Decimal', 50, false, true, 17, NULL, '0'),
    (103, 'EquipmentTransfer', 'DivisionMasterId', 'Division Id', 'Text', 'System.Decimal', 50, false, true, 18, NULL, '0'),
    (103, 'EquipmentTransfer', 'PreviousDivisionMasterId', 'From Division Id', 'Text', 'System.Decimal', 50, false, true, 19, NULL, '0'),
    (103, 'EquipmentTransfer', 'EquipmentTransfered', 'Transferred Again', 'Check', 'System.Boolean', 50, false, true, 20, NULL, NULL);

-- Seed rows (ids 301-399): equipment of this screen's own, and two transfers; the second moves WL-01 again,
-- so the first one's WL-01 row can no longer be changed.
INSERT INTO EquipmentMaster (EquipmentMasterId, EquipmentCode, EquipmentName, CompanyMasterId, BranchGodownMasterId, DivisionMasterId, LocationMasterId, EquipmentGroupMasterId, PurchaseDate) VALUES
    (301, 'PM-01', 'Concrete Pump 36m', 1, 1, 1, 201, 211, '2024-01-15'),
    (302, 'CM-01', 'Concrete Mixer 10/7', 1, 1, 1, 201, 211, '2023-05-10'),
    (303, 'CP-01', 'Air Compressor 600 cfm', 1, 1, 1, 203, 213, '2022-09-01'),
    (304, 'RL-01', 'Road Roller 10T', 1, 1, 1, 201, 211, '2025-01-10'),
    (305, 'BH-01', 'Backhoe Loader 3DX', 1, 1, 1, 201, 211, '2026-11-20'),
    (306, 'WL-01', 'Welding Set 400A', 1, 1, 1, 202, 213, '2021-02-01'),
    (307, 'FL-01', 'Forklift 3T', 1, 1, 2, 201, 211, '2022-03-01'),
    (308, 'TP-01', 'Tipper 16 cum', 1, 1, 1, 201, 211, '2024-09-09');

INSERT INTO EquipmentTransfer (EquipmentTransferId, DocumentNo, SerialNo, DocumentDate, CompanyMasterId, BranchGodownMasterId, DivisionMasterId, CategoryMasterId, CurrencyMasterId, YearId) VALUES
    (311, 1, 'ET/1', '2026-07-01', 1, 1, 1, 1, 1, 1),
    (314, 2, 'ET/2', '2026-08-01', 1, 1, 1, 1, 1, 1);
INSERT INTO EquipmentTransferUDF (EquipmentTransferId, UDF_Remarks) VALUES (311, 'Shifted for the plant extension'), (314, NULL);
INSERT INTO EquipmentTransferDetails (EquipmentTransferDetailsId, EquipmentTransferId, EquipmentMasterId, BranchGodownMasterId, PreviousBranchGodownMasterId, DivisionMasterId, PreviousDivisionMasterId, LocationMasterId, PreviousLocationMasterId, EquipmentGroupMasterId, PreviousEquipmentGroupMasterId) VALUES
    (312, 311, 306, 1, 1, 1, 1, 203, 201, 213, 213),
    (313, 311, 307, 1, 1, 2, 1, 201, 201, 211, 211),
    (315, 314, 306, 1, 1, 1, 1, 202, 203, 213, 213);

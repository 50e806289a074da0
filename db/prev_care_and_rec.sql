-- Preventive care and recovery: its masters (breakdown indents, equipment parameters, care schedules with
-- their items), the document tables, the columns of its seven grids and seed rows to try each job.

CREATE TABLE BreakDownIndent (
    BreakDownIndentId numeric(18,0) PRIMARY KEY DEFAULT nextval('IdSeq'),
    DocumentNo int NOT NULL,
    DocumentDate timestamp NOT NULL,
    BranchGodownMasterId numeric(18,0) NOT NULL,
    EquipmentMasterId numeric(18,0) NOT NULL,
    BreakDownDateTime timestamp NOT NULL,
    Problem varchar(200),
    LoginDetailsTransactionId numeric(18,0) NOT NULL DEFAULT 0
);

CREATE TABLE EquipmentParameter (
    EquipmentParameterId numeric(18,0) PRIMARY KEY DEFAULT nextval('IdSeq'),
    EquipmentMasterId numeric(18,0) NOT NULL,
    ParameterName varchar(100) NOT NULL,
    EquipmentParameterMode char(1) NOT NULL DEFAULT 'A',   -- A cumulative, D direct
    ServicePeriodInDays int NOT NULL DEFAULT 0,
    Hour int NOT NULL DEFAULT 0,
    Minute int NOT NULL DEFAULT 0,
    LastReading numeric(18,3) NOT NULL DEFAULT 0,
    LastReadingDate timestamp
);

CREATE TABLE EquipmentCare (
    EquipmentCareId numeric(18,0) PRIMARY KEY DEFAULT nextval('IdSeq'),
    EquipmentMasterId numeric(18,0) NOT NULL,
    EquipmentParameterId numeric(18,0) NOT NULL,
    Description varchar(200) NOT NULL,
    ServicePeriodInDays int NOT NULL,
    StartToUseFromDate timestamp NOT NULL
);

CREATE TABLE EquipmentCareItem (
    EquipmentCareItemId numeric(18,0) PRIMARY KEY DEFAULT nextval('IdSeq'),
    EquipmentCareId numeric(18,0) NOT NULL,
    ItemMasterId numeric(18,0) NOT NULL,
    Quantity numeric(18,3) NOT NULL
);

CREATE TABLE PrevCareAndRec (
    PrevCareAndRecId numeric(18,0) PRIMARY KEY DEFAULT nextval('IdSeq'),
    LIKE DocumentHeader INCLUDING DEFAULTS,
    ServiceEngineerAccountMasterId numeric(18,0) NOT NULL DEFAULT 0,
    GrossAmount numeric(18,2) NOT NULL DEFAULT 0,
    NetAmount numeric(18,2) NOT NULL DEFAULT 0
);

-- TableName: BreakdownIndent, EquipmentCare, EquipmentWise or ParameterWise; ReferenceId: the indent, care or parameter.
CREATE TABLE PrevCareAndRecDetails (
    PrevCareAndRecDetailsId numeric(18,0) PRIMARY KEY DEFAULT nextval('IdSeq'),
    PrevCareAndRecId numeric(18,0) NOT NULL REFERENCES PrevCareAndRec ON DELETE CASCADE,
    TableName varchar(30) NOT NULL,
    ReferenceId numeric(18,0) NOT NULL,
    EquipmentMasterId numeric(18,0) NOT NULL,
    EquipmentParameterId numeric(18,0) NOT NULL DEFAULT 0,
    StartDateTime timestamp NOT NULL,
    EndDateTime timestamp NOT NULL,
    RecoveryStatus varchar(30) NOT NULL DEFAULT 'None',
    ActionTaken numeric(18,3) NOT NULL DEFAULT 0,
    CurrentReading numeric(18,3) NOT NULL DEFAULT 0,
    ResetEquipment boolean NOT NULL DEFAULT false,
    NextActionDate timestamp,
    LoginDetailsTransactionId numeric(18,0) NOT NULL DEFAULT 0
);

CREATE TABLE PrevCareAndRecStockIssueDetails (
    PrevCareAndRecStockIssueDetailsId numeric(18,0) PRIMARY KEY DEFAULT nextval('IdSeq'),
    PrevCareAndRecId numeric(18,0) NOT NULL REFERENCES PrevCareAndRec ON DELETE CASCADE,
    PrevCareAndRecDetailsId numeric(18,0) NOT NULL,
    IssueAgainst varchar(30) NOT NULL,
    SerialNo int NOT NULL,
    ItemMasterId numeric(18,0) NOT NULL,
    Quantity numeric(18,3) NOT NULL,
    Rate numeric(18,2) NOT NULL DEFAULT 0,
    ItemAmount numeric(18,2) NOT NULL DEFAULT 0
);

CREATE TABLE PrevCareAndRecStockIssueBatchDetails (
    PrevCareAndRecStockIssueBatchDetailsId numeric(18,0) PRIMARY KEY DEFAULT nextval('IdSeq'),
    PrevCareAndRecId numeric(18,0) NOT NULL REFERENCES PrevCareAndRec ON DELETE CASCADE,
    PrevCareAndRecStockIssueDetailsId numeric(18,0) NOT NULL,
    ItemMasterId numeric(18,0) NOT NULL,
    GodownMasterId numeric(18,0) NOT NULL,
    BatchNo varchar(50) NOT NULL DEFAULT '',
    Quantity numeric(18,3) NOT NULL,
    Rate numeric(18,2) NOT NULL DEFAULT 0
);

CREATE TABLE PrevCareAndRecFinanceDetails (
    PrevCareAndRecFinanceDetailsId numeric(18,0) PRIMARY KEY DEFAULT nextval('IdSeq'),
    PrevCareAndRecId numeric(18,0) NOT NULL REFERENCES PrevCareAndRec ON DELETE CASCADE,
    AccountMasterId numeric(18,0) NOT NULL,
    CreditDebit varchar(10) NOT NULL,
    Amount numeric(18,2) NOT NULL
);

-- Batch stock of the godowns (BatchNo '' for items kept without batches)
CREATE TABLE ItemBatchStock (
    ItemBatchStockId numeric(18,0) PRIMARY KEY DEFAULT nextval('IdSeq'),
    ItemMasterId numeric(18,0) NOT NULL REFERENCES ItemMaster,
    GodownMasterId numeric(18,0) NOT NULL REFERENCES GodownMaster,
    BatchNo varchar(50) NOT NULL DEFAULT '',
    Quantity numeric(18,3) NOT NULL,
    Rate numeric(18,2) NOT NULL DEFAULT 0,
    UNIQUE (ItemMasterId, GodownMasterId, BatchNo)
);

-- The record lock that ClearLoginDetailsTransactionId frees on the equipment master
ALTER TABLE EquipmentMaster ADD COLUMN IF NOT EXISTS LoginDetailsTransactionId numeric(18,0) NOT NULL DEFAULT 0;

-- Seed rows (fixed ids 701-799), dated from today: cares due today (721, 724), overdue (722, 726), later (723);
-- indent 705 broke last month on a day above 12 (dated from the 1st of this month);
-- entries 1 to 3 saved with lines on every tab, entry 2 taking a later reading of entry 1's equipment
INSERT INTO BreakDownIndent (BreakDownIndentId, DocumentNo, DocumentDate, BranchGodownMasterId, EquipmentMasterId, BreakDownDateTime, Problem) VALUES
    (701, 1, current_date - 2, 1, 221, current_date - 2 + time '09:30', 'Hydraulic hose burst'),
    (702, 2, current_date - 1, 1, 223, current_date - 1 + time '14:00', 'Engine does not start'),
    (703, 3, current_date - 4, 1, 225, current_date - 4 + time '08:15', 'Track chain slack'),
    (704, 4, current_date - 3, 1, 226, current_date - 3 + time '11:00', 'Slewing motor noise'),
    (705, 5, date_trunc('month', current_date)::date - 10, 1, 222, date_trunc('month', current_date)::date - 10 + time '14:00', 'Boom hoist brake slipping');

INSERT INTO EquipmentParameter (EquipmentParameterId, EquipmentMasterId, ParameterName, EquipmentParameterMode, ServicePeriodInDays, Hour, Minute, LastReading, LastReadingDate) VALUES
    (711, 221, 'Engine Hours', 'A', 10, 0, 0, 1200, current_date - 10),
    (712, 221, 'Hydraulic Pressure', 'D', 0, 12, 30, 180, current_date - 3),
    (713, 223, 'Engine Hours', 'A', 30, 0, 0, 5400, current_date - 45),
    (714, 222, 'Hook Load Test', 'D', 30, 12, 30, 25, current_date - 60),
    (715, 224, 'Engine Hours', 'A', 15, 0, 0, 300, current_date - 15),
    (716, 225, 'Engine Hours', 'A', 30, 0, 0, 800, current_date - 40),
    (717, 225, 'Track Tension', 'D', 0, 12, 0, 30, current_date - 40);

INSERT INTO EquipmentCare (EquipmentCareId, EquipmentMasterId, EquipmentParameterId, Description, ServicePeriodInDays, StartToUseFromDate) VALUES
    (721, 221, 711, 'Engine oil and filter change', 30, current_date - 30),
    (722, 223, 713, 'Fan belt replacement', 30, current_date - 45),
    (723, 222, 714, 'Wire rope greasing', 30, current_date - 10),
    (724, 224, 715, 'Bucket pin greasing', 15, current_date - 15),
    (725, 225, 716, 'Track roller greasing', 30, current_date - 40),
    (726, 224, 715, 'Tyre check and rotation', 15, current_date - 20);

INSERT INTO EquipmentCareItem (EquipmentCareItemId, EquipmentCareId, ItemMasterId, Quantity) VALUES
    (731, 721, 51, 12), (732, 721, 53, 1), (733, 722, 54, 2), (734, 723, 52, 3), (735, 724, 52, 1), (736, 725, 52, 2);

INSERT INTO ItemBatchStock (ItemBatchStockId, ItemMasterId, GodownMasterId, BatchNo, Quantity, Rate) VALUES
    (741, 51, 2, 'HO-2611', 40, 180), (742, 51, 2, 'HO-2612', 60, 185), (743, 52, 2, 'GR-2610', 23, 320),
    (744, 53, 1, 'AF-2609', 6, 950), (745, 54, 2, '', 20, 410), (746, 51, 3, 'HO-2611', 15, 180);

INSERT INTO PrevCareAndRec (PrevCareAndRecId, DocumentNo, DocumentDate, CompanyMasterId, BranchGodownMasterId, DivisionMasterId, CategoryMasterId, CurrencyMasterId, YearId,
    FinancialPostingOption, ServiceEngineerAccountMasterId, GrossAmount, NetAmount) VALUES
    (751, 1, current_date - 3, 1, 1, 1, 1, 1, 1, 2, 21, 640, 640),
    (752, 2, current_date - 1, 1, 1, 1, 1, 1, 1, 2, 22, 0, 0),
    (753, 3, current_date - 2, 1, 1, 1, 1, 1, 1, 2, 21, 0, 0);

INSERT INTO PrevCareAndRecUDF (PrevCareAndRecId, UDF_Remarks) VALUES (751, 'Weekly round'), (752, NULL), (753, NULL);

INSERT INTO PrevCareAndRecDetails (PrevCareAndRecDetailsId, PrevCareAndRecId, TableName, ReferenceId, EquipmentMasterId, EquipmentParameterId, StartDateTime, EndDateTime,
    RecoveryStatus, ActionTaken, CurrentReading, ResetEquipment, NextActionDate) VALUES
    (761, 751, 'BreakdownIndent', 703, 225, 0, current_date - 3 + time '10:00', current_date - 3 + time '16:00', 'InProcess', 0, 0, false, NULL),
    (762, 751, 'EquipmentCare', 725, 225, 716, current_date - 3 + time '11:00', current_date - 3 + time '12:00', 'Completed', 20, 820, false, current_date + 27 + time '12:00'),
    (763, 751, 'EquipmentWise', 717, 225, 717, current_date - 3 + time '12:00', current_date - 3 + time '13:00', 'Completed', 35, 35, false, current_date - 2 + time '01:00'),
    (764, 752, 'EquipmentWise', 717, 225, 717, current_date - 1 + time '09:00', current_date - 1 + time '10:00', 'Completed', 40, 40, false, current_date - 1 + time '22:00'),
    (765, 753, 'BreakdownIndent', 704, 226, 0, current_date - 2 + time '08:00', current_date - 2 + time '12:00', 'InProcess', 0, 0, false, NULL);

INSERT INTO PrevCareAndRecStockIssueDetails (PrevCareAndRecStockIssueDetailsId, PrevCareAndRecId, PrevCareAndRecDetailsId, IssueAgainst, SerialNo, ItemMasterId, Quantity, Rate, ItemAmount) VALUES
    (771, 751, 762, 'EquipmentCare', 1, 52, 2, 320, 640);

INSERT INTO PrevCareAndRecStockIssueBatchDetails (PrevCareAndRecStockIssueBatchDetailsId, PrevCareAndRecId, PrevCareAndRecStockIssueDetailsId, ItemMasterId, GodownMasterId, BatchNo, Quantity, Rate) VALUES
    (781, 751, 771, 52, 2, 'GR-2610', 2, 320);

INSERT INTO PrevCareAndRecFinanceDetails (PrevCareAndRecFinanceDetailsId, PrevCareAndRecId, AccountMasterId, CreditDebit, Amount) VALUES
    (791, 751, 34, 'Debit', 640), (792, 751, 35, 'Credit', 640);

-- The columns of the form's grids (FormId 104)
INSERT INTO GridColumns (FormId, GridName, ColumnName, HeaderText, ColumnType, DataType, Width, Visible, ReadOnly, DisplayOrder, DefaultValue) VALUES
    (104, 'breakdown_indent_details_grid', 'SerialNo', 'Sr.', 'Text', 'System.Int32', 35, true, true, 1, NULL),
    (104, 'breakdown_indent_details_grid', 'Selection', 'Select', 'Check', 'System.Boolean', 45, true, false, 2, 'false'),
    (104, 'breakdown_indent_details_grid', 'IndentNo', 'Indent No', 'Text', 'System.Int32', 60, true, true, 3, NULL),
    (104, 'breakdown_indent_details_grid', 'DocumentDate', 'Indent Date', 'Date', 'System.DateTime', 110, true, true, 4, NULL),
    (104, 'breakdown_indent_details_grid', 'EquipmentCode', 'Equipment Code', 'Text', 'System.String', 90, true, true, 5, NULL),
    (104, 'breakdown_indent_details_grid', 'EquipmentName', 'Equipment Name', 'Text', 'System.String', 150, true, true, 6, NULL),
    (104, 'breakdown_indent_details_grid', 'BreakDownDateTime', 'Break Down On', 'Date', 'System.DateTime', 110, true, true, 7, NULL),
    (104, 'breakdown_indent_details_grid', 'Problem', 'Problem', 'Text', 'System.String', 150, true, true, 8, NULL),
    (104, 'breakdown_indent_details_grid', 'LastAction', 'Last Action', 'Text', 'System.String', 80, true, true, 9, NULL),
    (104, 'breakdown_indent_details_grid', 'LastActionDatetime', 'Last Action On', 'Date', 'System.DateTime', 110, true, true, 10, NULL),
    (104, 'breakdown_indent_details_grid', 'RecoveryStatusCaption', 'Recovery Status', 'Combo', 'System.String', 100, true, false, 11, 'None'),
    (104, 'breakdown_indent_details_grid', 'StartDateTime', 'Start Date Time', 'Date', 'System.DateTime', 110, true, false, 12, NULL),
    (104, 'breakdown_indent_details_grid', 'EndDateTime', 'End Date Time', 'Date', 'System.DateTime', 110, true, false, 13, NULL),
    (104, 'breakdown_indent_details_grid', 'UniqueId', 'Unique Id', 'Text', 'System.Int32', 50, false, true, 14, NULL),
    (104, 'breakdown_indent_details_grid', 'BreakDownIndentId', 'Indent Id', 'Text', 'System.Decimal', 50, false, true, 15, NULL),
    (104, 'breakdown_indent_details_grid', 'EquipmentMasterId', 'Equipment Id', 'Text', 'System.Decimal', 50, false, true, 16, NULL),
    (104, 'breakdown_indent_details_grid', 'PrevCareAndRecDetailsId', 'Details Id', 'Text', 'System.Decimal', 50, false, true, 17, NULL),
    (104, 'breakdown_indent_details_grid', 'ForwardDocCreated', 'Forward Doc', 'Check', 'System.Boolean', 50, false, true, 18, NULL);

INSERT INTO GridColumns (FormId, GridName, ColumnName, HeaderText, ColumnType, DataType, Width, Visible, ReadOnly, DisplayOrder, DefaultValue) VALUES
    (104, 'equipment_care_details', 'SerialNo', 'Sr.', 'Text', 'System.Int32', 35, true, true, 1, NULL),
    (104, 'equipment_care_details', 'Selection', 'Select', 'Check', 'System.Boolean', 45, true, false, 2, 'false'),
    (104, 'equipment_care_details', 'EquipmentName', 'Equipment Name', 'Text', 'System.String', 130, true, true, 3, NULL),
    (104, 'equipment_care_details', 'Description', 'Care', 'Text', 'System.String', 140, true, true, 4, NULL),
    (104, 'equipment_care_details', 'ParameterName', 'Parameter', 'Text', 'System.String', 90, true, true, 5, NULL),
    (104, 'equipment_care_details', 'EquipmentParameterMode', 'Mode', 'Text', 'System.String', 40, true, true, 6, NULL),
    (104, 'equipment_care_details', 'ServicePeriodInDays', 'Period (Days)', 'Text', 'System.Int32', 60, true, true, 7, NULL),
    (104, 'equipment_care_details', 'DueDate', 'Due On', 'Date', 'System.DateTime', 110, true, true, 8, NULL),
    (104, 'equipment_care_details', 'LastActionDate', 'Last Action On', 'Date', 'System.DateTime', 110, true, true, 9, NULL),
    (104, 'equipment_care_details', 'CumulativeReading', 'Cumulative Reading', 'Text', 'System.Decimal', 80, true, true, 10, NULL),
    (104, 'equipment_care_details', 'ResetEquipment', 'Reset', 'Check', 'System.Boolean', 45, true, false, 11, 'false'),
    (104, 'equipment_care_details', 'ActionTaken', 'Action Taken', 'Text', 'System.Decimal', 80, true, false, 12, NULL),
    (104, 'equipment_care_details', 'CurrentReading', 'Current Reading', 'Text', 'System.Decimal', 80, true, false, 13, NULL),
    (104, 'equipment_care_details', 'StartDateTime', 'Start Date Time', 'Date', 'System.DateTime', 110, true, false, 14, NULL),
    (104, 'equipment_care_details', 'EndDateTime', 'End Date Time', 'Date', 'System.DateTime', 110, true, false, 15, NULL),
    (104, 'equipment_care_details', 'NextActionDate', 'Next Action On', 'Date', 'System.DateTime', 110, true, true, 16, NULL),
    (104, 'equipment_care_details', 'RecoveryStatusCaption', 'Status', 'Combo', 'System.String', 90, true, false, 17, 'None'),
    (104, 'equipment_care_details', 'UniqueId', 'Unique Id', 'Text', 'System.Int32', 50, false, true, 18, NULL),
    (104, 'equipment_care_details', 'EquipmentCareId', 'Care Id', 'Text', 'System.Decimal', 50, false, true, 19, NULL),
    (104, 'equipment_care_details', 'EquipmentMasterId', 'Equipment Id', 'Text', 'System.Decimal', 50, false, true, 20, NULL),
    (104, 'equipment_care_details', 'EquipmentCode', 'Equipment Code', 'Text', 'System.String', 50, false, true, 21, NULL),
    (104, 'equipment_care_details', 'EquipmentParameterId', 'Parameter Id', 'Text', 'System.Decimal', 50, false, true, 22, NULL),
    (104, 'equipment_care_details', 'StartToUseFromDate', 'Start To Use From', 'Date', 'System.DateTime', 50, false, true, 23, NULL),
    (104, 'equipment_care_details', 'isOverDue', 'Over Due', 'Text', 'System.Int32', 50, false, true, 24, NULL),
    (104, 'equipment_care_details', 'PrevCareAndRecDetailsId', 'Details Id', 'Text', 'System.Decimal', 50, false, true, 25, NULL),
    (104, 'equipment_care_details', 'ForwardDocCreated', 'Forward Doc', 'Check', 'System.Boolean', 50, false, true, 26, NULL);

INSERT INTO GridColumns (FormId, GridName, ColumnName, HeaderText, ColumnType, DataType, Width, Visible, ReadOnly, DisplayOrder, DefaultValue) VALUES
    (104, 'equipment_details_grid_header', 'SerialNo', 'Sr.', 'Text', 'System.Int32', 35, true, true, 1, NULL),
    (104, 'equipment_details_grid_header', 'EquipmentCode', 'Code', 'Text', 'System.String', 70, true, true, 2, NULL),
    (104, 'equipment_details_grid_header', 'EquipmentName', 'Equipment Name', 'Text', 'System.String', 150, true, true, 3, NULL),
    (104, 'equipment_details_grid_header', 'EquipmentMasterId', 'Equipment Id', 'Text', 'System.Decimal', 50, false, true, 4, NULL);

INSERT INTO GridColumns (FormId, GridName, ColumnName, HeaderText, ColumnType, DataType, Width, Visible, ReadOnly, DisplayOrder, DefaultValue) VALUES
    (104, 'pending_equipment_or_parameter_details', 'SerialNo', 'Sr.', 'Text', 'System.Int32', 35, true, true, 1, NULL),
    (104, 'pending_equipment_or_parameter_details', 'EquipmentName', 'Equipment Name', 'Text', 'System.String', 150, true, true, 2, NULL),
    (104, 'pending_equipment_or_parameter_details', 'ParameterName', 'Parameter', 'Text', 'System.String', 150, true, true, 3, NULL),
    (104, 'pending_equipment_or_parameter_details', 'EquipmentMasterId', 'Equipment Id', 'Text', 'System.Decimal', 50, false, true, 4, NULL),
    (104, 'pending_equipment_or_parameter_details', 'EquipmentCode', 'Equipment Code', 'Text', 'System.String', 50, false, true, 5, NULL),
    (104, 'pending_equipment_or_parameter_details', 'TableName', 'Way', 'Text', 'System.String', 50, false, true, 6, NULL);

INSERT INTO GridColumns (FormId, GridName, ColumnName, HeaderText, ColumnType, DataType, Width, Visible, ReadOnly, DisplayOrder, DefaultValue) VALUES
    (104, 'equipment_or_parameter_details', 'SerialNo', 'Sr.', 'Text', 'System.Int32', 35, true, true, 1, NULL),
    (104, 'equipment_or_parameter_details', 'Selection', 'Select', 'Check', 'System.Boolean', 45, true, false, 2, 'false'),
    (104, 'equipment_or_parameter_details', 'EquipmentName', 'Equipment Name', 'Text', 'System.String', 130, true, true, 3, NULL),
    (104, 'equipment_or_parameter_details', 'ParameterName', 'Parameter', 'Text', 'System.String', 100, true, true, 4, NULL),
    (104, 'equipment_or_parameter_details', 'EquipmentParameterMode', 'Mode', 'Text', 'System.String', 40, true, true, 5, NULL),
    (104, 'equipment_or_parameter_details', 'ServicePeriodInDays', 'Days', 'Text', 'System.Int32', 45, true, true, 6, NULL),
    (104, 'equipment_or_parameter_details', 'Hour', 'Hours', 'Text', 'System.Int32', 45, true, true, 7, NULL),
    (104, 'equipment_or_parameter_details', 'Minute', 'Minutes', 'Text', 'System.Int32', 45, true, true, 8, NULL),
    (104, 'equipment_or_parameter_details', 'LastActionDate', 'Last Action On', 'Date', 'System.DateTime', 110, true, true, 9, NULL),
    (104, 'equipment_or_parameter_details', 'CumulativeReading', 'Cumulative Reading', 'Text', 'System.Decimal', 80, true, true, 10, NULL),
    (104, 'equipment_or_parameter_details', 'ResetEquipment', 'Reset', 'Check', 'System.Boolean', 45, true, false, 11, 'false'),
    (104, 'equipment_or_parameter_details', 'ActionTaken', 'Action Taken', 'Text', 'System.Decimal', 80, true, false, 12, NULL),
    (104, 'equipment_or_parameter_details', 'CurrentReading', 'Current Reading', 'Text', 'System.Decimal', 80, true, false, 13, NULL),
    (104, 'equipment_or_parameter_details', 'StartDateTime', 'Start Date Time', 'Date', 'System.DateTime', 110, true, false, 14, NULL),
    (104, 'equipment_or_parameter_details', 'EndDateTime', 'End Date Time', 'Date', 'System.DateTime', 110, true, false, 15, NULL),
    (104, 'equipment_or_parameter_details', 'NextActionDate', 'Next Action On', 'Date', 'System.DateTime', 110, true, true, 16, NULL),
    (104, 'equipment_or_parameter_details', 'RecoveryStatusCaption', 'Status', 'Combo', 'System.String', 90, true, false, 17, 'None'),
    (104, 'equipment_or_parameter_details', 'UniqueId', 'Unique Id', 'Text', 'System.Int32', 50, false, true, 18, NULL),
    (104, 'equipment_or_parameter_details', 'EquipmentMasterId', 'Equipment Id', 'Text', 'System.Decimal', 50, false, true, 19, NULL),
    (104, 'equipment_or_parameter_details', 'EquipmentCode', 'Equipment Code', 'Text', 'System.String', 50, false, true, 20, NULL),
    (104, 'equipment_or_parameter_details', 'EquipmentParameterId', 'Parameter Id', 'Text', 'System.Decimal', 50, false, true, 21, NULL),
    (104, 'equipment_or_parameter_details', 'PrevCareAndRecDetailsId', 'Details Id', 'Text', 'System.Decimal', 50, false, true, 22, NULL),
    (104, 'equipment_or_parameter_details', 'ForwardDocCreated', 'Forward Doc', 'Check', 'System.Boolean', 50, false, true, 23, NULL);

INSERT INTO GridColumns (FormId, GridName, ColumnName, HeaderText, ColumnType, DataType, Width, Visible, ReadOnly, DisplayOrder, DefaultValue, Expression, SearchFor) VALUES
    (104, 'item_details_2nd_grid_header', 'SerialNo', 'Sr.', 'Text', 'System.Int32', 35, true, true, 1, NULL, NULL, NULL),
    (104, 'item_details_2nd_grid_header', 'ItemName', 'Item', 'Search', 'System.String', 150, true, false, 2, NULL, NULL, 'Item'),
    (104, 'item_details_2nd_grid_header', 'ItemCode', 'Item Code', 'Text', 'System.String', 70, true, true, 3, NULL, NULL, NULL),
    (104, 'item_details_2nd_grid_header', 'Unit', 'Unit', 'Text', 'System.String', 45, true, true, 4, NULL, NULL, NULL),
    (104, 'item_details_2nd_grid_header', 'Quantity', 'Quantity', 'Text', 'System.Decimal', 70, true, false, 5, NULL, NULL, NULL),
    (104, 'item_details_2nd_grid_header', 'Rate', 'Rate', 'Text', 'System.Decimal', 70, true, false, 6, NULL, NULL, NULL),
    (104, 'item_details_2nd_grid_header', 'ItemAmount', 'Amount', 'Text', 'System.Decimal', 80, true, true, 7, NULL, 'Quantity * Rate', NULL),
    (104, 'item_details_2nd_grid_header', 'StockOptionSelection', 'Stock Option', 'Combo', 'System.String', 80, false, true, 8, NULL, NULL, NULL),
    (104, 'item_details_2nd_grid_header', 'UniqueId', 'Unique Id', 'Text', 'System.Int32', 50, false, true, 9, NULL, NULL, NULL),
    (104, 'item_details_2nd_grid_header', 'UniqueIssueDetailsId', 'Issue Details Id', 'Text', 'System.Decimal', 50, false, true, 10, NULL, NULL, NULL),
    (104, 'item_details_2nd_grid_header', 'PrevCareAndRecDetailsId', 'Details Id', 'Text', 'System.Decimal', 50, false, true, 11, NULL, NULL, NULL),
    (104, 'item_details_2nd_grid_header', 'IssueAgainst', 'Issue Against', 'Text', 'System.String', 50, false, true, 12, NULL, NULL, NULL),
    (104, 'item_details_2nd_grid_header', 'ReferenceUniqueId', 'Reference Id', 'Text', 'System.Decimal', 50, false, true, 13, NULL, NULL, NULL),
    (104, 'item_details_2nd_grid_header', 'ItemMasterId', 'Item Id', 'Text', 'System.Decimal', 50, false, true, 14, NULL, NULL, NULL),
    (104, 'item_details_2nd_grid_header', 'StockMaintain', 'Stock Maintain', 'Text', 'System.Int32', 50, false, true, 15, NULL, NULL, NULL),
    (104, 'item_details_2nd_grid_header', 'StockMaintainBaseServiceOrCapitalGoods', 'Service Or Capital', 'Text', 'System.Int32', 50, false, true, 16, NULL, NULL, NULL),
    (104, 'item_details_2nd_grid_header', 'BatchNo', 'Batch No', 'Text', 'System.String', 50, false, true, 17, NULL, NULL, NULL),
    (104, 'item_details_2nd_grid_header', 'TransactionMode', 'Transaction Mode', 'Text', 'System.String', 50, false, true, 18, 'U', NULL, NULL),
    (104, 'item_details_2nd_grid_header', 'ExtraUnit', 'Extra Unit', 'Text', 'System.String', 50, false, true, 19, NULL, NULL, NULL),
    (104, 'item_details_2nd_grid_header', 'AlternateUnit', 'Alternate Unit', 'Text', 'System.String', 50, false, true, 20, NULL, NULL, NULL),
    (104, 'item_details_2nd_grid_header', 'QCRequired', 'QC Required', 'Text', 'System.String', 50, false, true, 21, 'N', NULL, NULL),
    (104, 'item_details_2nd_grid_header', 'RatePerQuantity', 'Rate Per', 'Text', 'System.Decimal', 50, false, true, 22, '1', NULL, NULL),
    (104, 'item_details_2nd_grid_header', 'ConversionFactor', 'Conversion Factor', 'Text', 'System.Decimal', 50, false, true, 23, '1', NULL, NULL),
    (104, 'item_details_2nd_grid_header', 'UnitQuantity', 'Unit Quantity', 'Text', 'System.Decimal', 50, false, true, 24, NULL, NULL, NULL),
    (104, 'item_details_2nd_grid_header', 'AlternateUnitQuantity', 'Alternate Unit Quantity', 'Text', 'System.Decimal', 50, false, true, 25, NULL, NULL, NULL),
    (104, 'item_details_2nd_grid_header', 'DesignNo', 'Design No', 'Text', 'System.String', 50, false, true, 26, NULL, NULL, NULL);

INSERT INTO GridColumns (FormId, GridName, ColumnName, HeaderText, ColumnType, DataType, Width, Visible, ReadOnly, DisplayOrder, DefaultValue, Expression, SearchFor) VALUES
    (104, 'item_details_3rd_grid_header', 'SerialNo', 'Sr.', 'Text', 'System.Int32', 35, true, true, 1, NULL, NULL, NULL),
    (104, 'item_details_3rd_grid_header', 'GodownName', 'Godown', 'Text', 'System.String', 110, true, true, 2, NULL, NULL, NULL),
    (104, 'item_details_3rd_grid_header', 'BatchNo', 'Batch No', 'Text', 'System.String', 80, true, true, 3, NULL, NULL, NULL),
    (104, 'item_details_3rd_grid_header', 'Stock', 'Stock', 'Text', 'System.Decimal', 70, true, true, 4, NULL, NULL, NULL),
    (104, 'item_details_3rd_grid_header', 'Quantity', 'Quantity', 'Text', 'System.Decimal', 70, true, false, 5, NULL, NULL, NULL),
    (104, 'item_details_3rd_grid_header', 'Rate', 'Rate', 'Text', 'System.Decimal', 70, true, true, 6, NULL, NULL, NULL),
    (104, 'item_details_3rd_grid_header', 'ReferenceUniqueId', 'Reference Id', 'Text', 'System.Int32', 50, false, true, 7, NULL, NULL, NULL),
    (104, 'item_details_3rd_grid_header', 'ItemMasterId', 'Item Id', 'Text', 'System.Decimal', 50, false, true, 8, NULL, NULL, NULL),
    (104, 'item_details_3rd_grid_header', 'GodownMasterId', 'Godown Id', 'Text', 'System.Decimal', 50, false, true, 9, NULL, NULL, NULL),
    (104, 'item_details_3rd_grid_header', 'UniqueIssueBatchDetailsId', 'Issue Batch Id', 'Text', 'System.Decimal', 50, false, true, 10, NULL, NULL, NULL),
    (104, 'item_details_3rd_grid_header', 'UniqueIssueDetailsId', 'Issue Details Id', 'Text', 'System.Decimal', 50, false, true, 11, NULL, NULL, NULL),
    (104, 'item_details_3rd_grid_header', 'Purity', 'Purity', 'Text', 'System.Decimal', 50, false, true, 12, '100', NULL, NULL),
    (104, 'item_details_3rd_grid_header', 'Unit', 'Unit', 'Text', 'System.String', 50, false, true, 13, NULL, NULL, NULL),
    (104, 'item_details_3rd_grid_header', 'TransactionMode', 'Transaction Mode', 'Text', 'System.String', 50, false, true, 14, NULL, NULL, NULL),
    (104, 'item_details_3rd_grid_header', 'PackingNo', 'Packing No', 'Text', 'System.String', 50, false, true, 15, NULL, NULL, NULL),
    (104, 'item_details_3rd_grid_header', 'StockMaintain', 'Stock Maintain', 'Text', 'System.Int32', 50, false, true, 16, NULL, NULL, NULL),
    (104, 'item_details_3rd_grid_header', 'StockMaintainBaseServiceOrCapitalGoods', 'Service Or Capital', 'Text', 'System.Int32', 50, false, true, 17, NULL, NULL, NULL),
    (104, 'item_details_3rd_grid_header', 'ReferenceRate', 'Reference Rate', 'Text', 'System.Decimal', 50, false, true, 18, NULL, NULL, NULL),
    (104, 'item_details_3rd_grid_header', 'RatePerQuantity', 'Rate Per', 'Text', 'System.Decimal', 50, false, true, 19, '1', NULL, NULL),
    (104, 'item_details_3rd_grid_header', 'MRP', 'MRP', 'Text', 'System.Decimal', 50, false, true, 20, NULL, NULL, NULL),
    (104, 'item_details_3rd_grid_header', 'DiscountAmount', 'Discount', 'Text', 'System.Decimal', 50, false, true, 21, NULL, NULL, NULL),
    (104, 'item_details_3rd_grid_header', 'ConversionFactor', 'Conversion Factor', 'Text', 'System.Decimal', 50, false, true, 22, '1', NULL, NULL),
    (104, 'item_details_3rd_grid_header', 'UnitQuantity', 'Unit Quantity', 'Text', 'System.Decimal', 50, false, true, 23, NULL, NULL, NULL),
    (104, 'item_details_3rd_grid_header', 'AlternateUnitQuantity', 'Alternate Unit Quantity', 'Text', 'System.Decimal', 50, false, true, 24, NULL, NULL, NULL),
    (104, 'item_details_3rd_grid_header', 'ManufacturingDate', 'Manufactured On', 'Date', 'System.DateTime', 50, false, true, 25, NULL, NULL, NULL),
    (104, 'item_details_3rd_grid_header', 'ExpiryDate', 'Expires On', 'Date', 'System.DateTime', 50, false, true, 26, NULL, NULL, NULL),
    (104, 'item_details_3rd_grid_header', 'PackingDetails', 'Packing Details', 'Text', 'System.String', 50, false, true, 27, NULL, NULL, NULL),
    (104, 'item_details_3rd_grid_header', 'NetWeight', 'Net Weight', 'Text', 'System.Decimal', 50, false, true, 28, NULL, NULL, NULL),
    (104, 'item_details_3rd_grid_header', 'GrossWeight', 'Gross Weight', 'Text', 'System.Decimal', 50, false, true, 29, NULL, NULL, NULL),
    (104, 'item_details_3rd_grid_header', 'Remarks', 'Remarks', 'Text', 'System.String', 50, false, true, 30, NULL, NULL, NULL),
    (104, 'item_details_3rd_grid_header', 'PreviousQuantity', 'Previous Quantity', 'Text', 'System.Decimal', 50, false, true, 31, NULL, NULL, NULL),
    (104, 'item_details_3rd_grid_header', 'DesignNo', 'Design No', 'Text', 'System.String', 50, false, true, 32, NULL, NULL, NULL);

-- VellaNo Maintenance: core tables. Every id comes from the one sequence IdSeq (the forms read ids as decimal).
-- Seed rows of data.sql carry fixed ids below 100000; the sequence starts above them.
CREATE SEQUENCE IdSeq START 100000;

-- The header columns of every document table (each takes them with LIKE DocumentHeader INCLUDING DEFAULTS).
CREATE TABLE DocumentHeader (
    DocumentNo int NOT NULL,
    SerialNo varchar(50),
    DocumentDate timestamp NOT NULL,
    RefNo varchar(50),
    RefDate timestamp NULL,
    CompanyMasterId numeric(18,0) NOT NULL,
    BranchGodownMasterId numeric(18,0) NOT NULL,
    DivisionMasterId numeric(18,0) NOT NULL,
    CategoryMasterId numeric(18,0) NOT NULL,
    CurrencyMasterId numeric(18,0) NOT NULL,
    YearId numeric(18,0) NOT NULL,
    CompanyConversion numeric(18,6) NOT NULL DEFAULT 1,
    BranchConversion numeric(18,6) NOT NULL DEFAULT 1,
    Terms1 text,
    Terms2 text,
    FinancialPostingOption smallint NOT NULL DEFAULT 0,
    LoginDetailsTransactionId numeric(18,0) NOT NULL DEFAULT 0
);

-- Masters
CREATE TABLE CurrencyMaster (
    CurrencyMasterId numeric(18,0) PRIMARY KEY DEFAULT nextval('IdSeq'),
    CurrencyCode varchar(10) NOT NULL,
    CurrencyName varchar(50) NOT NULL,
    ConversionRate numeric(18,6) NOT NULL DEFAULT 1
);

CREATE TABLE CompanyMaster (
    CompanyMasterId numeric(18,0) PRIMARY KEY DEFAULT nextval('IdSeq'),
    CompanyCode varchar(20) NOT NULL,
    CompanyName varchar(100) NOT NULL,
    CurrencyMasterId numeric(18,0) NOT NULL REFERENCES CurrencyMaster
);

CREATE TABLE BranchGodownMaster (
    BranchGodownMasterId numeric(18,0) PRIMARY KEY DEFAULT nextval('IdSeq'),
    CompanyMasterId numeric(18,0) NOT NULL REFERENCES CompanyMaster,
    BranchCode varchar(20) NOT NULL,
    BranchName varchar(100) NOT NULL,
    CurrencyMasterId numeric(18,0) NOT NULL REFERENCES CurrencyMaster
);

CREATE TABLE GodownMaster (
    GodownMasterId numeric(18,0) PRIMARY KEY DEFAULT nextval('IdSeq'),
    BranchGodownMasterId numeric(18,0) NOT NULL REFERENCES BranchGodownMaster,
    GodownName varchar(100) NOT NULL
);

CREATE TABLE DivisionMaster (
    DivisionMasterId numeric(18,0) PRIMARY KEY DEFAULT nextval('IdSeq'),
    CompanyMasterId numeric(18,0) NOT NULL REFERENCES CompanyMaster,
    DivisionName varchar(100) NOT NULL
);

CREATE TABLE CategoryMaster (
    CategoryMasterId numeric(18,0) PRIMARY KEY DEFAULT nextval('IdSeq'),
    CategoryName varchar(100) NOT NULL
);

CREATE TABLE YearMaster (
    YearId numeric(18,0) PRIMARY KEY DEFAULT nextval('IdSeq'),
    CompanyMasterId numeric(18,0) NOT NULL REFERENCES CompanyMaster,
    YearName varchar(20) NOT NULL,
    StartDate timestamp NOT NULL,
    EndDate timestamp NOT NULL
);

CREATE TABLE PaymentTermMaster (
    PaymentTermMasterId numeric(18,0) PRIMARY KEY DEFAULT nextval('IdSeq'),
    PaymentTermName varchar(100) NOT NULL
);

CREATE TABLE TransporterMaster (
    TransporterMasterId numeric(18,0) PRIMARY KEY DEFAULT nextval('IdSeq'),
    TransporterCode varchar(20) NOT NULL,
    TransporterName varchar(100) NOT NULL
);

-- Accounts: parties, service engineers and ledgers (AccountType); a party with a TDSLimit is liable to TDS once its credits of a year pass it
CREATE TABLE AccountMaster (
    AccountMasterId numeric(18,0) PRIMARY KEY DEFAULT nextval('IdSeq'),
    CompanyMasterId numeric(18,0) NOT NULL REFERENCES CompanyMaster,
    AccountCode varchar(20) NOT NULL,
    AccountName varchar(100) NOT NULL,
    AccountType varchar(20) NOT NULL,
    PaymentTermMasterId numeric(18,0) NOT NULL DEFAULT 0,
    TransporterMasterId numeric(18,0) NOT NULL DEFAULT 0,
    PANNo varchar(20),
    GSTNo varchar(20),
    TDSLimit numeric(18,2),
    IsActive boolean NOT NULL DEFAULT true
);

CREATE TABLE AccountMasterPaymentTerm (
    AccountMasterPaymentTermId numeric(18,0) PRIMARY KEY DEFAULT nextval('IdSeq'),
    AccountMasterId numeric(18,0) NOT NULL REFERENCES AccountMaster,
    PaymentTermMasterId numeric(18,0) NOT NULL REFERENCES PaymentTermMaster,
    EventName varchar(50) NOT NULL,
    Percentage numeric(18,2) NOT NULL,
    CreditDays int NOT NULL DEFAULT 0
);

-- Tax types (transaction types) and their tax rows; FieldName names an AccountMaster property the tax needs; IsTDS marks a TDS row
CREATE TABLE TaxMaster (
    TaxMasterId numeric(18,0) PRIMARY KEY DEFAULT nextval('IdSeq'),
    TransactionName varchar(100) NOT NULL,
    IsItemLevel boolean NOT NULL DEFAULT false
);

CREATE TABLE TaxMasterDetails (
    TaxMasterDetailsId numeric(18,0) PRIMARY KEY DEFAULT nextval('IdSeq'),
    TaxMasterId numeric(18,0) NOT NULL REFERENCES TaxMaster,
    TaxName varchar(100) NOT NULL,
    AccountMasterId numeric(18,0) NOT NULL REFERENCES AccountMaster,
    Percentage numeric(18,2) NOT NULL,
    CalculationOrder int NOT NULL DEFAULT 1,
    FieldName varchar(50) NOT NULL DEFAULT '',
    IsTDS boolean NOT NULL DEFAULT false
);

CREATE TABLE ItemMaster (
    ItemMasterId numeric(18,0) PRIMARY KEY DEFAULT nextval('IdSeq'),
    ItemCode varchar(20) NOT NULL,
    ItemName varchar(100) NOT NULL,
    UnitName varchar(20) NOT NULL,
    StockMaintain smallint NOT NULL DEFAULT 1,
    Rate numeric(18,2) NOT NULL DEFAULT 0
);

CREATE TABLE ItemBranchWiseDetail (
    ItemBranchWiseDetailId numeric(18,0) PRIMARY KEY DEFAULT nextval('IdSeq'),
    ItemMasterId numeric(18,0) NOT NULL REFERENCES ItemMaster,
    BranchGodownMasterId numeric(18,0) NOT NULL REFERENCES BranchGodownMaster,
    GodownMasterId numeric(18,0) NOT NULL REFERENCES GodownMaster,
    UNIQUE (ItemMasterId, BranchGodownMasterId)
);

-- Setup of the screens
CREATE TABLE FormMaster (
    FormId smallint PRIMARY KEY,
    FormName varchar(100) NOT NULL,
    TableName varchar(100) NOT NULL,
    TransactionCode int NOT NULL
);

CREATE TABLE GridColumns (
    GridColumnsId numeric(18,0) PRIMARY KEY DEFAULT nextval('IdSeq'),
    FormId smallint NOT NULL REFERENCES FormMaster,
    GridName varchar(100) NOT NULL,
    ColumnName varchar(100) NOT NULL,
    HeaderText varchar(100) NOT NULL,
    ColumnType varchar(10) NOT NULL DEFAULT 'Text',
    DataType varchar(50) NOT NULL DEFAULT 'System.String',
    Width int NOT NULL DEFAULT 100,
    Visible boolean NOT NULL DEFAULT true,
    ReadOnly boolean NOT NULL DEFAULT true,
    DisplayOrder int NOT NULL DEFAULT 0,
    SearchFor varchar(50),
    Expression varchar(500),
    DefaultValue varchar(100)
);

CREATE TABLE FormOptions (
    FormOptionsId numeric(18,0) PRIMARY KEY DEFAULT nextval('IdSeq'),
    FormId smallint NOT NULL REFERENCES FormMaster,
    OptionName varchar(100) NOT NULL,
    OptionValue varchar(100) NOT NULL
);

-- Header user-defined fields of a form; values go to the document's <TableName>UDF table
CREATE TABLE UserDefFields (
    UserDefFieldsId numeric(18,0) PRIMARY KEY DEFAULT nextval('IdSeq'),
    FormId smallint NOT NULL REFERENCES FormMaster,
    ColumnName varchar(100) NOT NULL,
    Caption varchar(100) NOT NULL,
    DataType varchar(50) NOT NULL DEFAULT 'System.String',
    DisplayOrder int NOT NULL DEFAULT 0
);

CREATE TABLE EquipmentUtilizationUDF (
    EquipmentUtilizationId numeric(18,0) PRIMARY KEY,
    UDF_Remarks varchar(200)
);

CREATE TABLE EquipmentUtilizationInvoiceUDF (
    EquipmentUtilizationInvoiceId numeric(18,0) PRIMARY KEY,
    UDF_Remarks varchar(200),
    UDF_PONo varchar(50)
);

CREATE TABLE EquipmentTransferUDF (
    EquipmentTransferId numeric(18,0) PRIMARY KEY,
    UDF_Remarks varchar(200)
);

CREATE TABLE PrevCareAndRecUDF (
    PrevCareAndRecId numeric(18,0) PRIMARY KEY,
    UDF_Remarks varchar(200)
);

-- Sessions of the screens; rows opened for change carry the session's id (the record lock)
CREATE TABLE LoginDetailsTransaction (
    LoginDetailsTransactionId numeric(18,0) PRIMARY KEY DEFAULT nextval('IdSeq'),
    UserId numeric(18,0) NOT NULL,
    UserName varchar(50) NOT NULL,
    MachineName varchar(100) NOT NULL,
    FormId smallint NOT NULL,
    OpenedOn timestamp NOT NULL DEFAULT now(),
    ClosedOn timestamp
);

-- Batches picked (allotted) by a session before its document is saved
CREATE TABLE BatchAllotment (
    BatchAllotmentId numeric(18,0) PRIMARY KEY DEFAULT nextval('IdSeq'),
    LoginDetailsTransactionId numeric(18,0) NOT NULL,
    FormId smallint NOT NULL,
    ItemMasterId numeric(18,0) NOT NULL,
    GodownMasterId numeric(18,0) NOT NULL,
    BatchNo varchar(50) NOT NULL,
    Quantity numeric(18,3) NOT NULL
);

-- Audit: the entry as it was before a change
CREATE TABLE TraceInformation (
    TraceInformationId numeric(18,0) PRIMARY KEY DEFAULT nextval('IdSeq'),
    FormId smallint NOT NULL,
    TableName varchar(100) NOT NULL,
    UniqueId numeric(18,0) NOT NULL,
    UserId numeric(18,0) NOT NULL,
    TraceData text NOT NULL,
    CreatedOn timestamp NOT NULL DEFAULT now()
);

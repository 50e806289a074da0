-- VellaNo Maintenance: tables and rows of the transaction template (finance setup, default terms, attachments).

-- Finance setup of a form: the ledger rows that CalculateFinanceAmount builds. AccountMasterId 0 is the
-- document's party; AmountOn is GrossAmount, NetAmount or Tax (one row per tax row of the transaction type,
-- on that tax's account).
CREATE TABLE FinancialEffectFormWise (
    FinancialEffectFormWiseId numeric(18,0) PRIMARY KEY DEFAULT nextval('IdSeq'),
    FormId smallint NOT NULL REFERENCES FormMaster,
    FinancialPostingOption smallint NOT NULL DEFAULT 2
);

CREATE TABLE FinancialEffectFormWiseDetails (
    FinancialEffectFormWiseDetailsId numeric(18,0) PRIMARY KEY DEFAULT nextval('IdSeq'),
    FinancialEffectFormWiseId numeric(18,0) NOT NULL REFERENCES FinancialEffectFormWise,
    AccountMasterId numeric(18,0) NOT NULL DEFAULT 0,
    CreditDebit varchar(6) NOT NULL,
    AmountOn varchar(20) NOT NULL,
    DisplayOrder int NOT NULL DEFAULT 0
);

-- Terms and conditions put into a new document of the form
CREATE TABLE FormTerms (
    FormId smallint PRIMARY KEY REFERENCES FormMaster,
    Terms1 text,
    Terms2 text
);

-- Files attached to a document (FormId, DocumentId)
CREATE TABLE Attachment (
    AttachmentId numeric(18,0) PRIMARY KEY DEFAULT nextval('IdSeq'),
    FormId smallint NOT NULL,
    DocumentId numeric(18,0) NOT NULL,
    FileName varchar(260) NOT NULL,
    FileData bytea NOT NULL,
    CreatedOn timestamp NOT NULL DEFAULT now()
);

-- Preventive care: the stores issued charged to maintenance expense (the invoice's setup is in equipment_utilization_invoice.sql).
INSERT INTO FinancialEffectFormWise (FinancialEffectFormWiseId, FormId, FinancialPostingOption) VALUES (92, 104, 2);
INSERT INTO FinancialEffectFormWiseDetails (FinancialEffectFormWiseDetailsId, FinancialEffectFormWiseId, AccountMasterId, CreditDebit, AmountOn, DisplayOrder) VALUES
    (96, 92, 34, 'Debit', 'GrossAmount', 1), (97, 92, 35, 'Credit', 'GrossAmount', 2);

INSERT INTO FormTerms (FormId, Terms1, Terms2) VALUES
    (102, 'Payment as per the agreed payment terms.', 'Hire charges are billed on the recorded utilization.');

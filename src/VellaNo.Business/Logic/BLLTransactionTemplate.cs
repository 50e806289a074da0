using System;
using System.Data;
using VellaNo.Business.Entitites;
using VellaNo.Stubs.SqlServer;

namespace VellaNo.Business.Logic
{
    /// <summary>
    /// The data of the transaction template: the form's setup, the header masters, the finance setup, terms and attachments.
    /// </summary>
    public static class BLLTransactionTemplate
    {
        #region Form Setup
        /// <summary>
        /// The FormMaster row of the form (FormId, FormName, TableName, TransactionCode).
        /// </summary>
        public static DataRow GetFormMaster(short formId)
        {
            DataTable lvdtForm = DataAccess.GetDataTable("SELECT FormId AS \"FormId\", FormName AS \"FormName\", TableName AS \"TableName\", " +
                "TransactionCode AS \"TransactionCode\" FROM FormMaster WITH(NOLOCK) WHERE FormId = @p0", formId);
            return lvdtForm.Rows.Count == 0 ? null : lvdtForm.Rows[0];
        }

        /// <summary>
        /// The options of the form (FormOptionsId, FormId, OptionDetails, OptionValue).
        /// </summary>
        public static DataTable GetFormOptions(short formId)
        {
            return DataAccess.GetDataTable("SELECT FormOptionsId AS \"FormOptionsId\", FormId AS \"FormId\", OptionName AS \"OptionDetails\", " +
                "OptionValue AS \"OptionValue\" FROM FormOptions WITH(NOLOCK) WHERE FormId = @p0 ORDER BY OptionName", formId);
        }

        /// <summary>
        /// Stores the values of the options that the user changed.
        /// </summary>
        public static void SaveFormOptions(DataTable options)
        {
            using (SqlServerConnection lvDb = new SqlServerConnection())
            {
                lvDb.BeginTransaction();
                foreach (DataRow lvRow in options.Rows)
                    if (lvRow.RowState == DataRowState.Modified)
                        lvDb.ExecuteNonQuery("UPDATE FormOptions SET OptionValue = @p0 WHERE FormOptionsId = @p1", Convert.ToString(lvRow["OptionValue"]), lvRow["FormOptionsId"]);
                lvDb.Commit();
            }
        }

        /// <summary>
        /// The default terms of a new document of the form (Terms1, Terms2); null when the form has none.
        /// </summary>
        public static DataRow GetFormTerms(short formId)
        {
            DataTable lvdtTerms = DataAccess.GetDataTable("SELECT Terms1 AS \"Terms1\", Terms2 AS \"Terms2\" FROM FormTerms WITH(NOLOCK) WHERE FormId = @p0", formId);
            return lvdtTerms.Rows.Count == 0 ? null : lvdtTerms.Rows[0];
        }

        /// <summary>
        /// The terms stored on a document (Terms1, Terms2) of the table tableName whose id column is tableName + "Id".
        /// </summary>
        public static DataRow GetDocumentTerms(string tableName, decimal id)
        {
            DataTable lvdtTerms = DataAccess.GetDataTable("SELECT Terms1 AS \"Terms1\", Terms2 AS \"Terms2\" FROM " + tableName + " WITH(NOLOCK) WHERE " + tableName + "Id = @p0", id);
            return lvdtTerms.Rows.Count == 0 ? null : lvdtTerms.Rows[0];
        }

        /// <summary>
        /// The next document number of the table for the header's company, branch, category and year.
        /// </summary>
        public static int GetNextDocumentNo(string tableName, TransactionProperties header)
        {
            return Convert.ToInt32(DataAccess.ExecuteScalar("SELECT COALESCE(MAX(DocumentNo), 0) + 1 FROM " + tableName +
                " WHERE CompanyMasterId = @p0 AND BranchGodownMasterId = @p1 AND CategoryMasterId = @p2 AND YearId = @p3",
                header.CompanyMasterId, header.BranchGodownMasterId, header.CategoryMasterId, header.YearId));
        }
        #endregion

        #region Header Masters
        /// <summary>
        /// The companies (CompanyMasterId, CompanyName, CurrencyMasterId).
        /// </summary>
        public static DataTable GetCompanies()
        {
            return DataAccess.GetDataTable("SELECT CompanyMasterId AS \"CompanyMasterId\", CompanyName AS \"CompanyName\", CurrencyMasterId AS \"CurrencyMasterId\" " +
                "FROM CompanyMaster WITH(NOLOCK) ORDER BY CompanyName");
        }

        /// <summary>
        /// The branches of a company (BranchGodownMasterId, BranchName, CurrencyMasterId).
        /// </summary>
        public static DataTable GetBranches(decimal companyMasterId)
        {
            return DataAccess.GetDataTable("SELECT BranchGodownMasterId AS \"BranchGodownMasterId\", BranchName AS \"BranchName\", CurrencyMasterId AS \"CurrencyMasterId\" " +
                "FROM BranchGodownMaster WITH(NOLOCK) WHERE CompanyMasterId = @p0 ORDER BY BranchName", companyMasterId);
        }

        /// <summary>
        /// The divisions of a company (DivisionMasterId, DivisionName).
        /// </summary>
        public static DataTable GetDivisions(decimal companyMasterId)
        {
            return DataAccess.GetDataTable("SELECT DivisionMasterId AS \"DivisionMasterId\", DivisionName AS \"DivisionName\" " +
                "FROM DivisionMaster WITH(NOLOCK) WHERE CompanyMasterId = @p0 ORDER BY DivisionName", companyMasterId);
        }

        /// <summary>
        /// The categories (CategoryMasterId, CategoryName).
        /// </summary>
        public static DataTable GetCategories()
        {
            return DataAccess.GetDataTable("SELECT CategoryMasterId AS \"CategoryMasterId\", CategoryName AS \"CategoryName\" FROM CategoryMaster WITH(NOLOCK) ORDER BY CategoryMasterId");
        }

        /// <summary>
        /// The currencies (CurrencyMasterId, CurrencyCode, ConversionRate).
        /// </summary>
        public static DataTable GetCurrencies()
        {
            return DataAccess.GetDataTable("SELECT CurrencyMasterId AS \"CurrencyMasterId\", CurrencyCode AS \"CurrencyCode\", ConversionRate AS \"ConversionRate\" " +
                "FROM CurrencyMaster WITH(NOLOCK) ORDER BY CurrencyMasterId");
        }
        #endregion

        #region Finance Setup
        /// <summary>
        /// The finance setup of the form (FinancialEffectFormWiseId, FinancialPostingOption, FinancialEffectFormWiseDetailsId,
        /// AccountMasterId, AccountName, CreditDebit, AmountOn); no rows when the form has none.
        /// </summary>
        public static DataTable GetFinanceSetup(short formId)
        {
            return DataAccess.GetDataTable("SELECT FEF.FinancialEffectFormWiseId AS \"FinancialEffectFormWiseId\", FEF.FinancialPostingOption AS \"FinancialPostingOption\", " +
                "FEFD.FinancialEffectFormWiseDetailsId AS \"FinancialEffectFormWiseDetailsId\", FEFD.AccountMasterId AS \"AccountMasterId\", " +
                "ISNULL(AM.AccountName, '') AS \"AccountName\", FEFD.CreditDebit AS \"CreditDebit\", FEFD.AmountOn AS \"AmountOn\" " +
                "FROM FinancialEffectFormWise FEF WITH(NOLOCK) INNER JOIN FinancialEffectFormWiseDetails FEFD WITH(NOLOCK) ON FEFD.FinancialEffectFormWiseId = FEF.FinancialEffectFormWiseId " +
                "LEFT JOIN AccountMaster AM WITH(NOLOCK) ON AM.AccountMasterId = FEFD.AccountMasterId WHERE FEF.FormId = @p0 ORDER BY FEFD.DisplayOrder", formId);
        }
        #endregion

        #region Attachments
        /// <summary>
        /// The files attached to a document (AttachmentId, FileName, CreatedOn).
        /// </summary>
        public static DataTable GetAttachments(short formId, decimal documentId)
        {
            return DataAccess.GetDataTable("SELECT AttachmentId AS \"AttachmentId\", FileName AS \"FileName\", CreatedOn AS \"CreatedOn\" " +
                "FROM Attachment WITH(NOLOCK) WHERE FormId = @p0 AND DocumentId = @p1 ORDER BY AttachmentId", formId, documentId);
        }

        /// <summary>
        /// Attaches a file to a document.
        /// </summary>
        public static void InsertAttachment(short formId, decimal documentId, string fileName, byte[] fileData)
        {
            DataAccess.ExecuteNonQuery("INSERT INTO Attachment (FormId, DocumentId, FileName, FileData) VALUES (@p0, @p1, @p2, @p3)", formId, documentId, fileName, fileData);
        }
        #endregion
    }
}

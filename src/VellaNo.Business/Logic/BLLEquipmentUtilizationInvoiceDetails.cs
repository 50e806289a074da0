using System;
using System.Data;

namespace VellaNo.Business.Logic
{
    /// <summary>
    /// Business logic of the rows of the equipment utilization invoice: the utilization rows it bills.
    /// </summary>
    public static class BLLEquipmentUtilizationInvoiceDetails
    {
        #region Declarations
        /// <summary>
        /// The columns of a utilization row as the invoice's utilization grid reads them (EU, EUD: the utilization entry and row).
        /// </summary>
        internal const string UtilizationColumns = "EU.EquipmentUtilizationId AS \"EquipmentUtilizationId\", EU.DocumentNo AS \"UtilizationNo\", " +
            "EU.DocumentDate AS \"UtilizationDate\", EUD.EquipmentUtilizationDetailsId AS \"EquipmentUtilizationDetailsId\", EUD.EquipmentMasterId AS \"EquipmentMasterId\", " +
            "ISNULL(CAST(EXTRACT(EPOCH FROM EUD.EndDateTime - EUD.StartDateTime) / 60 AS numeric(18,2)), 0) AS \"ReadingHour\", EUD.OutputQuantity AS \"OutputQuantity\"";
        #endregion

        #region Methods
        /// <summary>
        /// The party's utilization rows of an equipment up to the date that no invoice has taken yet, unselected.
        /// </summary>
        public static DataTable EquipmentUtilizationDetailsPendingGet(decimal equipmentMasterId, DateTime documentDate, string criteria, decimal partyAccountMasterId, short formId)
        {
            return DataAccess.GetDataTable("SELECT false AS \"Selection\", CAST(0 AS numeric) AS \"EquipmentUtilizationInvoiceDetailsId\", " + UtilizationColumns + ", " +
                "CAST(0 AS numeric) AS \"Rate\", CAST(1 AS numeric) AS \"RatePerQuantity\", CAST(0 AS numeric) AS \"Quantity\", CAST(0 AS numeric) AS \"DiscountRate\", " +
                "CAST(0 AS numeric) AS \"DiscountAmount\", CAST(0 AS numeric) AS \"Amount\", CAST(0 AS numeric) AS \"ItemAmount\" " +
                "FROM EquipmentUtilizationDetails EUD WITH(NOLOCK) INNER JOIN EquipmentUtilization EU WITH(NOLOCK) ON EU.EquipmentUtilizationId = EUD.EquipmentUtilizationId " +
                "WHERE EUD.EquipmentMasterId = @p0 AND EUD.AccountMasterId = @p1 AND EUD.InvoiceDone = 0 AND EU.DocumentDate <= @p2" +
                (string.IsNullOrWhiteSpace(criteria) ? string.Empty : " AND " + criteria) + " ORDER BY EU.DocumentDate, EUD.SerialNo",
                equipmentMasterId, partyAccountMasterId, documentDate);
        }

        /// <summary>
        /// The equipment (table EquipmentUtilizationInvoiceEquipmentDetails) and the billed utilization rows, selected
        /// (table EquipmentUtilizationInvoiceUtilizationDetails, with every user-defined field of the rows' UDF table) of an invoice.
        /// </summary>
        public static DataSet Get(decimal equipmentUtilizationInvoiceId, short formId)
        {
            DataSet lvdsDetails = new DataSet();
            DataTable lvdtEquipment = DataAccess.GetDataTable("SELECT EUIED.SerialNo AS \"SerialNo\", EUIED.EquipmentMasterId AS \"EquipmentMasterId\", " +
                "EM.EquipmentCode AS \"EquipmentCode\", EM.EquipmentName AS \"EquipmentName\" FROM EquipmentUtilizationInvoiceEquipmentDetails EUIED WITH(NOLOCK) " +
                "INNER JOIN EquipmentMaster EM WITH(NOLOCK) ON EM.EquipmentMasterId = EUIED.EquipmentMasterId " +
                "WHERE EUIED.EquipmentUtilizationInvoiceId = @p0 ORDER BY EUIED.SerialNo", equipmentUtilizationInvoiceId);
            lvdtEquipment.TableName = "EquipmentUtilizationInvoiceEquipmentDetails";
            DataTable lvdtUtilization = DataAccess.GetDataTable("SELECT true AS \"Selection\", EUID.EquipmentUtilizationInvoiceDetailsId AS \"EquipmentUtilizationInvoiceDetailsId\", " +
                UtilizationColumns + DataAccess.UdfColumns("EquipmentUtilizationInvoiceDetailsUDF", "EUIDU") + ", EUID.Rate AS \"Rate\", EUID.RatePer AS \"RatePer\", " +
                "EUID.RatePerQuantity AS \"RatePerQuantity\", EUID.Quantity AS \"Quantity\", EUID.DiscountRate AS \"DiscountRate\", EUID.DiscountAmount AS \"DiscountAmount\", " +
                "EUID.Amount AS \"Amount\", EUID.Amount AS \"ItemAmount\" FROM EquipmentUtilizationInvoiceDetails EUID WITH(NOLOCK) " +
                "INNER JOIN EquipmentUtilizationDetails EUD WITH(NOLOCK) ON EUD.EquipmentUtilizationDetailsId = EUID.EquipmentUtilizationDetailsId " +
                "INNER JOIN EquipmentUtilization EU WITH(NOLOCK) ON EU.EquipmentUtilizationId = EUD.EquipmentUtilizationId " +
                "LEFT JOIN EquipmentUtilizationInvoiceDetailsUDF EUIDU WITH(NOLOCK) ON EUIDU.EquipmentUtilizationInvoiceDetailsId = EUID.EquipmentUtilizationInvoiceDetailsId " +
                "WHERE EUID.EquipmentUtilizationInvoiceId = @p0 ORDER BY EUID.SerialNo", equipmentUtilizationInvoiceId);
            lvdtUtilization.TableName = "EquipmentUtilizationInvoiceUtilizationDetails";
            lvdsDetails.Tables.Add(lvdtEquipment);
            lvdsDetails.Tables.Add(lvdtUtilization);
            return lvdsDetails;
        }
        #endregion
    }

    /// <summary>
    /// Business logic of the ledger rows of the equipment utilization invoice.
    /// </summary>
    public static class BLLEquipmentUtilizationInvoiceFinanceDetails
    {
        /// <summary>
        /// Gets the ledger rows of an invoice.
        /// </summary>
        public static DataTable Get(decimal equipmentUtilizationInvoiceId, decimal financialEffectFormWiseId)
        {
            return DataAccess.GetFinanceDetails("EquipmentUtilizationInvoice", equipmentUtilizationInvoiceId);
        }
    }

    /// <summary>
    /// Business logic of the payment terms of the equipment utilization invoice.
    /// </summary>
    public static class BLLEquipmentUtilizationInvoicePaymentTerm
    {
        /// <summary>
        /// Gets the payment-term rows of an invoice, as the payment-term grid reads them.
        /// </summary>
        public static DataTable Get(decimal equipmentUtilizationInvoiceId, string criteria)
        {
            return DataAccess.GetDataTable("SELECT EUIPT.PaymentTermMasterId AS \"PaymentTermMasterId\", PTM.PaymentTermName AS \"PaymentTermName\", EUIPT.EventName AS \"EventName\", " +
                "EUIPT.Percentage AS \"Percentage\", EUIPT.CreditDays AS \"CreditDays\", EUIPT.Amount AS \"Amount\", EUIPT.PaidAmount AS \"PaidAmount\" " +
                "FROM EquipmentUtilizationInvoicePaymentTerm EUIPT WITH(NOLOCK) INNER JOIN PaymentTermMaster PTM WITH(NOLOCK) ON PTM.PaymentTermMasterId = EUIPT.PaymentTermMasterId " +
                "WHERE EUIPT.EquipmentUtilizationInvoiceId = @p0 ORDER BY EUIPT.EquipmentUtilizationInvoicePaymentTermId", equipmentUtilizationInvoiceId);
        }
    }
}

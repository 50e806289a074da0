using System;
using System.Collections.Generic;
using System.Data;

namespace VellaNo.Business.Logic
{
    /// <summary>
    /// The lookups of the search dialog: per source (a PresentationRepository.SearchFor name) a fixed query with a
    /// table alias that the callers' conditions use, its id column and its name column. Rows carry "UniqueMasterId".
    /// </summary>
    public static class BLLSearch
    {
        #region Declarations
        static readonly Dictionary<string, string[]> pvSources = new Dictionary<string, string[]>
        {
            { "Account", new[] { "SELECT AM.AccountMasterId AS \"UniqueMasterId\", AM.AccountName AS \"AccountName\" FROM AccountMaster AM", "AccountMasterId", "AccountName" } },
            // the service engineers (the preventive care screen searches them under this name)
            { "SalesInvoiceForProcess", new[] { "SELECT AM.AccountMasterId AS \"UniqueMasterId\", AM.AccountName AS \"AccountName\" FROM AccountMaster AM WHERE AM.AccountType = 'ServiceEngineer'", "AccountMasterId", "AccountName" } },
            { "EquipmentMaster", new[] { "SELECT EM.EquipmentMasterId AS \"UniqueMasterId\", EM.EquipmentCode AS \"EquipmentCode\", EM.EquipmentName AS \"EquipmentName\" FROM EquipmentMaster EM", "EquipmentMasterId", "EquipmentName" } },
            { "Location", new[] { "SELECT LM.LocationMasterId AS \"UniqueMasterId\", LM.LocationName AS \"LocationName\" FROM LocationMaster LM", "LocationMasterId", "LocationName" } },
            { "TaxMaster", new[] { "SELECT TM.TaxMasterId AS \"UniqueMasterId\", TM.TransactionName AS \"TransactionName\" FROM TaxMaster TM", "TaxMasterId", "TransactionName" } },
            { "Transporter", new[] { "SELECT TRM.TransporterMasterId AS \"UniqueMasterId\", TRM.TransporterName AS \"TransporterName\" FROM TransporterMaster TRM", "TransporterMasterId", "TransporterName" } },
            { "Branch", new[] { "SELECT BGM.BranchGodownMasterId AS \"UniqueMasterId\", BGM.BranchName AS \"BranchName\" FROM BranchGodownMaster BGM", "BranchGodownMasterId", "BranchName" } },
            { "Division", new[] { "SELECT DM.DivisionMasterId AS \"UniqueMasterId\", DM.DivisionName AS \"DivisionName\" FROM DivisionMaster DM", "DivisionMasterId", "DivisionName" } },
            { "Item", new[] { "SELECT IM.ItemMasterId AS \"UniqueMasterId\", IM.ItemCode AS \"ItemCode\", IM.ItemName AS \"ItemName\", IM.UnitName AS \"Unit\", IM.Rate AS \"Rate\", IM.StockMaintain AS \"StockMaintain\" FROM ItemMaster IM", "ItemMasterId", "ItemName" } }
        };
        #endregion

        #region Methods
        /// <summary>
        /// The rows of a source under a condition (SQL on the source's alias; may be empty).
        /// </summary>
        public static DataTable Get(string source, string condition)
        {
            string[] lvSource = pvSources[source];
            string lvSql = lvSource[0] + (string.IsNullOrWhiteSpace(condition) ? string.Empty : (lvSource[0].Contains(" WHERE ") ? " AND (" : " WHERE (") + condition + ")") + " ORDER BY 2";
            return DataAccess.GetDataTable(lvSql);
        }

        /// <summary>
        /// The id column of a source's master (e.g. EquipmentMasterId).
        /// </summary>
        public static string IdColumn(string source)
        {
            return pvSources[source][1];
        }

        /// <summary>
        /// The name column of a source's rows (e.g. EquipmentName).
        /// </summary>
        public static string NameColumn(string source)
        {
            return pvSources[source][2];
        }

        /// <summary>
        /// The entity of a picked row where the source's master has one; null otherwise.
        /// </summary>
        public static object GetObject(string source, decimal id)
        {
            switch (source)
            {
                case "Account":
                case "SalesInvoiceForProcess":
                    return BLLAccountMaster.GetObject(id, null);
                case "TaxMaster":
                    return BLLTaxMaster.GetObject(id);
                case "Transporter":
                    return BLLTranporterMaster.GetObject(id);
                default:
                    return null;
            }
        }
        #endregion
    }
}

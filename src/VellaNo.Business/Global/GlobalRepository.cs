using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using VellaNo.Business.Entitites;

namespace VellaNo.Global
{
    /// <summary>
    /// Enumerations and helpers shared by every layer of VellaNo.
    /// </summary>
    public static class GlobalRepository
    {
        #region Enumerations

        /// <summary>
        /// The mode of a transaction screen; synonyms that the screens use for one mode share its value.
        /// </summary>
        public enum FormMode
        {
            Add = 1, AddNew = 1, New = 1, Information = 1,
            Edit = 2, Revision = 2, Copy = 2, TraceInfo = 2, LoginDetails = 2,
            View = 3, Retrieve = 3,
            Delete = 4
        }

        /// <summary>
        /// The grids whose columns come from the grid-columns table.
        /// </summary>
        public enum GridNames
        {
            None, Default, EquipmentTransfer, EquipmentUtilizationGrid, EquipmentUtilizationInvoiceEquipmentDetails,
            EquipmentUtilizationInvoiceUtilizationDetails, breakdown_indent_details_grid, equipment_care_details,
            equipment_details_grid_header, equipment_or_parameter_details, item_details_2nd_grid_header,
            item_details_3rd_grid_header, pending_equipment_or_parameter_details
        }

        public enum Mode { Insert = 1, Save = 1, Update = 2 }

        public enum Execute { Scaler, ExecuteScaler = Scaler, NonQuery, DataTable }

        public enum StockMaintain { NONE = 0, Batch = 1, SERIAL_NUMBER = 2, WIP = 3 }

        public enum StockMaintainBaseServiceOrCapitalGoods { Stock = 0, Service = 1, CapitalGoods = 2 }

        public enum FinancialPostingOption { Option1 = 1, Option2 = 2 }

        public enum FormAction { Open = 1, Close = 2 }

        public enum CreditorDebit { Credit, Debit }

        public enum PaymentTermsEvents { EquipmentUtilizationInvoice = 1 }

        public enum QualifiedOption { Qualified, NotQualified }

        #endregion

        #region Properties

        /// <summary>
        /// The form whose stock scheme (inward tables) the stock controls read.
        /// </summary>
        public static short SchemeFormId { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Takes the expressions off the computed columns (so that a Load may fill the table) and returns them by column name.
        /// </summary>
        public static Hashtable GetExpressions(DataColumnCollection columns)
        {
            Hashtable lvhtExpressions = new Hashtable();
            foreach (DataColumn lvColumn in columns)
            {
                if (string.IsNullOrEmpty(lvColumn.Expression))
                    continue;
                lvhtExpressions.Add(lvColumn.ColumnName, lvColumn.Expression);
                lvColumn.Expression = string.Empty;
                lvColumn.ReadOnly = false;
            }
            return lvhtExpressions;
        }

        /// <summary>
        /// Puts back the expressions that GetExpressions took off.
        /// </summary>
        public static void SetExpressions(Hashtable expressions, DataColumnCollection columns)
        {
            foreach (DictionaryEntry lvEntry in expressions)
                if (columns.Contains((string)lvEntry.Key))
                    columns[(string)lvEntry.Key].Expression = (string)lvEntry.Value;
        }

        /// <summary>
        /// Each tax row names (FieldName) a property of the party's account that the tax needs; false, after a message, when one is blank.
        /// </summary>
        public static bool CheckTaxMasterFieldValues(AccountMaster accountMaster, DataRow[] taxRows)
        {
            foreach (DataRow lvTaxRow in taxRows)
            {
                string lvFieldName = Convert.ToString(lvTaxRow["FieldName"]);
                PropertyInfo lvProperty = typeof(AccountMaster).GetProperty(lvFieldName);
                object lvValue = accountMaster == null || lvProperty == null ? null : lvProperty.GetValue(accountMaster);
                if (string.IsNullOrWhiteSpace(Convert.ToString(lvValue)))
                {
                    MessageBox.Show(lvFieldName + " of the party account can not be left blank for this transaction type.", "VellaNo",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }
            return true;
        }

        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.Data;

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

        public enum FinancialPostingOption { Option1 = 1, Option2 = 2 }

        public enum FormAction { Open = 1, Close = 2 }

        public enum CreditorDebit { Credit, Debit }

        public enum PaymentTermsEvents { EquipmentUtilizationInvoice = 1 }

        public enum QualifiedOption { Qualified, NotQualified }

        #endregion
    }
}

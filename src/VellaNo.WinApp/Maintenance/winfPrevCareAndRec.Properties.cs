using System.Data;
using System.Windows.Forms;
using VellaNo.Business.Entitites;
using VellaNo.Presentation.Windows.Controls;

namespace VellaNo.Presentation.Windows.Maintenance
{
    public sealed partial class winfPrevCareAndRec
    {
        #region Private Properties
        /// <summary>
        /// Property For Storing Object
        /// </summary>
        private PrevCareAndRec oPrevCareAndRec;

        /// <summary>
        /// Property For Storing Object
        /// </summary>
        private PrevCareAndRec oPrevCareAndRecTraceInformation;

        /// <summary>
        /// Property For Storing UDF DataSet
        /// </summary>
        private System.Data.DataSet pvdsPrevCareAndRecUDFTraceInformation;

        /// <summary>
        /// Property For Storing DataSet
        /// </summary>
        private System.Data.DataSet pvdsPrevCareAndRecTraceInformation;

        /// <summary>
        /// Property for Storing BreakDownIndentDetails
        /// </summary>
        private DataTable pvdtBreakDownIndentDetails;

        /// <summary>
        /// Property for Storing Equipment Care Details
        /// </summary>
        private DataTable pvdtEquipmentCareDetails;

        /// <summary>
        /// Property for Storing Equipment Or Parameter Details
        /// </summary>
        private DataTable pvdtEquipmentOrParameter;

        /// <summary>
        /// Property for Service StockIssue Tab
        /// </summary>
        private TabPage tabpgStockIssue;

        /// <summary>
        /// Property for Service StockIssue Details
        /// </summary>
        private CMStockDetails srStockIssue;

        #endregion
    }
}

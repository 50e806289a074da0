#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

using VellaNo.Global;
using VellaNo.Business.Logic;
using VellaNo.Presentation.Windows.Maintenance;

#endregion Using Directives

namespace VellaNo.Presentation.Windows
{
    /// <summary>
    /// The start of VellaNo: opens the screen named on the command line, ready for a new entry.
    /// </summary>
    public static class Program
    {
        #region Private Data Members
        /// <summary>
        /// The screens, by their table name in the form master.
        /// </summary>
        static readonly Dictionary<string, Func<GlobalRepository.FormMode, int, short, Form>> pvScreens = new Dictionary<string, Func<GlobalRepository.FormMode, int, short, Form>>
        {
            { "EquipmentUtilization", (mode, transactionCode, formId) => new winfEquipmentUtilization(mode, transactionCode, formId) },
            { "PrevCareAndRec", (mode, transactionCode, formId) => new winfPrevCareAndRec(mode, transactionCode, formId) },
            { "EquipmentUtilizationInvoice", (mode, transactionCode, formId) => new winfEquipmentUtilizationInvoice(mode, transactionCode, formId) },
            { "EquipmentTransfer", (mode, transactionCode, formId) => new winfEquipmentTransfer(mode, transactionCode, formId) },
        };
        #endregion Private Data Members

        #region Constructors
        /// <summary>
        /// Sets, before Main or CreateForm runs, the culture that the screens read and show dates in: en-IN, day first.
        /// </summary>
        static Program()
        {
            CultureInfo.DefaultThreadCurrentCulture = Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("en-IN");
        }
        #endregion Constructors

        #region Public Methods
        /// <summary>
        /// Runs the screen named by the first argument; without a known name prints the known names and returns 1.
        /// </summary>
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length == 0 || !pvScreens.ContainsKey(args[0]))
            {
                Console.Error.WriteLine("Usage: VellaNo <screen>; screens: " + string.Join(", ", pvScreens.Keys));
                return 1;
            }
            Application.EnableVisualStyles();
            Application.Run(CreateForm(args[0]));
            return 0;
        }

        /// <summary>
        /// Creates a screen for a new entry of the logged-in session, with its form id and transaction code from the form master.
        /// </summary>
        public static Form CreateForm(string name)
        {
            DataTable lvdtForm = DataAccess.GetDataTable("SELECT FormId, TransactionCode FROM FormMaster WHERE TableName = @p0", name);
            return pvScreens[name](GlobalRepository.FormMode.AddNew, Convert.ToInt32(lvdtForm.Rows[0]["TransactionCode"]), Convert.ToInt16(lvdtForm.Rows[0]["FormId"]));
        }
        #endregion Public Methods
    }
}

using System.Windows.Forms;
using VellaNo.Presentation.Windows.Controls;
using VellaNo.Presentation.Windows.Resources;
using VellaNo.Business.Entitites;
using VellaNo.Business.Logic;
using VellaNo.Global.GlobalRepository;
namespace VellaNo.Presentation.Windows.Maintenance
{
    /// <summary>
    /// Preventive care and recovery transaction form.
    /// </summary>
    public sealed partial class winfPrevCareAndRec : tmpltTransaction
    {
        private CMTextBox txtServiceEngineer;
        private CMRadioButton rbtnEquipmentWiseParameter;
        private CMDataGridViewDescriptive dgvBreakDownIndentDetails;
        private CMDataGridViewDescriptive dgvEquipmentCareDetails;
    }
}

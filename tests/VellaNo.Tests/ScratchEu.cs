using System;
using System.Linq;
using System.Windows.Forms;
using VellaNo.Business.Logic;
using VellaNo.Presentation.Windows.Controls;
using Xunit;

namespace VellaNo.Tests
{
    public class ScratchEu
    {
        [Fact]
        public void Diag()
        {
            Form f = FormDriver.Open("EquipmentUtilization");
            CMDataGridView g = ((CMDataGridViewDescriptive)f.Controls.Find("dgvEquipmentUtilization", true)[0]).DataGridView;
            string log = "";
            FormDriver.Run(() => { g.CellBeginEdit += (s, e) => log += "CBE" + e.RowIndex + e.Cancel + ";"; });
            DataAccess.ExecuteNonQuery("UPDATE EquipmentUtilizationDetails SET InvoiceDone = 1 WHERE EquipmentUtilizationDetailsId = 232");
            FormDriver.Run(() => { f.Controls.Find("txtDocNo", true)[0].Text = "1"; });
            FormDriver.Click(f, "btnRetrieve");
            FormDriver.Click(f, "btnEdit");
            log += FormDriver.Run(() => string.Join(",", g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["EquipmentUtilizationDetailsId"].Value + "/" + r.Cells["InvoiceDone"].Value + "/" + r.Cells["InvoiceDone"].ValueType)));
            FormDriver.Run(() => { g.CurrentCell = g["ManPowerSkilledHour", 0]; log += "BE" + g.BeginEdit(true); });
            log += "help=" + FormDriver.Run(() => ((CMDataGridViewDescriptive)f.Controls.Find("dgvEquipmentUtilization", true)[0]).HelpText);
            log += "|msgs=" + string.Join("/", FormDriver.Messages);
            FormDriver.Close(f);
            Assert.True(false, log);
        }
    }
}

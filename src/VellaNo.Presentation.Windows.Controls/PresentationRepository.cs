namespace VellaNo.Presentation.Windows.Controls
{
    /// <summary>
    /// Enumerations shared by the presentation controls.
    /// </summary>
    public static class PresentationRepository
    {
        /// <summary>
        /// The masters that a lookup (CMTextBox, lookup column, CMButton) searches; BLLSearch holds the query of each.
        /// </summary>
        public enum SearchFor
        {
            None, Account, CMGrid, EquipmentMaster, Location, SalesInvoiceForProcess, TaxMaster, Transporter, Item, Branch, Division
        }
    }
}

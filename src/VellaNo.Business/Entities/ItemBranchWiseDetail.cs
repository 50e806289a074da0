namespace VellaNo.Business.Entitites
{
    /// <summary>
    /// The settings of an item in one branch: its default godown.
    /// </summary>
    public class ItemBranchWiseDetail
    {
        public decimal ItemBranchWiseDetailId { get; set; }
        public decimal ItemMasterId { get; set; }
        public decimal BranchGodownMasterId { get; set; }
        public decimal GodownMasterId { get; set; }
    }
}

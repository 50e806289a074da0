namespace VellaNo.Business.Entitites
{
    /// <summary>
    /// A godown (store) of a branch.
    /// </summary>
    public class GodownMaster
    {
        public decimal GodownMasterId { get; set; }
        public decimal BranchGodownMasterId { get; set; }
        public string GodownName { get; set; }
    }
}

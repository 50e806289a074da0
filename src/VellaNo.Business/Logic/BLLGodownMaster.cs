using VellaNo.Business.Entitites;

namespace VellaNo.Business.Logic
{
    /// <summary>
    /// Godowns of the branches.
    /// </summary>
    public static class BLLGodownMaster
    {
        /// <summary>
        /// The godown (of the given branch, when above 0); an empty godown when there is none.
        /// </summary>
        public static GodownMaster GetObject(decimal godownMasterId, decimal branchGodownMasterId)
        {
            return DataAccess.GetObject<GodownMaster>(null, "SELECT * FROM GodownMaster WITH(NOLOCK) WHERE GodownMasterId = @p0 " +
                "AND (@p1 = 0 OR BranchGodownMasterId = @p1)", godownMasterId, branchGodownMasterId) ?? new GodownMaster();
        }
    }
}

using System;
using System.Configuration;

namespace VellaNo.Global
{
    /// <summary>
    /// The logged-in user's session: user, company, branch and year, read from the settings (App.config).
    /// </summary>
    public static class SessionInformation
    {
        public static decimal UserId { get; set; } = Setting("UserId");
        public static string UserName { get; set; } = ConfigurationManager.AppSettings["UserName"] ?? Environment.UserName;
        public static decimal CompanyMasterId { get; set; } = Setting("CompanyMasterId");
        public static decimal BranchGodownMasterId { get; set; } = Setting("BranchGodownMasterId");
        public static decimal YearId { get; set; } = Setting("YearId");

        /// <summary>
        /// True while the application closes after an unhandled error; the screens then skip their clean-up.
        /// </summary>
        public static bool IsAbnormalTermination { get; set; }

        static decimal Setting(string key)
        {
            return Convert.ToDecimal(ConfigurationManager.AppSettings[key] ?? "0", System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}

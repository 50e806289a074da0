using System;
using System.ComponentModel;

namespace VellaNo.Presentation.Windows.Controls
{
    /// <summary>
    /// The search settings of a lookup control: what it searches and with which condition.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class CMSearch
    {
        public PresentationRepository.SearchFor Source { get; set; }
        /// <summary>SQL condition on the source's alias (e.g. EM.DivisionMasterId = 1); may be T-SQL.</summary>
        public string Condition { get; set; } = string.Empty;
        public bool IsMultiSelect { get; set; }
        public bool CompulsorySelection { get; set; }
        public bool IsOpenSearch { get; set; }
        public bool SearchOnlyLastNode { get; set; }
        public string ImportFilePath { get; set; } = string.Empty;
        public DateTime? AttendanceDate { get; set; }
        public bool IsDailyAttendance { get; set; }
        public decimal EmployeeAccountMasterId { get; set; }
        public decimal ShiftSetupId { get; set; }
    }

    /// <summary>
    /// The help text that a control shows in the status strip.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class CMStatusStripHelp
    {
        public object Source { get; set; }
        public string Text { get; set; } = string.Empty;
    }

    /// <summary>
    /// The code generation setting of a text box.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class CMAutoGenerateCode
    {
        public string Condition { get; set; } = string.Empty;
    }

    /// <summary>
    /// What a text box accepts: Precision digits, Scale decimals, RestictionKeysData the keys refused.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ValidationOptions
    {
        public short Precision { get; set; }
        public short Scale { get; set; }
        public string RestictionKeysData { get; set; } = string.Empty;
    }
}

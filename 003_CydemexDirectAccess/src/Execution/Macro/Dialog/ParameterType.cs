namespace Cydemex.DirectAccess.Execution.Macro.Dialog
{
    /// <summary>
    /// Parameter names of the date/time macro as its dialog (FormChooseDate) writes them.
    /// </summary>
    public static class ParameterType
    {
        /// <summary>Fixed date instead of today ("yyyy-MM-dd").</summary>
        public static readonly string IsDateParameter = InsertDateTimeMacro.PARAM_FIXEDDATE;

        /// <summary>Shift of the date in years, months, weeks and days.</summary>
        public static readonly string DateShiftParameter = InsertDateTimeMacro.PARAM_SHIFT;
    }
}

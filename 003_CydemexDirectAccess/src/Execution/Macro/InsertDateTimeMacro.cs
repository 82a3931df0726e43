/*
 * Produces a formatted date and time. It starts from the current moment or from the optional
 * "fixed" parameter, written as yyyyMMdd. It then moves that moment by the optional "shift"
 * parameter, read by ParseDateShift, and GetDateText formats the result with the macro argument as
 * a DateTime format string. A bad format or a result out of range is logged, and the macro outputs
 * empty text. The default argument is the configured custom date format, or "d" when that is
 * empty.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using Cydemex.DirectAccess.Configuration;
using Cydemex.DirectAccess.Execution.Macro.Dialog;
using Cydemex.DirectAccess.Helpers;
using LogLibrary;

namespace Cydemex.DirectAccess.Execution.Macro
{
    public class InsertDateTimeMacro : AbstractMacro
    {
        public const string PARAM_FIXEDDATE = "fixed";
        public const string PARAM_SHIFT = "shift";

        public const string SHIFT_MONTH = "M";
        public const string SHIFT_DAY = "d";
        public const string SHIFT_HOUR = "h";
        public const string SHIFT_MINUTE = "m";

        public const string STANDARD_DATE_FORMAT = "yyyy-MM-dd";

        public InsertDateTimeMacro()
        {
            _marker = "time";
            ShowsMacroDialog = MacroDialogShowType.Always;
            string customDateFormat = ConfigurationManager.Instance().GeneralConfigInfo.CustomDateFormat;
            // "d" is the .NET standard short-date pattern. The configuration is read each time an
            // instance is built, so the default follows later setting changes.
            DefaultArgument = CommandHelper.IsNullOrEmpty(customDateFormat) ? "d" : customDateFormat;
            AllowedInRichText = true;
        }

        /// <summary>
        /// Executes the specified context.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <returns></returns>
        public override MacroResult Execute(CommandExecutionContext context)
        {
            var macroContext = new MacroContext(context.Data);
            var retval = new MacroResult();
            var format = macroContext.Argument;
            var fixeddt = macroContext.GetParameterValue(PARAM_FIXEDDATE);
            var shifting = macroContext.GetParameterValue(PARAM_SHIFT);

            var provider = CultureInfo.InvariantCulture;
            DateTime dtToUse = DateTime.Now;
            if (!String.IsNullOrEmpty(fixeddt))
            {
                DateTime parsedFixeddt;
                // The fixed date must be exactly eight digits, year then month then day, and
                // surrounding white space is allowed. A parsed date carries a midnight time, so
                // hour and minute shifts count from 00:00. If parsing fails, the current time is
                // used and no error is reported.
                var succeed = DateTime.TryParseExact(fixeddt, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces,out parsedFixeddt);
                if (succeed)
                {
                    dtToUse = parsedFixeddt;
                }
            }

            int hours = 0;
            int days = 0;
            int months = 0;
            int mins = 0;
            // The four counters are only placeholders. ParseDateShift resets them to zero and then
            // fills them.
            ParseDateShift(shifting, out months, out days, out hours, out mins);
            try
            {
                // DateTime.ToString throws FormatException for an invalid format string.
                // AddMonths, or adding the TimeSpan, throws ArgumentOutOfRangeException when the
                // result leaves the DateTime range. Both cases end in empty text.
                var text = GetDateText(dtToUse, format, months, days, hours, mins);
                retval.DataProcessed = text;
            }
            catch (FormatException fex)
            {
                retval.DataProcessed = string.Empty;
                Logger.Main.LogException("Unable to write the current date, bad format for custom date format: " + format, fex);
            }
            catch (ArgumentOutOfRangeException argEx)
            {
                retval.DataProcessed = string.Empty;
                Logger.Main.LogException("Unable to write the current date, bad format for custom date format: " + format, argEx);
            }
            return retval;
        }

        /// <summary>
        /// Gets the date text.
        /// </summary>
        /// <param name="dtToUse">The dt to use.</param>
        /// <param name="format">The format.</param>
        /// <param name="months">The months.</param>
        /// <param name="days">The days.</param>
        /// <param name="hours">The hours.</param>
        /// <param name="minutes">The minutes.</param>
        /// <returns></returns>
        public static string GetDateText(DateTime dtToUse, string format, int months, int days, int hours, int minutes)
        {
            DateTime retVal = dtToUse;
            // Months are added before the day, hour and minute span. AddMonths clamps the day to
            // the length of the target month, so a day 31 shifted one month forward into a 30-day
            // month lands on day 30.
            retVal = retVal.AddMonths(months);
            // Components may be negative and mix signs. For example, 1 day with -2 hours makes a
            // span of 22 hours.
            TimeSpan ts = new TimeSpan(days, hours, minutes, 0);
            retVal += ts;
            // A format with no culture given uses the current culture. An empty format falls back
            // to the general pattern.
            return retVal.ToString(format);
        }

        /// <summary>
        /// Gets the editing dialog.
        /// </summary>
        /// <returns></returns>
        public override IFormMacro GetEditingDialog()
        {
            return new FormChooseDate();
        }

        /// <summary>
        /// Parses the date shift.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <param name="months">The months.</param>
        /// <param name="days">The days.</param>
        /// <param name="hours">The hours.</param>
        /// <param name="minutes">The minutes.</param>
        public static void ParseDateShift(string input, out int months, out int days, out int hours, out int minutes)
        {
            // All outputs start at zero, so any unit missing from the input means no shift in that
            // unit.
            hours = 0;
            days = 0;
            months = 0;
            minutes = 0;
            // Each component is a whole number, with its sign, followed by a unit letter. "3d2h"
            // gives 3 days and 2 hours, "-10d" 10 days back. Text that is absent or empty gives no
            // shift.
            MatchCollection mc = Regex.Matches(input ?? string.Empty, @"-?[0-9]+[A-Za-z]");
            foreach (Match m in mc)
            {
                string shiftComponent = m.Value;
                // Each match ends in exactly one letter, and EndsWith is case-sensitive. That
                // keeps "M" (months) apart from "m" (minutes). Letters other than M, d, h and m
                // are matched but ignored. A repeated unit overwrites the earlier one, so "1d2d"
                // gives 2 days. A number too large for int parses to 0.
                if (shiftComponent.EndsWith(SHIFT_MONTH))
                {
                    int.TryParse(shiftComponent.Substring(0,shiftComponent.Length-1), out months);
                }
                if (shiftComponent.EndsWith(SHIFT_DAY))
                {
                    int.TryParse(shiftComponent.Substring(0, shiftComponent.Length - 1), out days);
                }
                if (shiftComponent.EndsWith(SHIFT_HOUR))
                {
                    bool succeed = int.TryParse(shiftComponent.Substring(0, shiftComponent.Length - 1), out hours);
                }
                if (shiftComponent.EndsWith(SHIFT_MINUTE))
                {
                    bool succeed = int.TryParse(shiftComponent.Substring(0, shiftComponent.Length - 1), out minutes);
                }
            }
        }
    }
}

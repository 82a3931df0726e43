/*
 * Holds one period's usage totals as a settable record: the day it covers, commands run, commands
 * run with no text, characters typed and minutes saved. Nothing is computed here, so callers fill
 * every value.
 */
namespace Cydemex.DirectAccess.Configuration.Stats
{
      using System;

      public class UsageByPeriodInfo
      {
            #region Constructors

            public UsageByPeriodInfo()
            {
                  
            }
            #endregion

            #region Our properties

            /// <summary>
            /// Has no access modifier, so it is private like the other backing fields. Day reads
            /// DateTime.MinValue until it is set.
            /// </summary>
            DateTime m_day;
            public DateTime Day
            {
                  get { return m_day; }
                  set { m_day = value; }
            }

            private Int32 m_numCommands;
            public Int32 NumCommands
            {
                  get { return m_numCommands; }
                  set { m_numCommands = value; }
            }

            private Int32 m_numCommandsWithNoText;
            public Int32 NumCommandsWithNoText
            {
                  get { return m_numCommandsWithNoText; }
                  set { m_numCommandsWithNoText = value; }
            }

            private Int32 m_typedChars;
            public Int32 TypedChars
            {
                  get { return m_typedChars; }
                  set { m_typedChars = value; }
            }

            /// <summary>
            /// Backs SaveTimeInMinutes. Every count is an Int32 starting at 0, so a record that was
            /// never filled reads as a period with no use.
            /// </summary>
            private Int32 m_saveTimeMinutes;
            public Int32 SaveTimeInMinutes
            {
                  get { return m_saveTimeMinutes; }
                  set { m_saveTimeMinutes = value; }
            }
            #endregion
      }
}

/*
 * Bundles the outcome of a search scoped by glossary or group name: the matching commands, the
 * name searched in, and two flags telling whether the scope was a group or a glossary. All values
 * are plain settable fields with no checks, so both flags, or neither, may be true.
 */
namespace Cydemex.DirectAccess.DataLayer
{
      #region Using Directives

      using System.Collections.Generic;

      using Mindscape.LightSpeed;

      #endregion

      public class MatchResultsByName
      {
            #region Properties

            /// <summary>
            /// Null until assigned, so callers must check before enumerating. The same holds for
            /// GlossaryOrGroupName.
            /// </summary>
            private List<ICommandInfo> m_results = null;
            public List<ICommandInfo> Results 
            {
                  get { return m_results; }
                  set { m_results = value; }
            }

            private string m_selectedGlossaryOrGroup = null;
            public string GlossaryOrGroupName 
            {
                  get { return m_selectedGlossaryOrGroup; }
                  set { m_selectedGlossaryOrGroup = value; }
            }

            private bool m_isGroup;
            /// <summary>
            /// Return true if we searched in a specific group
            /// </summary>
            public bool IsGroupMatch
            {
                  get { return m_isGroup; }
                  set { m_isGroup = value; }
            }

            private bool m_isGlossary;
            /// <summary>
            /// Return true if we searched in a specific glossary
            /// </summary>
            public bool IsGlossaryMatch
            {
                  get { return m_isGlossary; }
                  set { m_isGlossary = value; }
            }
            #endregion
      }
}

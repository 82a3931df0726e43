/*
 * Holds one abbreviation lookup hit as a plain settable record: the abbreviation, its expanded
 * phrase, the id of the command it belongs to, and two optional values. Nothing here fills or
 * checks the fields, so callers set every value.
 */
namespace Cydemex.DirectAccess.Abbreviation
{
      #region Using Directives

      #endregion

      public class AbbreviationMatch
      {
            #region Constructors

            public AbbreviationMatch()
            {
            }

            #endregion

            #region Fields and Attributes

            private string m_abbr;

            private string m_phrase;

            /// <summary>
            /// Nullable, so an unset word flag stays distinct from false. DisplayOrder below
            /// likewise stays null until assigned, rather than reading 0.
            /// </summary>
            private bool? m_isWord;

            /// <summary>
            /// Reads 0 until a caller assigns the command's id.
            /// </summary>
            private long m_commandId;

            private int? m_displayOrder;

             #endregion

            #region Properties

            public string Abbreviation
            {
                  get { return m_abbr; }
                  set { m_abbr = value; }
            }

            public string Phrase
            {
                  get { return m_phrase; }
                  set { m_phrase = value; }
            }

            public bool? IsWord
            {
                  get { return m_isWord; }
                  set { m_isWord = value; }
            }

            public long CommandId
            {
                  get { return m_commandId; }
                  set { m_commandId = value; }
            }

            public int? DisplayOrder
            {
                  get { return m_displayOrder; }
                  set { m_displayOrder = value; }
            }
            #endregion
      }
}

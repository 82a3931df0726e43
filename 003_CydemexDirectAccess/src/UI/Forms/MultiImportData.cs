using System.Windows.Forms;
using System.ComponentModel;

namespace Cydemex.DirectAccess.UI.Forms
{
    /// <summary>
    /// This will be what we use for mulit-select windows, instead of in control for windows
    /// as that is pointlessly complex.
    /// </summary>
	public class MultiImportData
	{


	    /// <summary>
	    /// All three values are null until set. No setter trims or checks its value.
	    /// </summary>
	    string m_phrase;
	    string m_short;
	    string m_description;

        /// <summary>
        /// Gets or sets the phrase.
        /// </summary>
        /// <value>The phrase.</value>
        public string Phrase { get => m_phrase;
            set => m_phrase = value;
        }
        /// <summary>
        /// Gets or sets the short.
        /// </summary>
        /// <value>The short.</value>
        public string Short { get => m_short;
            set => m_short = value;
        }
        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>The description.</value>
        public string Description { get => m_description;
            set => m_description = value;
        }
    }
}

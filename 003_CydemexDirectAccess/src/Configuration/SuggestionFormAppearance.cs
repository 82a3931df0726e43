using System.Drawing;

namespace Cydemex.DirectAccess.Configuration
{
    /// <summary>
    /// Font and colours of the suggestion pop-up, taken from the general settings
    /// (ConfigurationManager.GetSuggestionsFormAppearance) or the defaults.
    /// </summary>
    public class SuggestionFormAppearance
    {
        public SuggestionFormAppearance(Font textFont, Color textColor, Color selectedColor, Color borderColor, Color highlightColor)
        {
            TextFont = textFont;
            TextColor = textColor;
            SelectedColor = selectedColor;
            BorderColor = borderColor;
            HighlightColor = highlightColor;
        }

        /// <summary>
        /// The appearance of a fresh configuration.
        /// </summary>
        public static SuggestionFormAppearance DefaultAppearance
        {
            get
            {
                return new SuggestionFormAppearance(
                    new Font(GeneralSettings.DEFAULT_SUGGESTIONS_FONT_NAME, GeneralSettings.DEFAULT_SUGGESTIONS_FONT_SIZE, FontStyle.Regular),
                    GeneralSettings.DEFAULT_COLOR_WINDOW_TEXT,
                    GeneralSettings.DEFAULT_COLOR_SELECTED,
                    GeneralSettings.DEFAULT_COLOR_BORDER,
                    GeneralSettings.DEFAULT_COLOR_HIGHLIGHT);
            }
        }

        public Font TextFont { get; private set; }

        public Color TextColor { get; private set; }

        public Color SelectedColor { get; private set; }

        public Color BorderColor { get; private set; }

        public Color HighlightColor { get; private set; }
    }
}

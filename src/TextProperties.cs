/*
 * Holds the formatting and text of one run for NoteTextHelper. String properties use '-' to mean
 * unset, which FlowDocText turns into no attribute, and both constructors set every style field to
 * that value.
 */
namespace HelperControls
{
    public class TextProperties
    {
        /// <summary>
        /// Escapes that FlowDocText writes ahead of Content when bHasSpecialAtStart is set.
        /// </summary>
        public enum SpecialChar
        {
            LessThen = 0,
            GreaterThen = 1,
            Ampersand = 2,
            DoubleQuote = 3,
        }

        /// <summary>
        /// Runs have no Font attribute, so it is written as FontFamily unless FontFamily is set.
        /// </summary>
        public string Font;
        public string FontFamily;
        public string FontSize;
        public string FontStyle;
        public string FontWeight;
        public string Color;
        public string BackgroundColor;
        public bool Subscript;
        public bool Superscript;
        /// <summary>
        /// Ends the paragraph after this run in FlowDocText.
        /// </summary>
        public bool bNextLine;
        /// <summary>
        /// Neither constructor sets this field or special, so they start as false and LessThen.
        /// </summary>
        public bool bHasSpecialAtStart;
        public SpecialChar special;
        public string Content = "";

        public TextProperties()
        {
            Font = "-";
            FontFamily = "-";
            FontSize = "-";
            FontStyle = "-";
            FontWeight = "-";
            Color = "-";
            BackgroundColor = "-";
            Subscript = false;
            Superscript = false;
            bNextLine = false;
            Content = "";
        }

        public TextProperties(string Content)
        {
            Font = "-";
            FontFamily = "-";
            FontSize = "-";
            FontStyle = "-";
            FontWeight = "-";
            Color = "-";
            BackgroundColor = "-";
            Subscript = false;
            Superscript = false;
            bNextLine = false;
            this.Content = Content;
        }
    }
}

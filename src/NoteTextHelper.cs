/*
 * Builds WPF FlowDocument XAML as a string from two parts: raw markup gathered in _AppendText and
 * a list of formatted runs in _DocLines. DocCreate resets the run list, either to one given run or
 * to an empty line break after taking a saved document's body as the raw markup. FlowDocAppend,
 * FlowDocAppendUnits and FlowDocAddImage then add to one of the two parts. FlowDocText or
 * FlowDocText2 joins the parts into one document string, and all raw markup is written ahead of
 * all runs, whatever order the calls came in.
 */
namespace HelperControls
{
    using System.Collections.Generic;

    public class NoteTextHelper
    {
        /// <summary>
        /// Markup pieces placed around the runs. _FlowDocWordStart is left open so FlowDocText can
        /// add attributes before closing it with '&gt;'.
        /// </summary>
        private string _FlowDocStart = "<FlowDocument PagePadding=\"5,0,5,0\" AllowDrop=\"True\" xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\">";
        private string _FlowDocEnd = "</FlowDocument>";
        private string _FlowDocLineStart = "<Paragraph Margin=\"0,0,0,0\">";
        private string _FlowDocLineEnd = "</Paragraph>";
        private string _FlowDocWordStart = "<Run";
        private string _FlowDocWordEnd = "</Run>";

        /// <summary>
        /// Runs in output order. A run with bNextLine ends the current paragraph.
        /// </summary>
        private List<TextProperties> _DocLines = new List<TextProperties>();
        /// <summary>
        /// Raw XAML written right after the FlowDocument start tag and before the first paragraph
        /// of runs, so it never interleaves with them.
        /// </summary>
        private string _AppendText = "";

        public void DocCreate(TextProperties text)
        {
            // _AppendText is left as it is, so markup added before this call still leads the
            // document.
            _DocLines.Clear();
            _DocLines.Add(text);
        }

        public void DocCreate(string prevNote)
        {
            // Skips the root start tag. 'presentation' is 12 characters, and the 2 more remove the
            // closing quote and '>' that follow it in a tag shaped like _FlowDocStart.
            int pos = prevNote.IndexOf("presentation");
            prevNote = prevNote.Remove(0, pos + 14);
            // If 'winfx/2006/xaml' still occurs, everything through it and the two characters
            // after it are removed as well.
            pos = prevNote.IndexOf("winfx/2006/xaml");
            if (pos>-1)
            {
                prevNote = prevNote.Remove(0, pos + 17);
            }
            // The text ends with the closing "</FlowDocument>" tag.
            prevNote = prevNote.Remove(prevNote.Length - _FlowDocEnd.Length);
            // The body replaces any earlier raw markup. The single empty run with bNextLine closes
            // the paragraph FlowDocText opens after it, so new runs start in a fresh paragraph.
            _AppendText = prevNote;
            _DocLines.Clear();
            TextProperties txt = new TextProperties();
            txt.bNextLine = true;
            _DocLines.Add(txt);
        }

        public void FlowDocAppend(string prevNote)
        {
            // Raw markup is concatenated as is and ends up before every run, no matter when it is
            // appended.
            _AppendText += prevNote;
        }

        public void FlowDocAppend(TextProperties t)
        {
            _DocLines.Add(t);
        }

        /// <summary>
        /// Adds a bracketed unit as runs, and a trailing digit becomes an 8-point superscript run.
        /// For example, 'cm2' gives ' [cm', a superscripted '2' and ']', while 'kN' gives the
        /// single run ' [kN]'. Any digit 0–9 counts. An empty string has no last character, so the
        /// indexer throws.
        /// </summary>
        public void FlowDocAppendUnits(string sUnit)
        {
            TextProperties txt = new TextProperties(" [");
            if (int.TryParse(sUnit[sUnit.Length - 1].ToString(), out _))
            {
                txt.Content += sUnit.Substring(0, sUnit.Length - 1);
                _DocLines.Add(txt);

                txt = new TextProperties(sUnit.Substring(sUnit.Length - 1));
                txt.Superscript = true;
                txt.FontSize = "8";
                _DocLines.Add(txt);

                txt = new TextProperties("]");
            }
            else
            {
                txt.Content = txt.Content + sUnit + "]";
            }
            _DocLines.Add(txt);
        }


        /// <summary>
        /// Image markup goes into _AppendText, so the picture lands ahead of all runs. Path and
        /// width are inserted into the attributes unchanged.
        /// </summary>
        public void FlowDocAddImage(string path, int width)
        {
            string sImage = "<Paragraph> <Figure Width=\"";
            sImage += width.ToString();
            sImage += "\"> <BlockUIContainer> <Image Source=\"";
            sImage += path;
            sImage += "\"/>";
            sImage += "</BlockUIContainer> </Figure> </Paragraph>";
            _AppendText += sImage;
        }


        /// <summary>
        /// Returns the bracketed unit as inline markup instead of adding runs. The last character
        /// must parse as an int, or int.Parse throws FormatException, and only a digit above zero
        /// is superscripted. For example, 'cm4' gives ' [cm&lt;Run
        /// BaselineAlignment="Superscript"&gt;4&lt;/Run&gt;]', while 'm0' gives ' [m0]'.
        /// </summary>
        public string FlowDocFormatUnits(string sUnit)
        {
            string retUnit = " [";
            if (int.Parse(sUnit[sUnit.Length - 1].ToString()) > 0)
            {
                retUnit += sUnit.Substring(0, sUnit.Length - 1);
                retUnit += "<Run BaselineAlignment=\"Superscript\">";
                retUnit += sUnit.Substring(sUnit.Length - 1);
                retUnit += "</Run>]";
            }
            else
            {
                retUnit = retUnit + sUnit + "]";
            }
            return retUnit;
        }

        /// <summary>
        /// Joins the start tag, the raw markup, an opened paragraph and one Run per entry, in
        /// order. For example, two runs 'A' and 'B', both with bNextLine, give &lt;Paragraph
        /// ...&gt;&lt;Run&gt;A&lt;/Run&gt;&lt;/Paragraph&gt;&lt;Paragraph
        /// ...&gt;&lt;Run&gt;B&lt;/Run&gt;&lt;/Paragraph&gt; before the end tag.
        /// </summary>
        public string FlowDocText()
        {
            string docString = _FlowDocStart + _AppendText + _FlowDocLineStart;
            int count = 0;
            foreach (TextProperties txt in _DocLines)
            {
                docString += _FlowDocWordStart;
                // '-' marks a property as unset. Unset properties produce no attribute, so the Run
                // inherits them.
                if (txt.BackgroundColor != "-")             docString = docString + " Background=\"" + txt.BackgroundColor + "\"";
                // Font is only a fallback: when both are set, FontFamily alone is written.
                if (txt.Font != "-" && txt.FontFamily == "-") docString = docString + " FontFamily=\"" + txt.Font + "\"";
                if (txt.FontFamily != "-")                  docString = docString + " FontFamily=\"" + txt.FontFamily + "\"";
                if (txt.FontStyle != "-")                   docString = docString + " FontStyle=\"" + txt.FontStyle + "\"";
                if (txt.FontWeight != "-")                  docString = docString + " FontWeight=\"" + txt.FontWeight + "\"";
                if (txt.FontSize != "-")                    docString = docString + " FontSize=\"" + txt.FontSize + "\"";
                if (txt.Color != "-")                       docString = docString + " Foreground=\"" + txt.Color + "\"";
                if (txt.Subscript)                          docString += " BaselineAlignment = \"Subscript\"";
                if (txt.Superscript)                        docString += " BaselineAlignment = \"Superscript\"";
                docString += ">";
                // Content itself is appended without escaping. This flag adds just one escaped
                // character ahead of it.
                if (txt.bHasSpecialAtStart)
                {
                    if (txt.special == TextProperties.SpecialChar.LessThen) docString += "&lt;";
                    if (txt.special == TextProperties.SpecialChar.GreaterThen) docString += "&gt;";
                    if (txt.special == TextProperties.SpecialChar.Ampersand) docString += "&amp;";
                    if (txt.special == TextProperties.SpecialChar.DoubleQuote) docString += "&quot;";
                }
                docString = docString + txt.Content + _FlowDocWordEnd;

                if (txt.bNextLine)
                {
                    docString += _FlowDocLineEnd;
                    // count is the run's index, so a final run with bNextLine does not open a new,
                    // empty paragraph.
                    if (count < _DocLines.Count - 1) docString += _FlowDocLineStart;
                }
                count++;
            }
            docString += _FlowDocEnd;
            return docString;
        }

        /// <summary>
        /// Same output as FlowDocText, except that a closing paragraph tag is always written after
        /// the last run.
        /// </summary>
        public string FlowDocText2()
        {
            string docString = _FlowDocStart + _AppendText + _FlowDocLineStart;
            int count = 0;
            foreach (TextProperties txt in _DocLines)
            {
                docString += _FlowDocWordStart;
                if (txt.BackgroundColor != "-") docString = docString + " Background=\"" + txt.BackgroundColor + "\"";
                if (txt.Font != "-" && txt.FontFamily == "-") docString = docString + " FontFamily=\"" + txt.Font + "\"";
                if (txt.FontFamily != "-") docString = docString + " FontFamily=\"" + txt.FontFamily + "\"";
                if (txt.FontStyle != "-") docString = docString + " FontStyle=\"" + txt.FontStyle + "\"";
                if (txt.FontWeight != "-") docString = docString + " FontWeight=\"" + txt.FontWeight + "\"";
                if (txt.FontSize != "-") docString = docString + " FontSize=\"" + txt.FontSize + "\"";
                if (txt.Color != "-") docString = docString + " Foreground=\"" + txt.Color + "\"";
                if (txt.Subscript) docString += " BaselineAlignment = \"Subscript\"";
                if (txt.Superscript) docString += " BaselineAlignment = \"Superscript\"";
                docString += ">";
                if (txt.bHasSpecialAtStart)
                {
                    if (txt.special == TextProperties.SpecialChar.LessThen) docString += "&lt;";
                    if (txt.special == TextProperties.SpecialChar.GreaterThen) docString += "&gt;";
                    if (txt.special == TextProperties.SpecialChar.Ampersand) docString += "&amp;";
                    if (txt.special == TextProperties.SpecialChar.DoubleQuote) docString += "&quot;";
                }
                docString = docString + txt.Content + _FlowDocWordEnd;

                if (txt.bNextLine)
                {
                    docString += _FlowDocLineEnd;
                    if (count < _DocLines.Count - 1) docString += _FlowDocLineStart;
                }
                count++;
            }
            docString += _FlowDocLineEnd;
            docString += _FlowDocEnd;
            return docString;
        }

    }
}

using System.Collections.Generic;
using System.Net;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;

namespace HelperControls.Converters
{
    /// <summary>
    /// Turns the simple HTML of a label into XAML of Paragraphs holding Bold, Italic, Underline,
    /// Span and LineBreak. Other tags are dropped and their text kept.
    /// </summary>
    public static class HtmlToXamlConverter
    {
        private static readonly Regex _Tag = new Regex(@"<(/?)([a-zA-Z][a-zA-Z0-9]*)[^>]*>");
        private static readonly Dictionary<string, string> _Inlines = new Dictionary<string, string>
        {
            { "b", "Bold" }, { "strong", "Bold" }, { "i", "Italic" }, { "em", "Italic" }, { "u", "Underline" },
            { "sub", "Span BaselineAlignment=\"Subscript\"" }, { "sup", "Span BaselineAlignment=\"Superscript\"" },
        };

        /// <summary>
        /// The root is a FlowDocument when asFlowDocument is set, else a Section. Its first block is
        /// always a Paragraph; tags left open are closed at the end and stray end tags are ignored.
        /// </summary>
        public static string ConvertHtmlToXaml(string htmlString, bool asFlowDocument)
        {
            string root = asFlowDocument ? "FlowDocument" : "Section";
            var xaml = new StringBuilder("<" + root + " xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\"><Paragraph>");
            // HTML names of the open inlines, innermost last.
            var open = new List<string>();
            bool empty = true;
            int pos = 0;
            void AppendText(int end)
            {
                string text = htmlString.Substring(pos, end - pos);
                empty &= string.IsNullOrWhiteSpace(text);
                xaml.Append(SecurityElement.Escape(WebUtility.HtmlDecode(text)));
            }
            void Close(int keep)
            {
                for (int i = open.Count - 1; i >= keep; i--)
                {
                    xaml.Append("</" + _Inlines[open[i]].Split(' ')[0] + ">");
                }
            }

            foreach (Match tag in _Tag.Matches(htmlString))
            {
                AppendText(tag.Index);
                pos = tag.Index + tag.Length;
                string name = tag.Groups[2].Value.ToLowerInvariant();
                bool isEnd = tag.Groups[1].Length > 0;
                if (name == "br")
                {
                    xaml.Append("<LineBreak/>");
                    empty = false;
                }
                else if ((name == "p" || name == "div") && !empty)
                {
                    // Open inlines go on in the new paragraph.
                    Close(0);
                    xaml.Append("</Paragraph><Paragraph>");
                    open.ForEach(n => xaml.Append("<" + _Inlines[n] + ">"));
                    empty = true;
                }
                else if (_Inlines.ContainsKey(name) && !isEnd)
                {
                    open.Add(name);
                    xaml.Append("<" + _Inlines[name] + ">");
                }
                else if (_Inlines.ContainsKey(name))
                {
                    int at = open.LastIndexOf(name);
                    if (at >= 0)
                    {
                        Close(at);
                        open.RemoveRange(at, open.Count - at);
                    }
                }
            }
            AppendText(htmlString.Length);
            Close(0);
            return xaml.Append("</Paragraph></" + root + ">").ToString();
        }
    }
}

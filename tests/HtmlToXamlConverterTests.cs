/*
 * Checks HtmlToXamlConverter by parsing its output as XML and reading the Paragraph elements in
 * the presentation namespace. The tests cover inline tag mapping and nesting, entity decoding and
 * escaping, recovery from unbalanced tags, and paragraph splitting on p and div.
 */
using System.Linq;
using System.Xml.Linq;
using HelperControls.Converters;
using Xunit;

namespace HelperControls.Tests
{
    public class HtmlToXamlConverterTests
    {
        private static readonly XNamespace _Ns = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";

        /// <summary>
        /// XDocument.Parse also proves the output is well-formed; Root is the Section or
        /// FlowDocument element.
        /// </summary>
        private static XElement Convert(string html, bool asFlowDocument = false)
        {
            return XDocument.Parse(HtmlToXamlConverter.ConvertHtmlToXaml(html, asFlowDocument)).Root;
        }

        [Fact]
        public void SubscriptLabelBecomesASpanInTheFirstParagraph()
        {
            var root = Convert("N<sub>Ed</sub>");
            Assert.Equal(_Ns + "Section", root.Name);
            var paragraph = Assert.Single(root.Elements());
            Assert.Equal("NEd", paragraph.Value);
            var span = paragraph.Element(_Ns + "Span");
            Assert.Equal("Subscript", (string)span.Attribute("BaselineAlignment"));
            Assert.Equal("Ed", span.Value);
        }

        [Fact]
        public void TagsNestAndUnknownOnesKeepTheirText()
        {
            // The name font is not in the inline table, so only its tags are dropped and d stays
            // as plain text; EM matches because tag names are lowercased.
            var paragraph = Convert("<b>a<i>b</i></b><EM>c</EM><font color=\"red\">d</font><u>e<sup>2</sup></u>").Elements().Single();
            Assert.Equal("ab", paragraph.Element(_Ns + "Bold").Value);
            Assert.Equal("b", paragraph.Element(_Ns + "Bold").Element(_Ns + "Italic").Value);
            Assert.Equal("c", paragraph.Element(_Ns + "Italic").Value);
            Assert.Equal("abcde2", paragraph.Value);
            var sup = paragraph.Element(_Ns + "Underline").Element(_Ns + "Span");
            Assert.Equal("Superscript", (string)sup.Attribute("BaselineAlignment"));
        }

        [Fact]
        public void LineBreaksAndEntitiesGiveEscapedText()
        {
            // The bare & is not an entity, so HtmlDecode leaves it, and SecurityElement.Escape
            // writes it as &amp;, which parses back to &.
            var paragraph = Convert("&gamma;<br/>a &lt; b & c").Elements().Single();
            Assert.Single(paragraph.Elements(_Ns + "LineBreak"));
            Assert.Equal("\u03b3a < b & c", paragraph.Value);
        }

        [Fact]
        public void OpenTagsAreClosedAndStrayEndTagsIgnored()
        {
            // The leading </b> finds nothing open and is skipped. The later </b> also closes the
            // Italic inside it, and the unclosed u is closed at the end.
            var paragraph = Convert("</b>x<b>y<i>z</b>w<u>v").Elements().Single();
            Assert.Equal("xyzwv", paragraph.Value);
            Assert.Equal("yz", paragraph.Element(_Ns + "Bold").Value);
            Assert.Equal("v", paragraph.Element(_Ns + "Underline").Value);
        }

        [Fact]
        public void ParagraphsAndDivsStartNewParagraphs()
        {
            // Trace: the first <p> comes while the paragraph is still empty, so it adds nothing.
            // </p> splits the paragraph and reopens Bold, so b is bold in paragraph two. The <div>
            // is skipped as empty, and </div> splits again, leaving a third empty paragraph.
            var root = Convert("<p><b>a</p><div>b</b></div>", true);
            Assert.Equal(_Ns + "FlowDocument", root.Name);
            var paragraphs = root.Elements(_Ns + "Paragraph").ToArray();
            Assert.Equal(new[] { "a", "b", "" }, paragraphs.Select(p => p.Value));
            Assert.Equal("b", paragraphs[1].Element(_Ns + "Bold").Value);
            // Empty input still yields one empty Paragraph.
            Assert.Equal("", Convert("").Elements().Single().Value);
        }
    }
}

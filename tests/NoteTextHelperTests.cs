/*
 * Checks the XAML that NoteTextHelper builds. The tests cover how runs are grouped into
 * paragraphs, run attributes, the difference between FlowDocText and FlowDocText2, seeding a note
 * from an earlier note's text, unit suffixes and images.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace HelperControls.Tests
{
    public class NoteTextHelperTests
    {
        private static readonly XNamespace _Ns = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";

        /// <summary>
        /// The whole text is parsed, so malformed output throws XmlException before any paragraphs
        /// are returned.
        /// </summary>
        private static XElement[] Paragraphs(string xaml)
        {
            return XDocument.Parse(xaml).Root.Elements(_Ns + "Paragraph").ToArray();
        }

        [Fact]
        public void RunsAreGroupedIntoParagraphsByNextLine()
        {
            var note = new NoteTextHelper();
            note.DocCreate(new TextProperties("a") { Font = "Arial", FontStyle = "Italic", FontWeight = "Bold" });
            note.FlowDocAppend(new TextProperties("b") { bNextLine = true });
            // The test expects a bNextLine run to end its paragraph, so a and b share the first
            // paragraph, and expects the LessThen special to put < in front of " c".
            note.FlowDocAppend(new TextProperties(" c") { bNextLine = true, bHasSpecialAtStart = true, special = TextProperties.SpecialChar.LessThen });

            var paragraphs = Paragraphs(note.FlowDocText());
            Assert.Equal(2, paragraphs.Length);
            var first = paragraphs[0].Elements(_Ns + "Run").ToArray();
            Assert.Equal(new[] { "a", "b" }, first.Select(r => r.Value));
            // Only the first run carries FontFamily, FontStyle and FontWeight, in that order; the
            // second run sets nothing and so has no attributes.
            Assert.Equal(new[] { "FontFamily", "FontStyle", "FontWeight" }, first[0].Attributes().Select(a => a.Name.LocalName));
            Assert.Empty(first[1].Attributes());
            Assert.Equal("< c", paragraphs[1].Value);
        }

        [Fact]
        public void FlowDocText2ClosesTheLastParagraph()
        {
            var note = new NoteTextHelper();
            note.DocCreate(new TextProperties("open") { Font = "Arial" });
            var paragraph = Assert.Single(Paragraphs(note.FlowDocText2()));
            Assert.Equal("open", paragraph.Value);
            Assert.Equal("Arial", (string)paragraph.Element(_Ns + "Run").Attribute("FontFamily"));
            // With no closing bNextLine run, FlowDocText leaves the paragraph open and is not
            // well-formed, while FlowDocText2 closes it.
            Assert.Throws<System.Xml.XmlException>(() => Paragraphs(note.FlowDocText()));
        }

        [Fact]
        public void DocCreateFromANoteKeepsItAheadOfLaterRuns()
        {
            var first = new NoteTextHelper();
            first.DocCreate(new TextProperties("old") { bNextLine = true });
            var note = new NoteTextHelper();
            // DocCreate also accepts the text of another note; the expected result keeps the old
            // paragraph first and has an empty paragraph before the new one.
            note.DocCreate(first.FlowDocText());
            note.FlowDocAppend(new TextProperties("new") { bNextLine = true });

            Assert.Equal(new[] { "old", "", "new" }, Paragraphs(note.FlowDocText()).Select(p => p.Value));
        }

        [Fact]
        public void UnitsEndingInADigitGetItAsSuperscript()
        {
            var note = new NoteTextHelper();
            note.DocCreate(new TextProperties("I"));
            note.FlowDocAppendUnits("cm4");
            note.FlowDocAppendUnits("kN");
            note.FlowDocAppend(new TextProperties() { bNextLine = true });

            var runs = Assert.Single(Paragraphs(note.FlowDocText())).Elements(_Ns + "Run").ToArray();
            // cm4 is split into " [cm", a superscript "4" and "]", while kN stays a single run;
            // the last empty run comes from the bNextLine append.
            Assert.Equal(new[] { "I", " [cm", "4", "]", " [kN]", "" }, runs.Select(r => r.Value));
            Assert.Equal("Superscript", (string)runs[2].Attribute("BaselineAlignment"));
            Assert.Equal("8", (string)runs[2].Attribute("FontSize"));
            // An empty unit name throws IndexOutOfRangeException rather than adding nothing.
            Assert.Throws<IndexOutOfRangeException>(() => note.FlowDocAppendUnits(""));

            // FlowDocFormatUnits returns a fragment with no namespace, so it is wrapped in a bare
            // Paragraph to parse and Run is looked up without a namespace.
            var formatted = XElement.Parse("<Paragraph>" + note.FlowDocFormatUnits("cm4") + "</Paragraph>");
            Assert.Equal(" [cm4]", formatted.Value);
            Assert.Equal("Superscript", (string)formatted.Element("Run").Attribute("BaselineAlignment"));
        }

        [Fact]
        public void ImageNoteIsWellFormed()
        {
            var note = new NoteTextHelper();
            note.DocCreate(new TextProperties("a") { bNextLine = true });
            note.FlowDocAddImage("pic.png", 200);

            // The Figure is expected inside the first paragraph, takes its Width from the second
            // argument and holds the Image in a BlockUIContainer.
            var figure = Paragraphs(note.FlowDocText())[0].Element(_Ns + "Figure");
            Assert.Equal("200", (string)figure.Attribute("Width"));
            var image = figure.Element(_Ns + "BlockUIContainer").Element(_Ns + "Image");
            Assert.Equal("pic.png", (string)image.Attribute("Source"));
        }
    }
}

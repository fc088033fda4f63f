/*
 * Defines an attached property, HtmlText, for TextBlock. Setting it converts the HTML to XAML,
 * parses that into a Section, and moves the inlines of the section's first paragraph into the
 * TextBlock. RichTextBoxEx itself has no members.
 */
using System;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;
using HelperControls.Converters;

namespace HelperControls
{

    internal class RichTextBoxEx
    {
    }

    public static class HtmlTextBoxProperties
    {

        /// <summary>
        /// Every change of the value calls OnHtmlTextChanged.
        /// </summary>
        public static readonly System.Windows.DependencyProperty HtmlTextProperty = System.Windows.DependencyProperty.RegisterAttached("HtmlText", typeof(string), typeof(HtmlTextBoxProperties), new System.Windows.UIPropertyMetadata("", OnHtmlTextChanged));

        public static string GetHtmlText(TextBlock textBlock)
        {
            return textBlock.GetValue(HtmlTextProperty) as string;
        }

        public static void SetHtmlText(TextBlock textBlock, string html)
        {
            textBlock.SetValue(HtmlTextProperty, html);
        }

        private static void OnHtmlTextChanged(System.Windows.DependencyObject depObj, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            var textBlock = depObj as TextBlock;
            if (textBlock == null)
            {
                return;
            }
            // A null value is not a string, so clearing the property leaves the current inlines in
            // place.
            if (!(e.NewValue is string))
            {
                return;
            }
            var html = e.NewValue as string;
            InlineCollection inlines;
            // Any failure in conversion, parsing or the casts, such as a first block that is not a
            // Paragraph, returns before the TextBlock is touched, so it keeps its previous
            // inlines.
            try
            {
                var Sect = (Section)XamlReader.Parse(HtmlToXamlConverter.ConvertHtmlToXaml(html, false));
                Paragraph para = (Paragraph)Sect.Blocks.FirstBlock;
                inlines = para.Inlines;
            }
            catch
            {
                return;
            }
            // The loop runs over a copied array, not the paragraph's live collection, while its
            // items are added to the TextBlock.
            Inline[] inlineArray = new Inline[inlines.Count];
            inlines.CopyTo(inlineArray, 0);
            textBlock.Inlines.Clear();
            foreach (var item in inlineArray) {
                textBlock.Inlines.Add(item);
            }
        }
    }
}

/*
 * Runs a console demo of the helpers: it converts a length between the preferred units, builds a
 * note with a unit suffix, expands a robot selection and turns subscript HTML into XAML.
 */
using System;
using System.Collections.Generic;
using HelperControls.Converters;

namespace HelperControls.Example
{
    public static class Program
    {
        public static void Main()
        {
            // 2.5 m in the section unit.
            double length = 2.5 * Preferences.SecUnit.Factor / Preferences.LenUnit.Factor;
            // Multiplying by SecUnit.Factor and dividing by LenUnit.Factor moves the value from
            // the length unit into the section unit.
            Console.WriteLine("2.5 " + Preferences.LenUnit.Name + " = " + length.ToString(Preferences.lengthPrecision) + " " + Preferences.SecUnit.Name);

            var note = new NoteTextHelper();
            note.DocCreate(new TextProperties("I = 8356") { FontWeight = "Bold" });
            // Per the units tests InertiaUnit is cm4, so the note tests lead us to expect the
            // trailing 4 as a superscript run.
            note.FlowDocAppendUnits(Preferences.InertiaUnit.Name);
            note.FlowDocAppend(new TextProperties() { bNextLine = true });
            Console.WriteLine(note.FlowDocText());

            var robots = new List<int>();
            Parser.RobotSelectionToList("1to5 8", robots);
            Console.WriteLine("1to5 8 -> " + string.Join(", ", robots));

            // Passing false gives a Section root rather than a FlowDocument.
            Console.WriteLine(HtmlToXamlConverter.ConvertHtmlToXaml("N<sub>Ed</sub>", false));
        }
    }
}

/*
 * Code-behind for a control that edits a precision string one '#' at a time. The string is exposed
 * through the PrecisionValue dependency property so it can be bound.
 */
using System.Windows;
using System.Windows.Controls;

namespace HelperControls
{
    public partial class PrecisionBox : UserControl
    {
        /// <summary>
        /// Counts the '#' characters added or removed by the two handlers, starting at 2 and kept
        /// between 0 and 7. It is never read back from PrecisionValue.
        /// </summary>
        private int prec = 2;
        public static readonly DependencyProperty PrecisionTextProperty = DependencyProperty.Register("PrecisionValue", typeof(string), typeof(PrecisionBox), new UIPropertyMetadata(""));

        public PrecisionBox()
        {
            InitializeComponent();
        }

        public string PrecisionValue
        {
            get => (string)GetValue(PrecisionTextProperty);
            set => SetValue(PrecisionTextProperty, value);
        }

        /// <summary>
        /// Adds one '#' until prec reaches 7, so from the start value at most five can be added.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            if (prec < 7)
            {
                PrecisionValue += "#";
                prec++;
            }
        }

        /// <summary>
        /// Drops the last character while prec is above 0.
        /// </summary>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            if (prec > 0)
            {
                PrecisionValue = PrecisionValue.Substring(0, PrecisionValue.Length-1);
                prec--;
            }
        }
    }
}

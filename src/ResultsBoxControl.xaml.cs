/*
 * Code-behind for a results display control. The two label texts are written straight into the
 * labels, while units, value text and a condition brush are dependency properties that markup and
 * bindings can drive.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace HelperControls
{
    public partial class ResultsBoxControl : UserControl
    {
        /// <summary>
        /// Registered under the name 'Units'. Bindings and styles use that registered name, not the
        /// field name.
        /// </summary>
        public static readonly DependencyProperty LabelTextProperty = DependencyProperty.Register("Units", typeof(string), typeof(ResultsBoxControl), new UIPropertyMetadata(""));
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(ResultsBoxControl), new UIPropertyMetadata(""));
        /// <summary>
        /// The brush defaults to blue until a value is set.
        /// </summary>
        public static readonly DependencyProperty ColorProperty = DependencyProperty.Register("ConditionColor", typeof(Brush), typeof(ResultsBoxControl), new UIPropertyMetadata(Brushes.Blue));

        public ResultsBoxControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// These are plain properties, not dependency properties, so they cannot be binding
        /// targets. The getter calls ToString on the label's content.
        /// </summary>
        public string TextLabel { 
            get => BaseLabel1.Content.ToString();
            set => BaseLabel1.Content = value;
        }

        public string TextLabelLower {
            get => BaseLabel2.Content.ToString();
            set
            {
                 BaseLabel2.Content = value;
            }
        }

        public string Units {
            get => (string)GetValue(LabelTextProperty);
            set => SetValue(LabelTextProperty, value);
        }

        public string Text {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public Brush ConditionColor {
            get => (Brush)GetValue(ColorProperty);
            set => SetValue(ColorProperty, value);
        }
    }
}

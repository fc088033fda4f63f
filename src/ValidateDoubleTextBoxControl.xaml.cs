/*
 * Code-behind for a labelled control. The upper and lower label texts go straight into the labels,
 * while Units and Text are dependency properties so they can be bound.
 */
using System.Windows;
using System.Windows.Controls;

namespace HelperControls
{
    public partial class ValidateDoubleSubTextBoxControl : UserControl
    {
        /// <summary>
        /// Registered as 'Units' and 'Text'. Bindings use these registered names, not the field
        /// names.
        /// </summary>
        public static readonly DependencyProperty LabelTextProperty = DependencyProperty.Register("Units", typeof(string), typeof(ValidateDoubleSubTextBoxControl), new UIPropertyMetadata(""));
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(ValidateDoubleSubTextBoxControl), new UIPropertyMetadata(""));

        public ValidateDoubleSubTextBoxControl()
        {
            InitializeComponent();
        }

        public string TextLabel
        {
            get => BaseLabel1.Content.ToString(); set => BaseLabel1.Content = value;
        }

        public string TextLabelLower
        {
            get => BaseLabel2.Content.ToString(); set => BaseLabel2.Content = value;
        }

        public string Units
        {
            get => (string)GetValue(LabelTextProperty);
            set => SetValue(LabelTextProperty, value);
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            // The setter only stores the value. A binding updates the property through SetValue
            // directly, without passing through this setter.
            set
            {
                SetValue(TextProperty, value);
            }
        }
    }
}

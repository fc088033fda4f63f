/*
 * Code-behind for a control with an upper and a lower label, whose texts are read and written
 * straight through the two labels' Content.
 */
using System.Windows.Controls;

namespace HelperControls
{
    public partial class SubLabelControl : UserControl
    {
        public SubLabelControl()
        {
            InitializeComponent();
        }
        public string TextLabel { get => BaseLabel1.Content.ToString(); set => BaseLabel1.Content = value; }
        public string TextLabelLower { get => BaseLabel2.Content.ToString(); set => BaseLabel2.Content = value; }
    }
}

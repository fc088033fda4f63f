/*
 * Code-behind whose constructor only loads the control's markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace HelperControls
{
    public partial class PreferencesControl : UserControl
    {
        public PreferencesControl()
        {
            InitializeComponent();
        }
    }
}

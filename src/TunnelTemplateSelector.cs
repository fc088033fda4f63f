/*
 * A DataTemplateSelector that hands each item to a hidden ContentPresenter and returns whatever
 * template that presenter's ChooseTemplate picks. Template choice therefore follows
 * ContentPresenter's own rules rather than code here.
 */
namespace HelperControls
{
    using System.Windows;
    using System.Windows.Controls;

    internal class TunnelDataTemplateSelector : System.Windows.Controls.DataTemplateSelector
    {
        private TemplateFinder _templateFinder;

        public TunnelDataTemplateSelector(TemplateFinder templateFinder)
        {
            _templateFinder = templateFinder;
        }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            return _templateFinder.FindTemplate(item);
        }
    }

    internal class TemplateFinder : System.Windows.Controls.ContentPresenter
    {
        public TemplateFinder()
        {
            // Hidden keeps the presenter invisible while it still takes part in layout.
            this.Visibility = System.Windows.Visibility.Hidden;
        }

        public DataTemplate FindTemplate(object item)
        {
            // Content is set only long enough to choose a template and then cleared, so the finder
            // holds no reference to the item between calls.
            this.Content = item;
            var template = base.ChooseTemplate();
            this.Content = null;
            return template;
        }
    }
}

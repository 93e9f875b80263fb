using Xamarin.Forms;

namespace CalneFen
{
    /// <summary>
    /// Lays the children list out in mirror-image rows: even rows use the left template, odd rows
    /// the right one.
    /// </summary>
    public class KidsTemplateSelector : DataTemplateSelector
    {
        readonly DataTemplate leftDataTemplate;
        readonly DataTemplate rightDataTemplate;

        public KidsTemplateSelector()
        {
            this.leftDataTemplate = new DataTemplate(typeof(KidsLeftTemplate));
            this.rightDataTemplate = new DataTemplate(typeof(KidsRightTemplate));
        }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            var list = container as ListView;
            var items = list?.ItemsSource as System.Collections.IList;
            var index = items == null ? 0 : items.IndexOf(item);

            return index % 2 == 0 ? this.leftDataTemplate : this.rightDataTemplate;
        }
    }
}

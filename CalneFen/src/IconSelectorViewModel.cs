/*
 * Supplies the icon list for the selector, and the bindable Icon item whose image and name both
 * come from one string.
 */
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace CalneFen
{
    public class IconSelectorViewModel : BaseModel
    {
        private ObservableCollection<Icon> _icons;
        public ObservableCollection<Icon> Icons { get { return _icons; } set { _icons = value; RaisePropertyChanged("Icons"); } }

        public IconSelectorViewModel()
        {
            Icons = CalneFen.Icons.GetList();
        }
    }

    public class Icon : BaseModel
    {
        private ImageSource _image;
        public ImageSource Image { get { return _image; } set { _image = value; RaisePropertyChanged("Image"); } }
        private string _name;
        public string Name { get { return _name; } set { _name = value; RaisePropertyChanged("Name"); } }

        public Icon(string image)
        {
            // The string converts implicitly to a file-based ImageSource, and the same text
            // becomes the name.
            Image = image; Name = image;
        }
    }
}

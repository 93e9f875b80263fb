// Stand-in for Android.Views.LayoutInflater (Mono.Android): builds the view tree of a layout resource (Resources/layout/<name>.xml).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;

namespace Android.Views
{
    public class LayoutInflater : Java.Lang.Object
    {
        static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";
        readonly Context _context;

        public LayoutInflater(Context context) { _context = context; }

        /// <summary>Each element becomes the view class it names (Android.Widget/Android.Views, or a full class name), with its android:id.</summary>
        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            XDocument document;
            // Reads the layout as plain XML text from the raw resource stream, where Android
            // parses the compiled layout resource.
            using (var stream = _context.Resources.OpenRawResource(resource))
                document = XDocument.Load(stream);
            var view = Build(document.Root);
            if (root != null && attachToRoot)
            {
                root.AddView(view);
                return root;
            }
            // A root passed with attachToRoot false is ignored here; Android uses it to give the
            // returned view its layout parameters.
            return view;
        }

        View Build(XElement element)
        {
            var attributes = element.Attributes().ToDictionary(a => a.Name.LocalName, a => a.Value);
            int id = View.NoId;
            var idValue = (string)element.Attribute(AndroidNs + "id");
            if (idValue != null)
            {
                var name = idValue.Substring(idValue.IndexOf('/') + 1);
                id = _context.Resources.GetIdentifier(name, "id", _context.PackageName);
            }
            var type = ViewType(element.Name.LocalName);
            var view = (View)Activator.CreateInstance(type, _context, new Android.Util.AttributeSet(id, attributes));
            view.Id = id;
            foreach (var child in element.Elements())
                ((ViewGroup)view).AddView(Build(child));
            return view;
        }

        static Type ViewType(string name)
        {
            if (!name.Contains('.'))
                return Type.GetType("Android.Widget." + name) ?? Type.GetType("Android.Views." + name)
                    ?? throw new InvalidOperationException("Binary XML: error inflating class " + name);
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = assembly.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                // Full class names match ignoring case here, unlike Android's case-sensitive class
                // lookup.
                var found = types.FirstOrDefault(t => string.Equals(t.FullName, name, StringComparison.OrdinalIgnoreCase) && typeof(View).IsAssignableFrom(t));
                if (found != null)
                    return found;
            }
            throw new InvalidOperationException("Binary XML: error inflating class " + name);
        }
    }
}

// Stand-in for Xamarin.Forms.Build.Tasks (XamlG): what XamlG reads from one .xaml file (x:Class, root type, x:Names).
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;

namespace XamlG
{
    internal sealed class XamlName
    {
        public string Name;
        public string TypeName;   // CLR full name, null when the element's xmlns is unknown
        public string ElementName;
        public int Line;
    }

    internal sealed class XamlFile
    {
        const string FormsUri = "http://xamarin.com/schemas/2014/forms";
        const string X2009Uri = "http://schemas.microsoft.com/winfx/2009/xaml";
        const string X2006Uri = "http://schemas.microsoft.com/winfx/2006/xaml";

        public string Path;
        public string ClassName;      // full name, Ns.Name
        public string RootTypeName;   // CLR full name or null
        public List<XamlName> Names = new List<XamlName>();
        public string Error;
        public int ErrorLine;
        public int ErrorColumn;

        public string Namespace => ClassName.LastIndexOf('.') < 0 ? null : ClassName.Substring(0, ClassName.LastIndexOf('.'));
        public string ShortName => ClassName.Substring(ClassName.LastIndexOf('.') + 1);

        // Returns null for a file with no x:Class.
        public static XamlFile Parse(string path, string text)
        {
            var file = new XamlFile { Path = path };
            XElement root;
            try
            {
                root = XDocument.Parse(text, LoadOptions.SetLineInfo).Root;
            }
            catch (XmlException e)
            {
                file.Error = e.Message;
                file.ErrorLine = e.LineNumber;
                file.ErrorColumn = e.LinePosition;
                return file;
            }
            var cls = XAttr(root, "Class");
            if (string.IsNullOrWhiteSpace(cls))
                return null;
            file.ClassName = cls.Trim();
            file.RootTypeName = ClrName(root.Name);
            var seen = new HashSet<string>(StringComparer.Ordinal);
            file.Collect(root, seen);
            return file;
        }

        /// <summary>
        /// Only DataTemplate and ControlTemplate subtrees are left out here, whereas the
        /// Xamarin.Forms generator also leaves out names under a Style or
        /// VisualStateManager.VisualStateGroups.
        /// </summary>
        void Collect(XElement element, HashSet<string> seen)
        {
            var name = XAttr(element, "Name");
            if (!string.IsNullOrEmpty(name) && seen.Add(name))
            {
                Names.Add(new XamlName
                {
                    Name = name,
                    TypeName = ClrName(element.Name),
                    ElementName = element.Name.LocalName,
                    Line = ((IXmlLineInfo)element).LineNumber
                });
            }
            // Names inside a template belong to the template's own name scope.
            if (element.Name.NamespaceName == FormsUri
                && (element.Name.LocalName == "DataTemplate" || element.Name.LocalName == "ControlTemplate"))
                return;
            foreach (var child in element.Elements())
                Collect(child, seen);
        }

        static string XAttr(XElement element, string local)
        {
            return (string)element.Attribute(XName.Get(local, X2009Uri)) ?? (string)element.Attribute(XName.Get(local, X2006Uri));
        }

        // Maps an element name to its CLR type's full name, as Xamarin.Forms' xmlns rules do.
        static string ClrName(XName name)
        {
            var local = name.LocalName;
            if (local.IndexOf('.') >= 0)
                return null; // a property element
            var ns = name.NamespaceName;
            if (ns == FormsUri)
                return "Xamarin.Forms." + local;
            string clr = null;
            if (ns.StartsWith("clr-namespace:", StringComparison.Ordinal))
                clr = ns.Substring("clr-namespace:".Length);
            else if (ns.StartsWith("using:", StringComparison.Ordinal))
                clr = ns.Substring("using:".Length);
            if (clr == null)
                return null;
            var semi = clr.IndexOf(';');
            if (semi >= 0)
                clr = clr.Substring(0, semi);
            clr = clr.Trim();
            return clr.Length == 0 ? local : clr + "." + local;
        }
    }
}

// Stand-in for Xamarin.Forms (finding XAML among manifest resources; ResourceDictionary Source="..." loading).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;

namespace Xamarin.Forms.Xaml
{
    // One embedded .xaml file; parsed once, on first use.
    internal sealed class XamlDocument
    {
        readonly Lazy<XDocument> document;

        public XamlDocument(Assembly assembly, string resourceName, string className)
        {
            Assembly = assembly;
            ResourceName = resourceName;
            ClassName = className;
            document = new Lazy<XDocument>(() =>
            {
                using var stream = assembly.GetManifestResourceStream(resourceName);
                return XDocument.Load(stream, LoadOptions.SetLineInfo);
            });
        }

        public Assembly Assembly { get; }

        // Logical name, e.g. "View/PopUp/SistemaPopUp.xaml".
        public string ResourceName { get; }

        public string ClassName { get; }

        public XElement Root => document.Value.Root;
    }

    internal static class XamlResources
    {
        sealed class AssemblyXaml
        {
            public readonly Dictionary<string, XamlDocument> ByPath = new Dictionary<string, XamlDocument>(StringComparer.OrdinalIgnoreCase);
            public readonly Dictionary<string, XamlDocument> ByClass = new Dictionary<string, XamlDocument>(StringComparer.Ordinal);
        }

        static readonly object Gate = new object();
        static readonly Dictionary<Assembly, AssemblyXaml> Assemblies = new Dictionary<Assembly, AssemblyXaml>();
        static readonly Dictionary<Type, ResourceDictionary> SharedDictionaries = new Dictionary<Type, ResourceDictionary>();
        static readonly HashSet<Type> Creating = new HashSet<Type>();

        public static XamlDocument FindByClass(Type type)
            => GetAssemblyXaml(type.Assembly).ByClass.TryGetValue(type.FullName, out var doc) ? doc : null;

        static AssemblyXaml GetAssemblyXaml(Assembly assembly)
        {
            lock (Gate)
            {
                if (Assemblies.TryGetValue(assembly, out var found))
                {
                    return found;
                }
                var map = new AssemblyXaml();
                foreach (var name in assembly.GetManifestResourceNames().Where(n => n.EndsWith(".xaml", StringComparison.OrdinalIgnoreCase)))
                {
                    var doc = new XamlDocument(assembly, name, ReadClass(assembly, name));
                    map.ByPath[Normalize(name)] = doc;
                    if (doc.ClassName != null && !map.ByClass.ContainsKey(doc.ClassName))
                    {
                        map.ByClass[doc.ClassName] = doc;
                    }
                }
                Assemblies[assembly] = map;
                return map;
            }
        }

        // Only the root element is read here: its x:Class.
        static string ReadClass(Assembly assembly, string resourceName)
        {
            try
            {
                using var stream = assembly.GetManifestResourceStream(resourceName);
                using var reader = XmlReader.Create(stream);
                reader.MoveToContent();
                return reader.GetAttribute("Class", XamlTypes.X2009) ?? reader.GetAttribute("Class", XamlTypes.X2006);
            }
            catch (XmlException e)
            {
                throw new XamlParseException(e.Message, null, e) { ResourceName = resourceName };
            }
        }

        static string Normalize(string path)
        {
            var parts = new List<string>();
            foreach (var part in path.Replace('\\', '/').Split('/'))
            {
                if (part.Length == 0 || part == ".")
                {
                    continue;
                }
                if (part == "..")
                {
                    if (parts.Count > 0)
                    {
                        parts.RemoveAt(parts.Count - 1);
                    }
                    continue;
                }
                parts.Add(part);
            }
            return string.Join("/", parts);
        }

        // Source="./X.xaml", "../A/X.xaml", "/A/X.xaml" or "X.xaml;assembly=Name", relative to the XAML being loaded.
        public static ResourceDictionary LoadSource(XamlDocument current, string source, IXmlLineInfo lineInfo)
        {
            string path = source.Trim();
            var assembly = current.Assembly;
            int semi = path.IndexOf(";assembly=", StringComparison.Ordinal);
            if (semi >= 0)
            {
                string assemblyName = path.Substring(semi + ";assembly=".Length).Trim();
                path = path.Substring(0, semi);
                assembly = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == assemblyName) ?? assembly;
            }
            string resolved;
            if (path.StartsWith("/", StringComparison.Ordinal))
            {
                resolved = Normalize(path);
            }
            else
            {
                string currentPath = current.ResourceName.Replace('\\', '/');
                int slash = currentPath.LastIndexOf('/');
                resolved = Normalize((slash < 0 ? "" : currentPath.Substring(0, slash + 1)) + path);
            }
            if (!GetAssemblyXaml(assembly).ByPath.TryGetValue(resolved, out var doc))
            {
                throw new XamlParseException($"ResourceDictionary Source \"{source}\" not found: no XAML resource \"{resolved}\" in assembly {assembly.GetName().Name}", lineInfo);
            }
            if (doc.ClassName == null)
            {
                var plain = new ResourceDictionary();
                XamlLoader.LoadRoot(plain, doc);
                return plain;
            }
            var type = assembly.GetType(doc.ClassName)
                ?? AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(doc.ClassName)).FirstOrDefault(t => t != null)
                ?? throw new XamlParseException($"Type {doc.ClassName} (x:Class of {resolved}) not found", lineInfo);
            return GetShared(type, doc, lineInfo);
        }

        // One instance per x:Class dictionary type, shared by every dictionary that merges it (as XF does).
        static ResourceDictionary GetShared(Type type, XamlDocument doc, IXmlLineInfo lineInfo)
        {
            lock (Gate)
            {
                if (SharedDictionaries.TryGetValue(type, out var shared))
                {
                    return shared;
                }
                if (!Creating.Add(type))
                {
                    throw new XamlParseException($"ResourceDictionary {type.FullName} merges itself (Source cycle)", lineInfo);
                }
            }
            try
            {
                if (!typeof(ResourceDictionary).IsAssignableFrom(type))
                {
                    throw new XamlParseException($"{type.FullName} is not a ResourceDictionary", lineInfo);
                }
                ResourceDictionary dictionary;
                try
                {
                    // Non-public constructors are accepted here, and a dictionary class whose
                    // constructor skips InitializeComponent still gets its XAML loaded below;
                    // Xamarin.Forms creates a merged x:Class dictionary through its public
                    // parameterless constructor alone.
                    dictionary = (ResourceDictionary)Activator.CreateInstance(type, true);
                }
                catch (TargetInvocationException e) when (e.InnerException != null)
                {
                    if (e.InnerException is XamlParseException)
                    {
                        System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                    }
                    throw new XamlParseException($"Creating {type.FullName} failed: {e.InnerException.Message}", lineInfo, e.InnerException);
                }
                // A class without a constructor calling InitializeComponent still gets its XAML.
                if (!XamlLoader.WasLoaded(dictionary))
                {
                    XamlLoader.LoadRoot(dictionary, doc);
                }
                lock (Gate)
                {
                    SharedDictionaries[type] = dictionary;
                }
                return dictionary;
            }
            finally
            {
                lock (Gate)
                {
                    Creating.Remove(type);
                }
            }
        }
    }
}

// Stand-in for Xamarin.Forms (type resolution, member lookup and string conversion of the XAML loader).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;

namespace Xamarin.Forms.Xaml
{
    // What a XAML attribute or property element names on an object: a bindable property, a CLR property, an event.
    internal sealed class XamlMember
    {
        public string Name;
        public Type Owner;
        public bool Attached;
        public BindableProperty Bindable;
        public PropertyInfo Property;
        public EventInfo Event;
        public MethodInfo AttachedGetter;

        // Where a [TypeConverter] for this member may sit: the CLR property, or the static Get<Name> accessor.
        public MemberInfo ConverterSource => (MemberInfo)Property ?? AttachedGetter;

        public Type ValueType => Bindable?.ReturnType ?? Property?.PropertyType;

        public object TargetProperty => (object)Bindable ?? Property;
    }

    internal static class XamlTypes
    {
        public const string FormsUri = "http://xamarin.com/schemas/2014/forms";
        public const string X2009 = "http://schemas.microsoft.com/winfx/2009/xaml";
        public const string X2006 = "http://schemas.microsoft.com/winfx/2006/xaml";

        const BindingFlags Declared = BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic;

        static readonly object Gate = new object();
        static readonly Dictionary<(string, string, Assembly, bool), Type> TypeCache = new Dictionary<(string, string, Assembly, bool), Type>();
        static readonly Dictionary<(Type, string, bool), XamlMember> MemberCache = new Dictionary<(Type, string, bool), XamlMember>();
        static readonly Dictionary<Type, string> ContentProperties = new Dictionary<Type, string>();
        static readonly Dictionary<MemberInfo, object> Converters = new Dictionary<MemberInfo, object>();
        static readonly Dictionary<(Type, Type), MethodInfo> AddMethods = new Dictionary<(Type, Type), MethodInfo>();
        static readonly HashSet<Assembly> ReferencesLoaded = new HashSet<Assembly>();

        static readonly Dictionary<string, Type> XPrimitives = new Dictionary<string, Type>
        {
            ["Object"] = typeof(object), ["String"] = typeof(string), ["Boolean"] = typeof(bool), ["Char"] = typeof(char),
            ["Byte"] = typeof(byte), ["Int16"] = typeof(short), ["Int32"] = typeof(int), ["Int64"] = typeof(long),
            ["Single"] = typeof(float), ["Double"] = typeof(double), ["Decimal"] = typeof(decimal),
            ["TimeSpan"] = typeof(TimeSpan), ["DateTime"] = typeof(DateTime), ["Uri"] = typeof(Uri),
        };

        public static bool IsXamlNamespace(string uri) => uri == X2009 || uri == X2006;

        // "prefix:Name" or "Name" (default xmlns of the element).
        public static Type ResolveTypeName(string qualified, XElement element, LoadContext context, bool markup, IXmlLineInfo lineInfo)
        {
            qualified = qualified.Trim();
            int colon = qualified.IndexOf(':');
            string prefix = colon < 0 ? null : qualified.Substring(0, colon);
            string name = qualified.Substring(colon + 1);
            XNamespace ns = prefix == null ? element.GetDefaultNamespace() : element.GetNamespaceOfPrefix(prefix);
            if (ns == null)
            {
                throw new XamlParseException($"Undeclared xmlns prefix '{prefix}' in '{qualified}'", lineInfo);
            }
            return ResolveType(ns.NamespaceName, name, context.Document.Assembly, markup, lineInfo);
        }

        public static Type ResolveType(string uri, string name, Assembly calling, bool markup, IXmlLineInfo lineInfo)
        {
            var key = (uri, name, calling, markup);
            lock (Gate)
            {
                if (TypeCache.TryGetValue(key, out var cached))
                {
                    return cached;
                }
            }
            Type type = FindType(uri, name, calling, markup)
                ?? throw new XamlParseException($"Type {name} not found in xmlns {uri}", lineInfo);
            lock (Gate)
            {
                TypeCache[key] = type;
            }
            return type;
        }

        static Type FindType(string uri, string name, Assembly calling, bool markup)
        {
            string[] namespaces;
            string assemblyName = null;
            Assembly preferred = calling;
            // The Forms and x: namespaces map to fixed CLR namespace lists here, whereas
            // Xamarin.Forms maps an xmlns to CLR namespaces through XmlnsDefinition attributes on
            // its assemblies.
            if (uri == FormsUri)
            {
                namespaces = new[] { "Xamarin.Forms", "Xamarin.Forms.Xaml" };
                preferred = typeof(XamlTypes).Assembly;
            }
            else if (IsXamlNamespace(uri))
            {
                if (!markup && XPrimitives.TryGetValue(name, out var primitive))
                {
                    return primitive;
                }
                namespaces = new[] { "Xamarin.Forms.Xaml" };
                preferred = typeof(XamlTypes).Assembly;
            }
            else if (uri.StartsWith("clr-namespace:", StringComparison.Ordinal) || uri.StartsWith("using:", StringComparison.Ordinal))
            {
                string rest = uri.Substring(uri.IndexOf(':') + 1);
                string ns = rest;
                int semi = rest.IndexOf(';');
                if (semi >= 0)
                {
                    ns = rest.Substring(0, semi);
                    foreach (var part in rest.Substring(semi + 1).Split(';'))
                    {
                        var kv = part.Split(new[] { '=' }, 2);
                        if (kv.Length == 2 && kv[0].Trim() == "assembly")
                        {
                            assemblyName = kv[1].Trim();
                        }
                    }
                }
                namespaces = new[] { ns.Trim() };
            }
            else
            {
                return null;
            }

            var names = markup ? new[] { name + "Extension", name } : new[] { name, name + "Extension" };
            var fullNames = names.SelectMany(n => namespaces.Select(ns => ns + "." + n)).ToList();

            if (assemblyName != null)
            {
                var named = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == assemblyName);
                if (named != null)
                {
                    preferred = named;
                }
            }
            foreach (var fullName in fullNames)
            {
                var t = preferred.GetType(fullName, false) ?? calling?.GetType(fullName, false);
                if (t != null)
                {
                    return t;
                }
            }
            // The stand-in assemblies aren't named as in the XAML: search everything loaded, then load the references.
            for (int attempt = 0; attempt < 2; attempt++)
            {
                foreach (var fullName in fullNames)
                {
                    foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
                    {
                        var t = assembly.GetType(fullName, false);
                        if (t != null)
                        {
                            return t;
                        }
                    }
                }
                if (attempt == 0)
                {
                    LoadReferences(calling);
                }
            }
            return null;
        }

        static void LoadReferences(Assembly assembly)
        {
            if (assembly == null)
            {
                return;
            }
            lock (Gate)
            {
                if (!ReferencesLoaded.Add(assembly))
                {
                    return;
                }
            }
            foreach (var reference in assembly.GetReferencedAssemblies())
            {
                if (reference.Name.StartsWith("System", StringComparison.Ordinal) || reference.Name.StartsWith("Microsoft", StringComparison.Ordinal)
                    || reference.Name == "netstandard" || reference.Name == "mscorlib")
                {
                    continue;
                }
                try
                {
                    LoadReferences(Assembly.Load(reference));
                }
                catch (Exception)
                {
                    // A reference that can't be loaded just isn't searched.
                }
            }
        }

        public static XamlMember GetMember(Type type, string name, bool attached)
        {
            var key = (type, name, attached);
            lock (Gate)
            {
                if (MemberCache.TryGetValue(key, out var cached))
                {
                    return cached;
                }
            }
            var member = new XamlMember { Name = name, Owner = type, Attached = attached, Bindable = FindBindableProperty(type, name) };
            if (attached)
            {
                member.AttachedGetter = type.GetMethod("Get" + name, BindingFlags.Public | BindingFlags.Static);
            }
            else
            {
                for (var t = type; t != null && member.Property == null; t = t.BaseType)
                {
                    member.Property = t.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(p => p.Name == name && p.GetIndexParameters().Length == 0);
                }
                for (var t = type; t != null && member.Event == null; t = t.BaseType)
                {
                    member.Event = t.GetEvent(name, Declared | BindingFlags.Instance);
                }
            }
            lock (Gate)
            {
                MemberCache[key] = member;
            }
            return member;
        }

        // The static "<Name>Property" field on the type or a base type.
        public static BindableProperty FindBindableProperty(Type type, string name)
        {
            for (var t = type; t != null; t = t.BaseType)
            {
                var field = t.GetField(name + "Property", Declared | BindingFlags.Static);
                if (field != null && typeof(BindableProperty).IsAssignableFrom(field.FieldType))
                {
                    return (BindableProperty)field.GetValue(null);
                }
            }
            return null;
        }

        public static string GetContentPropertyName(Type type)
        {
            lock (Gate)
            {
                if (ContentProperties.TryGetValue(type, out var cached))
                {
                    return cached;
                }
            }
            string name = null;
            for (var t = type; t != null && name == null; t = t.BaseType)
            {
                name = t.GetCustomAttribute<ContentPropertyAttribute>(false)?.Name;
            }
            lock (Gate)
            {
                ContentProperties[type] = name;
            }
            return name;
        }

        // Conversion of an attribute string (or any value) to the member's type.
        public static object ConvertValue(object value, Type target, MemberInfo converterSource, XElement element, LoadContext context, IXmlLineInfo lineInfo)
        {
            if (target == null)
            {
                return value;
            }
            if (value == null)
            {
                return target.IsValueType && Nullable.GetUnderlyingType(target) == null ? Activator.CreateInstance(target) : null;
            }
            if (value is string text)
            {
                return ConvertString(text, target, converterSource, element, context, lineInfo);
            }
            if (target.IsInstanceOfType(value))
            {
                return value;
            }
            var underlying = Nullable.GetUnderlyingType(target) ?? target;
            try
            {
                if (underlying.IsEnum && value is IConvertible)
                {
                    return Enum.ToObject(underlying, value);
                }
                var implicitOp = FindImplicit(value.GetType(), underlying);
                if (implicitOp != null)
                {
                    return implicitOp.Invoke(null, new[] { value });
                }
                if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(underlying))
                {
                    return Convert.ChangeType(value, underlying, CultureInfo.InvariantCulture);
                }
            }
            catch (Exception e) when (e is InvalidCastException || e is FormatException || e is OverflowException)
            {
                throw new XamlParseException($"Cannot convert {value} ({value.GetType().Name}) into {target}", lineInfo, e);
            }
            return value;
        }

        static object ConvertString(string text, Type target, MemberInfo converterSource, XElement element, LoadContext context, IXmlLineInfo lineInfo)
        {
            try
            {
                var converter = converterSource != null ? GetConverter(converterSource) : null;
                if (converter != null)
                {
                    return InvokeConverter(converter, text);
                }
                if (target == typeof(string) || target == typeof(object))
                {
                    return text;
                }
                converter = GetConverter(target);
                if (converter != null)
                {
                    return InvokeConverter(converter, text);
                }
                var underlying = Nullable.GetUnderlyingType(target);
                if (underlying != null)
                {
                    return text.Trim().Length == 0 ? null : ConvertString(text, underlying, null, element, context, lineInfo);
                }
                if (target.IsEnum)
                {
                    return Enum.Parse(target, text.Trim(), true);
                }
                if (target == typeof(Type))
                {
                    return ResolveTypeName(text, element, context, false, lineInfo);
                }
                if (target == typeof(BindableProperty))
                {
                    return ResolveBindableProperty(text.Trim(), element, context, lineInfo);
                }
                if (target == typeof(TimeSpan))
                {
                    return TimeSpan.Parse(text.Trim(), CultureInfo.InvariantCulture);
                }
                if (target == typeof(Uri))
                {
                    return new Uri(text.Trim(), UriKind.RelativeOrAbsolute);
                }
                if (target.IsPrimitive || target == typeof(decimal) || target == typeof(DateTime))
                {
                    return Convert.ChangeType(text.Trim(), target, CultureInfo.InvariantCulture);
                }
                var implicitOp = FindImplicit(typeof(string), target);
                if (implicitOp != null)
                {
                    return implicitOp.Invoke(null, new object[] { text });
                }
            }
            catch (Exception e) when (!(e is XamlParseException))
            {
                if (e is TargetInvocationException && e.InnerException != null)
                {
                    e = e.InnerException;
                }
                throw new XamlParseException($"Cannot convert \"{text}\" into {target}: {e.Message}", lineInfo, e);
            }
            throw new XamlParseException($"Cannot convert \"{text}\" into {target}", lineInfo);
        }

        // Setter.Property="Name" is looked up on the enclosing Style's TargetType; "Type.Name" on that type.
        static BindableProperty ResolveBindableProperty(string text, XElement element, LoadContext context, IXmlLineInfo lineInfo)
        {
            Type owner;
            string name = text;
            int dot = text.LastIndexOf('.');
            if (dot > 0)
            {
                owner = ResolveTypeName(text.Substring(0, dot), element, context, false, lineInfo);
                name = text.Substring(dot + 1);
            }
            else
            {
                owner = context.EnclosingStyle()?.TargetType
                    ?? throw new XamlParseException($"Can't resolve property {text}: no enclosing Style with a TargetType", lineInfo);
            }
            return FindBindableProperty(owner, name)
                ?? throw new XamlParseException($"Can't resolve {name} on {owner.Name}", lineInfo);
        }

        static object GetConverter(MemberInfo source)
        {
            lock (Gate)
            {
                if (Converters.TryGetValue(source, out var cached))
                {
                    return cached;
                }
            }
            string typeName = null;
            foreach (var attribute in source.GetCustomAttributes(true))
            {
                if (attribute is TypeConverterAttribute xf)
                {
                    typeName = xf.ConverterTypeName;
                    break;
                }
                var declaring = source as Type ?? source.DeclaringType;
                if (attribute is System.ComponentModel.TypeConverterAttribute scm && declaring.Assembly != typeof(object).Assembly)
                {
                    typeName = scm.ConverterTypeName;
                    break;
                }
            }
            object converter = null;
            if (typeName != null)
            {
                var converterType = Type.GetType(typeName, true);
                converter = Activator.CreateInstance(converterType, true);
            }
            lock (Gate)
            {
                Converters[source] = converter;
            }
            return converter;
        }

        static object InvokeConverter(object converter, string text)
        {
            switch (converter)
            {
                case TypeConverter xf:
                    return xf.ConvertFromInvariantString(text);
                case System.ComponentModel.TypeConverter scm:
                    return scm.ConvertFromInvariantString(text);
                default:
                    throw new InvalidOperationException($"{converter.GetType()} is not a type converter");
            }
        }

        static MethodInfo FindImplicit(Type from, Type to)
        {
            foreach (var candidate in new[] { to, from })
            {
                foreach (var method in candidate.GetMethods(BindingFlags.Public | BindingFlags.Static))
                {
                    if (method.Name == "op_Implicit" && to.IsAssignableFrom(method.ReturnType))
                    {
                        var parameters = method.GetParameters();
                        if (parameters.Length == 1 && parameters[0].ParameterType.IsAssignableFrom(from))
                        {
                            return method;
                        }
                    }
                }
            }
            return null;
        }

        // The "Add" a collection offers for an item (ICollection<T>.Add, IList<T>.Add, Add(T), ...).
        public static MethodInfo FindAddMethod(Type collectionType, Type itemType)
        {
            var key = (collectionType, itemType);
            lock (Gate)
            {
                if (AddMethods.TryGetValue(key, out var cached))
                {
                    return cached;
                }
            }
            var candidates = collectionType.GetMethods(BindingFlags.Public | BindingFlags.Instance)
                .Concat(collectionType.GetInterfaces().SelectMany(i => i.GetMethods()))
                .Where(m => m.Name == "Add" && m.GetParameters().Length == 1)
                .Where(m => itemType == null ? !m.GetParameters()[0].ParameterType.IsValueType : m.GetParameters()[0].ParameterType.IsAssignableFrom(itemType))
                .ToList();
            var add = candidates.FirstOrDefault(m => m.GetParameters()[0].ParameterType != typeof(object)) ?? candidates.FirstOrDefault();
            lock (Gate)
            {
                AddMethods[key] = add;
            }
            return add;
        }
    }
}

// Stand-in for Xamarin.Forms (Xamarin.Forms.Xaml.XamlLoader): builds the element tree of an embedded .xaml at run time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Linq;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Xaml
{
    // State of one load: a document into its root, or one DataTemplate.CreateContent.
    internal sealed class LoadContext
    {
        public XamlDocument Document;
        public object Root;
        public INameScope NameScope;

        // For a DataTemplate's content: the context where the template was defined, and the objects around it then.
        public LoadContext Parent;
        public IReadOnlyList<object> Captured = Array.Empty<object>();

        // Objects being built, outermost first.
        public readonly List<object> Stack = new List<object>();

        public IEnumerable<object> ParentObjects()
        {
            for (int i = Stack.Count - 1; i >= 0; i--)
            {
                yield return Stack[i];
            }
            foreach (var captured in Captured)
            {
                yield return captured;
            }
        }

        public object FindByName(string name)
        {
            for (var context = this; context != null; context = context.Parent)
            {
                var found = context.NameScope?.FindByName(name);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        public Style EnclosingStyle() => ParentObjects().OfType<Style>().FirstOrDefault();
    }

    internal static class XamlLoader
    {
        [ThreadStatic] static List<LoadContext> active;
        static readonly ConditionalWeakTable<object, XamlDocument> Loaded = new ConditionalWeakTable<object, XamlDocument>();
        static readonly XName[] NameDirectives = { XName.Get("Name", XamlTypes.X2009), XName.Get("Name", XamlTypes.X2006) };
        static readonly XName[] KeyDirectives = { XName.Get("Key", XamlTypes.X2009), XName.Get("Key", XamlTypes.X2006) };

        static List<LoadContext> Active => active ??= new List<LoadContext>();

        public static void Load(object view, Type callingType)
        {
            if (view == null)
            {
                throw new ArgumentNullException(nameof(view));
            }
            var doc = XamlResources.FindByClass(callingType)
                ?? throw new XamlParseException($"No embedded XAML resource with x:Class=\"{callingType.FullName}\" in assembly {callingType.Assembly.GetName().Name}");
            LoadRoot(view, doc);
        }

        public static bool WasLoaded(object root) => Loaded.TryGetValue(root, out _);

        public static void LoadRoot(object root, XamlDocument doc)
        {
            Loaded.AddOrUpdate(root, doc);
            var context = new LoadContext { Document = doc, Root = root };
            if (root is BindableObject bindable)
            {
                context.NameScope = NameScope.GetNameScope(bindable);
                if (context.NameScope == null)
                {
                    context.NameScope = new NameScope();
                    NameScope.SetNameScope(bindable, context.NameScope);
                }
            }
            else
            {
                context.NameScope = new NameScope();
            }
            XElement element;
            try
            {
                element = doc.Root;
            }
            catch (XmlException e)
            {
                throw new XamlParseException(e.Message, new XmlLineInfo(e.LineNumber, e.LinePosition), e) { ResourceName = doc.ResourceName };
            }
            Run(context, () => Populate(root, element, context, null));
        }

        // Objects of the loads in progress on this thread, other than `context` (innermost load first).
        public static IEnumerable<object> OuterParentObjects(LoadContext context)
        {
            var loads = Active.ToList();
            for (int i = loads.Count - 1; i >= 0; i--)
            {
                if (loads[i] == context)
                {
                    continue;
                }
                foreach (var parent in loads[i].ParentObjects())
                {
                    yield return parent;
                }
            }
        }

        static T Run<T>(LoadContext context, Func<T> build)
        {
            Active.Add(context);
            try
            {
                return build();
            }
            finally
            {
                Active.RemoveAt(Active.Count - 1);
            }
        }

        static void Run(LoadContext context, Action build) => Run(context, () => { build(); return 0; });

        // Builds the value of an element: an object (attributes and children applied), a converted text, a template,
        // a loaded dictionary, or the value a markup extension element provides.
        static object BuildElement(XElement element, LoadContext context, object targetObject, object targetProperty)
        {
            try
            {
                var type = XamlTypes.ResolveType(element.Name.NamespaceName, element.Name.LocalName, context.Document.Assembly, false, element);
                if (type == typeof(DataTemplate))
                {
                    return CreateDataTemplate(element, context);
                }
                var source = element.Attribute("Source");
                if (source != null && typeof(ResourceDictionary).IsAssignableFrom(type))
                {
                    return BuildSourcedDictionary(element, type, source, context);
                }
                string text = TextOf(element);
                if (type == typeof(string) && !element.HasElements)
                {
                    return text ?? "";
                }
                if (text != null && !element.HasElements && IsTextValue(type))
                {
                    return XamlTypes.ConvertValue(text, type, null, element, context, element);
                }
                var instance = CreateInstance(type, element, context, out var consumed);
                Populate(instance, element, context, consumed);
                if (instance is IMarkupExtension extension)
                {
                    return extension.ProvideValue(new XamlServiceProvider(context, element, element, targetObject, targetProperty));
                }
                return instance;
            }
            catch (Exception e) when (NeedsWrap(e))
            {
                throw Wrap(e, element, context);
            }
        }

        static bool IsTextValue(Type type)
            => type.IsPrimitive || type.IsEnum || type == typeof(decimal) || type == typeof(TimeSpan)
               || Nullable.GetUnderlyingType(type) != null
               || type.GetCustomAttributes(typeof(TypeConverterAttribute), true).Length > 0;

        static object CreateInstance(Type type, XElement element, LoadContext context, out HashSet<XName> consumed)
        {
            consumed = null;
            if (type.IsAbstract || type.IsInterface)
            {
                throw new XamlParseException($"Cannot create an instance of the abstract type {type.FullName}", element);
            }
            // Xamarin.Forms builds objects that lack a default constructor from x:Arguments or
            // x:FactoryMethod, and it matches constructor parameters through their Parameter
            // attribute. This stub reads none of these here. Instead it tries the public
            // constructors with the most parameters first, and it takes the first one where every
            // parameter name matches an unprefixed attribute, ignoring case. The attributes it
            // uses go into `consumed`, so Populate does not set them again as members.
            if (type.IsValueType || type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
            {
                return Activator.CreateInstance(type, true);
            }
            // No default constructor (e.g. Style(Type targetType)): a constructor whose parameters are all given as attributes.
            foreach (var ctor in type.GetConstructors().OrderByDescending(c => c.GetParameters().Length))
            {
                var parameters = ctor.GetParameters();
                var attributes = parameters.Select(p => element.Attributes().FirstOrDefault(a => a.Name.Namespace == XNamespace.None
                    && string.Equals(a.Name.LocalName, p.Name, StringComparison.OrdinalIgnoreCase))).ToList();
                if (parameters.Length == 0 || attributes.Any(a => a == null))
                {
                    continue;
                }
                var args = new object[parameters.Length];
                consumed = new HashSet<XName>();
                for (int i = 0; i < parameters.Length; i++)
                {
                    var value = EvaluateAttribute(attributes[i], element, context, null, null);
                    args[i] = XamlTypes.ConvertValue(value, parameters[i].ParameterType, null, element, context, attributes[i]);
                    consumed.Add(attributes[i].Name);
                }
                return ctor.Invoke(args);
            }
            throw new XamlParseException($"No default constructor for {type.FullName}", element);
        }

        // Applies x:Name, the attributes and the child elements of `element` to `instance`.
        static void Populate(object instance, XElement element, LoadContext context, HashSet<XName> consumed)
        {
            context.Stack.Add(instance);
            try
            {
                var name = NameDirectives.Select(element.Attribute).FirstOrDefault(a => a != null);
                if (name != null)
                {
                    Register(context, name.Value, instance, name);
                }
                XAttribute setterValue = null;
                foreach (var attribute in element.Attributes())
                {
                    if (attribute.IsNamespaceDeclaration || XamlTypes.IsXamlNamespace(attribute.Name.NamespaceName)
                        || attribute.Name.Namespace == XNamespace.Xml || (consumed != null && consumed.Contains(attribute.Name)))
                    {
                        continue;
                    }
                    if (instance is Setter && attribute.Name == "Value")
                    {
                        setterValue = attribute;
                        continue;
                    }
                    ApplyAttribute(instance, element, attribute, context);
                }
                if (setterValue != null)
                {
                    ApplyAttribute(instance, element, setterValue, context);
                }

                var contentElements = element.Elements().Where(e => !IsPropertyElement(e)).ToList();
                foreach (var child in element.Elements())
                {
                    if (IsPropertyElement(child))
                    {
                        ApplyPropertyElement(instance, child, context);
                    }
                    else
                    {
                        ApplyContentElement(instance, element, child, contentElements.Count == 1, context);
                    }
                }
                string text = TextOf(element);
                if (text != null && contentElements.Count == 0)
                {
                    string contentProperty = XamlTypes.GetContentPropertyName(instance.GetType())
                        ?? throw new XamlParseException($"{instance.GetType().Name} has no content property for the text \"{text.Trim()}\"", element);
                    SetMember(instance, XamlTypes.GetMember(instance.GetType(), contentProperty, false), text, element, context, element);
                }
            }
            finally
            {
                context.Stack.RemoveAt(context.Stack.Count - 1);
            }
        }

        static bool IsPropertyElement(XElement element) => element.Name.LocalName.Contains('.');

        static string TextOf(XElement element)
        {
            string text = string.Concat(element.Nodes().OfType<XText>().Select(t => t.Value));
            return string.IsNullOrWhiteSpace(text) ? null : text.Trim();
        }

        static string KeyOf(XElement element) => KeyDirectives.Select(element.Attribute).FirstOrDefault(a => a != null)?.Value;

        static void Register(LoadContext context, string name, object instance, IXmlLineInfo lineInfo)
        {
            if (context.NameScope.FindByName(name) == instance)
            {
                return;
            }
            try
            {
                context.NameScope.RegisterName(name, instance);
            }
            catch (ArgumentException e)
            {
                throw new XamlParseException($"An element with the name \"{name}\" already exists in this NameScope", lineInfo, e);
            }
            if (instance is Element element && element.StyleId == null)
            {
                element.StyleId = name;
            }
        }

        static void ApplyAttribute(object instance, XElement element, XAttribute attribute, LoadContext context)
        {
            try
            {
                var member = ResolveMember(instance, element, attribute.Name, context, attribute);
                var value = EvaluateAttribute(attribute, element, context, instance, member.TargetProperty);
                SetMember(instance, member, value, element, context, attribute);
            }
            catch (Exception e) when (NeedsWrap(e))
            {
                throw Wrap(e, attribute, context);
            }
        }

        // "Name" is the object's own member; "Type.Name" too when Type is the object's type or a base of it,
        // otherwise the attached property Type.NameProperty.
        static XamlMember ResolveMember(object instance, XElement element, XName name, LoadContext context, IXmlLineInfo lineInfo)
        {
            string local = name.LocalName;
            int dot = local.LastIndexOf('.');
            if (dot < 0)
            {
                return XamlTypes.GetMember(instance.GetType(), local, false);
            }
            string uri = name.Namespace == XNamespace.None ? element.GetDefaultNamespace().NamespaceName : name.NamespaceName;
            var owner = XamlTypes.ResolveType(uri, local.Substring(0, dot), context.Document.Assembly, false, lineInfo);
            string property = local.Substring(dot + 1);
            bool own = owner.IsInstanceOfType(instance);
            return XamlTypes.GetMember(own ? instance.GetType() : owner, property, !own);
        }

        static object EvaluateAttribute(XAttribute attribute, XElement element, LoadContext context, object targetObject, object targetProperty)
        {
            string value = attribute.Value;
            if (!MarkupParser.IsMarkup(value))
            {
                return MarkupParser.Unescape(value);
            }
            MarkupNode node;
            try
            {
                node = MarkupParser.Parse(value);
            }
            catch (FormatException e)
            {
                throw new XamlParseException($"Invalid markup extension \"{value}\": {e.Message}", attribute, e);
            }
            return EvaluateMarkup(node, element, attribute, context, targetObject, targetProperty);
        }

        static object EvaluateMarkup(MarkupNode node, XElement element, IXmlLineInfo lineInfo, LoadContext context, object targetObject, object targetProperty)
        {
            var type = XamlTypes.ResolveTypeName(node.TypeName, element, context, true, lineInfo);
            if (!typeof(IMarkupExtension).IsAssignableFrom(type))
            {
                throw new XamlParseException($"{node.TypeName} is not a markup extension", lineInfo);
            }
            var extension = (IMarkupExtension)Activator.CreateInstance(type, true);
            foreach (var argument in node.Arguments)
            {
                string name = argument.Key ?? XamlTypes.GetContentPropertyName(type)
                    ?? throw new XamlParseException($"{type.Name} takes no positional argument", lineInfo);
                var member = XamlTypes.GetMember(type, name, false);
                object value = argument.Value is MarkupNode nested
                    ? EvaluateMarkup(nested, element, lineInfo, context, extension, member.TargetProperty)
                    : argument.Value;
                SetMember(extension, member, value, element, context, lineInfo);
            }
            return extension.ProvideValue(new XamlServiceProvider(context, element, lineInfo, targetObject, targetProperty));
        }

        static void ApplyPropertyElement(object instance, XElement propertyElement, LoadContext context)
        {
            try
            {
                var member = ResolveMember(instance, propertyElement, propertyElement.Name, context, propertyElement);
                var children = propertyElement.Elements().ToList();
                if (children.Count == 0)
                {
                    string text = TextOf(propertyElement);
                    if (text != null)
                    {
                        SetMember(instance, member, text, propertyElement, context, propertyElement);
                    }
                    return;
                }
                foreach (var child in children)
                {
                    ApplyChild(instance, member, child, children.Count == 1, context);
                }
            }
            catch (Exception e) when (NeedsWrap(e))
            {
                throw Wrap(e, propertyElement, context);
            }
        }

        static void ApplyContentElement(object instance, XElement element, XElement child, bool single, LoadContext context)
        {
            try
            {
                if (instance is ResourceDictionary dictionary)
                {
                    AddToCollection(dictionary, BuildElement(child, context, dictionary, null), KeyOf(child), child);
                    return;
                }
                string contentProperty = XamlTypes.GetContentPropertyName(instance.GetType());
                if (contentProperty == null)
                {
                    if (instance is IList || instance is IDictionary)
                    {
                        AddToCollection(instance, BuildElement(child, context, instance, null), KeyOf(child), child);
                        return;
                    }
                    throw new XamlParseException($"{instance.GetType().Name} has no ContentProperty for child elements", child);
                }
                ApplyChild(instance, XamlTypes.GetMember(instance.GetType(), contentProperty, false), child, single, context);
            }
            catch (Exception e) when (NeedsWrap(e))
            {
                throw Wrap(e, child, context);
            }
        }

        // A child of a property element (or content): set when it's the only child and fits the property,
        // otherwise added to the collection the property holds.
        static void ApplyChild(object instance, XamlMember member, XElement child, bool single, LoadContext context)
        {
            var value = BuildElement(child, context, instance, member.TargetProperty);
            var valueType = member.ValueType;
            if (single && (value == null || valueType == null || valueType.IsInstanceOfType(value)
                || (member.Bindable != null && (value is BindingBase || value is DynamicResource))))
            {
                SetMember(instance, member, value, child, context, child);
                return;
            }
            var collection = GetMemberValue(instance, member);
            if (collection == null && valueType != null && !valueType.IsAbstract && !valueType.IsInterface
                && valueType.GetConstructor(Type.EmptyTypes) != null && typeof(IEnumerable).IsAssignableFrom(valueType))
            {
                collection = Activator.CreateInstance(valueType);
                SetMember(instance, member, collection, child, context, child);
            }
            if (collection == null || collection is string || !(collection is IEnumerable))
            {
                if (single)
                {
                    SetMember(instance, member, value, child, context, child);
                    return;
                }
                throw new XamlParseException($"Property {member.Name} of {instance.GetType().Name} is not a collection and can't take several elements", child);
            }
            AddToCollection(collection, value, KeyOf(child), child);
        }

        static object GetMemberValue(object instance, XamlMember member)
        {
            if (member.Bindable != null && instance is BindableObject bindable)
            {
                return bindable.GetValue(member.Bindable);
            }
            return member.Property?.GetMethod != null ? member.Property.GetValue(instance) : null;
        }

        static void AddToCollection(object collection, object item, string key, IXmlLineInfo lineInfo)
        {
            if (collection is ResourceDictionary dictionary)
            {
                if (key != null)
                {
                    dictionary.Add(key, item);
                }
                else if (item is Style style)
                {
                    dictionary.Add(style);
                }
                else if (item is ResourceDictionary merged)
                {
                    dictionary.Add(merged);
                }
                else
                {
                    throw new XamlParseException("Resources in ResourceDictionary require a x:Key attribute", lineInfo);
                }
                return;
            }
            if (key != null && collection is IDictionary plainDictionary)
            {
                plainDictionary.Add(key, item);
                return;
            }
            var add = XamlTypes.FindAddMethod(collection.GetType(), item?.GetType());
            if (add != null)
            {
                add.Invoke(collection, new[] { item });
                return;
            }
            if (collection is IList list)
            {
                list.Add(item);
                return;
            }
            throw new XamlParseException($"Can't add a {item?.GetType().Name ?? "null"} to {collection.GetType().Name}", lineInfo);
        }

        static void SetMember(object instance, XamlMember member, object value, XElement element, LoadContext context, IXmlLineInfo lineInfo)
        {
            if (instance is Setter setter && member.Name == "Value" && !member.Attached && value is string text)
            {
                value = ConvertSetterValue(setter, text, element, context, lineInfo);
            }
            if (member.Bindable != null && instance is BindableObject bindable)
            {
                switch (value)
                {
                    case BindingBase binding:
                        bindable.SetBinding(member.Bindable, binding);
                        break;
                    case DynamicResource dynamicResource:
                        bindable.SetDynamicResource(member.Bindable, dynamicResource.Key);
                        break;
                    default:
                        bindable.SetValue(member.Bindable, XamlTypes.ConvertValue(value, member.Bindable.ReturnType, member.ConverterSource, element, context, lineInfo));
                        break;
                }
                return;
            }
            if (member.Attached)
            {
                throw new XamlParseException(member.Bindable == null
                    ? $"No attached property {member.Owner.Name}.{member.Name}Property found"
                    : $"Can't set the attached property {member.Owner.Name}.{member.Name} on {instance.GetType().Name}", lineInfo);
            }
            var property = member.Property;
            if (property?.SetMethod != null && property.SetMethod.IsPublic)
            {
                if (value is BindingBase && !property.PropertyType.IsInstanceOfType(value))
                {
                    throw new XamlParseException($"{instance.GetType().Name}.{member.Name} is not a bindable property: can't bind it", lineInfo);
                }
                property.SetValue(instance, XamlTypes.ConvertValue(value, property.PropertyType, property, element, context, lineInfo));
                return;
            }
            if (property?.GetMethod != null && value is IEnumerable items && !(value is string) && property.GetValue(instance) is IEnumerable target)
            {
                foreach (var item in items)
                {
                    AddToCollection(target, item, null, lineInfo);
                }
                return;
            }
            if (member.Event != null && value is string handler)
            {
                AddEventHandler(instance, member.Event, handler.Trim(), context, lineInfo);
                return;
            }
            throw new XamlParseException($"No property, BindableProperty, or event found for \"{member.Name}\" on {instance.GetType().Name}, or mismatching type between value and property", lineInfo);
        }

        // Setter Value="..." is converted to the type of Setter.Property, with the converter of the Style's TargetType property.
        static object ConvertSetterValue(Setter setter, string text, XElement element, LoadContext context, IXmlLineInfo lineInfo)
        {
            var property = setter.Property;
            if (property == null)
            {
                throw new XamlParseException("Setter.Property must be set before Setter.Value", lineInfo);
            }
            var targetType = context.EnclosingStyle()?.TargetType ?? property.DeclaringType;
            var member = targetType.IsAssignableFrom(property.DeclaringType) || property.DeclaringType.IsAssignableFrom(targetType)
                ? XamlTypes.GetMember(targetType, property.PropertyName, false)
                : XamlTypes.GetMember(property.DeclaringType, property.PropertyName, true);
            return XamlTypes.ConvertValue(text, property.ReturnType, member.ConverterSource, element, context, lineInfo);
        }

        // Tapped="Method": the method is on the root object (public or not), with a signature the event accepts.
        static void AddEventHandler(object instance, EventInfo eventInfo, string methodName, LoadContext context, IXmlLineInfo lineInfo)
        {
            var root = context.Root;
            for (var type = root.GetType(); type != null; type = type.BaseType)
            {
                foreach (var method in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (method.Name != methodName)
                    {
                        continue;
                    }
                    var handler = Delegate.CreateDelegate(eventInfo.EventHandlerType, root, method, false);
                    if (handler != null)
                    {
                        eventInfo.GetAddMethod(true).Invoke(instance, new object[] { handler });
                        return;
                    }
                }
            }
            throw new XamlParseException($"No method {methodName} with correct signature found on type {root.GetType().FullName}", lineInfo);
        }

        static object CreateDataTemplate(XElement element, LoadContext context)
        {
            var children = element.Elements().Where(e => !IsPropertyElement(e)).ToList();
            if (children.Count != 1)
            {
                throw new XamlParseException("A DataTemplate must have exactly one child element", element);
            }
            var content = children[0];
            var captured = context.ParentObjects().ToList();
            var template = new DataTemplate(() => CreateTemplateContent(content, context, captured));
            var name = NameDirectives.Select(element.Attribute).FirstOrDefault(a => a != null);
            if (name != null)
            {
                Register(context, name.Value, template, name);
            }
            return template;
        }

        // Each CreateContent builds the content anew, with its own NameScope whose lookups fall back to the outer ones.
        static object CreateTemplateContent(XElement content, LoadContext definition, IReadOnlyList<object> captured)
        {
            var context = new LoadContext
            {
                Document = definition.Document,
                Root = definition.Root,
                NameScope = new NameScope(),
                Parent = definition,
                Captured = captured,
            };
            var value = Run(context, () => BuildElement(content, context, null, null));
            if (value is BindableObject bindable)
            {
                NameScope.SetNameScope(bindable, context.NameScope);
            }
            return value;
        }

        // <ResourceDictionary Source="..."/>: the loaded dictionary itself; with more content, a new one merging it.
        static object BuildSourcedDictionary(XElement element, Type type, XAttribute source, LoadContext context)
        {
            var loaded = XamlResources.LoadSource(context.Document, source.Value, source);
            bool hasMore = element.HasElements || TextOf(element) != null || element.Attributes().Any(a => a != source && !a.IsNamespaceDeclaration
                && !XamlTypes.IsXamlNamespace(a.Name.NamespaceName));
            if (!hasMore)
            {
                return loaded;
            }
            var dictionary = (ResourceDictionary)CreateInstance(type, element, context, out _);
            dictionary.MergedDictionaries.Add(loaded);
            Populate(dictionary, element, context, new HashSet<XName> { source.Name });
            return dictionary;
        }

        static bool NeedsWrap(Exception e) => !(e is XamlParseException xamlException && xamlException.ResourceName != null);

        static XamlParseException Wrap(Exception e, IXmlLineInfo lineInfo, LoadContext context)
        {
            while (e is TargetInvocationException && e.InnerException != null)
            {
                e = e.InnerException;
            }
            if (e is XamlParseException xamlException)
            {
                if (xamlException.ResourceName == null)
                {
                    xamlException.ResourceName = context.Document.ResourceName;
                    xamlException.XmlInfo ??= lineInfo;
                }
                return xamlException;
            }
            return new XamlParseException(e.Message, lineInfo, e) { ResourceName = context.Document.ResourceName };
        }

        sealed class XmlLineInfo : IXmlLineInfo
        {
            public XmlLineInfo(int line, int position)
            {
                LineNumber = line;
                LinePosition = position;
            }

            public int LineNumber { get; }
            public int LinePosition { get; }
            public bool HasLineInfo() => true;
        }
    }
}

// Stand-in for Xamarin.Forms (Xamarin.Forms.Style, Setter and the merging of implicit, class and explicit styles): a plain
// working replacement.
using System;
using System.Collections.Generic;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    [ContentProperty(nameof(Setters))]
    public sealed class Style
    {
        internal const string StyleClassPrefix = "Xamarin.Forms.StyleClass.";

        public Style(Type targetType) => TargetType = targetType ?? throw new ArgumentNullException(nameof(targetType));

        public Type TargetType { get; }
        public IList<Setter> Setters { get; } = new List<Setter>();
        public string Class { get; set; }
        public bool ApplyToDerivedTypes { get; set; }
        public Style BasedOn { get; set; }
        public bool CanCascade { get; set; }

        internal bool CanBeAppliedTo(Type targetType)
        {
            if (TargetType == targetType)
                return true;
            if (!ApplyToDerivedTypes)
                return false;
            for (var t = targetType.BaseType; t != null; t = t.BaseType)
                if (t == TargetType)
                    return true;
            return false;
        }

        // Puts this style's values (BasedOn first) into values; later styles override earlier ones.
        internal void Collect(Element target, Dictionary<BindableProperty, object> values)
        {
            BasedOn?.Collect(target, values);
            foreach (var setter in Setters)
            {
                if (setter.Property == null)
                    continue;
                var value = setter.Value;
                // A DynamicResource value is looked up only once, when Collect runs, and a key
                // that is not found drops the setter. Xamarin.Forms instead ties the property to
                // the key with SetDynamicResource, so later changes to that resource still reach
                // the property.
                if (value is DynamicResource dynamic && !target.TryFindResource(dynamic.Key, out value))
                    continue;
                values[setter.Property] = value;
            }
        }
    }

    [ContentProperty(nameof(Value))]
    public sealed class Setter
    {
        public BindableProperty Property { get; set; }
        public object Value { get; set; }
    }

    // The style values of one element: implicit style (unless an explicit one doesn't cascade), class styles, explicit style.
    // Their values go to the element's low layer, below values set locally or by bindings.
    sealed class MergedStyle
    {
        readonly NavigableElement _target;
        Dictionary<BindableProperty, object> _applied = new Dictionary<BindableProperty, object>();

        internal MergedStyle(NavigableElement target) => _target = target;

        internal IList<string> StyleClass { get; set; }

        internal void Refresh()
        {
            var type = _target.GetType();
            var values = new Dictionary<BindableProperty, object>();
            var explicitStyle = _target.Style;
            if (explicitStyle == null || explicitStyle.CanCascade)
                FindImplicitStyle(type)?.Collect(_target, values);
            if (StyleClass != null)
                foreach (var name in StyleClass)
                    if (name != null && _target.TryFindResource(Style.StyleClassPrefix + name, out var found) && found is IList<Style> styles)
                        foreach (var style in styles)
                            if (style.CanBeAppliedTo(type))
                                style.Collect(_target, values);
            explicitStyle?.Collect(_target, values);
            if (values.Count == 0 && _applied.Count == 0)
                return;
            foreach (var property in _applied.Keys)
                if (!values.ContainsKey(property))
                    _target.ClearLowValue(property);
            _applied = values;
            foreach (var pair in values)
                _target.SetLowValue(pair.Key, pair.Value);
        }

        Style FindImplicitStyle(Type type)
        {
            bool first = true;
            for (var t = type; t != null && !IsStopType(t); t = t.BaseType)
            {
                if (_target.TryFindResource(t.FullName, out var found) && found is Style style && (first || style.ApplyToDerivedTypes))
                    return style;
                first = false;
            }
            return null;
        }

        static bool IsStopType(Type t)
            => t == typeof(View) || t == typeof(VisualElement) || t == typeof(NavigableElement) || t == typeof(Element)
                || t == typeof(BindableObject) || t == typeof(object) || t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Layout<>);
    }
}

namespace Xamarin.Forms.Internals
{
    // A Setter.Value that follows a resource key (what {DynamicResource} gives inside a Setter).
    public class DynamicResource
    {
        public DynamicResource(string key) => Key = key;

        public string Key { get; private set; }
    }

    public interface IDynamicResourceHandler
    {
        void SetDynamicResource(BindableProperty property, string key);
    }
}

// Stand-in for Xamarin.Forms (Xamarin.Forms.BindingBase, Binding, IValueConverter, IMultiValueConverter and the binding
// engine): a plain working replacement.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;

namespace Xamarin.Forms
{
    public interface IValueConverter
    {
        object Convert(object value, Type targetType, object parameter, CultureInfo culture);
        object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
    }

    public interface IMultiValueConverter
    {
        object Convert(object[] values, Type targetType, object parameter, CultureInfo culture);
        object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture);
    }

    public abstract class BindingBase
    {
        internal BindingBase()
        {
        }

        /// <summary>
        /// None of the setters in these binding classes checks whether the binding is already
        /// applied, whereas Xamarin.Forms throws InvalidOperationException when an applied binding
        /// is changed.
        /// </summary>
        public BindingMode Mode { get; set; }
        public string StringFormat { get; set; }
        public object FallbackValue { get; set; }
        public object TargetNullValue { get; set; }
    }

    public sealed class Binding : BindingBase
    {
        public Binding()
        {
        }

        public Binding(string path, BindingMode mode = BindingMode.Default, IValueConverter converter = null, object converterParameter = null,
            string stringFormat = null, object source = null)
        {
            if (path == null)
                throw new ArgumentNullException(nameof(path));
            if (string.IsNullOrWhiteSpace(path))
                throw new ArgumentException("path can not be an empty string", nameof(path));
            Path = path;
            Mode = mode;
            Converter = converter;
            ConverterParameter = converterParameter;
            StringFormat = stringFormat;
            Source = source;
        }

        public string Path { get; set; }
        public object Source { get; set; }
        public IValueConverter Converter { get; set; }
        public object ConverterParameter { get; set; }
    }

    // One applied binding: follows the path from the source (Binding.Source or the target's BindingContext), listening to
    // INotifyPropertyChanged on every object along it, and writes the value to the target (and back, for two-way modes).
    sealed class BindingExpression
    {
        sealed class Part
        {
            public string Name;
            public string Index;
        }

        static readonly ConcurrentDictionary<(Type, string), PropertyInfo> s_properties = new ConcurrentDictionary<(Type, string), PropertyInfo>();

        readonly Binding _binding;
        readonly BindableObject _target;
        readonly BindableProperty _property;
        readonly Part[] _parts;
        readonly List<(INotifyPropertyChanged source, Part part)> _listening = new List<(INotifyPropertyChanged, Part)>();
        object _lastOwner;
        bool _updatingSource;

        internal BindingExpression(BindingBase binding, BindableObject target, BindableProperty property)
        {
            // Any BindingBase other than Binding throws NotSupportedException here, whereas
            // Xamarin.Forms also applies MultiBinding and TemplateBinding.
            _binding = binding as Binding ?? throw new NotSupportedException(binding.GetType().Name + " is not supported");
            _target = target;
            _property = property;
            Mode = binding.Mode == BindingMode.Default ? property.DefaultBindingMode : binding.Mode;
            _parts = Parse(_binding.Path);
        }

        internal BindingBase Binding => _binding;
        internal BindingMode Mode { get; }
        internal bool UsesContext => _binding.Source == null;

        static Part[] Parse(string path)
        {
            var parts = new List<Part>();
            foreach (var raw in (path ?? "").Split('.'))
            {
                var segment = raw.Trim();
                int bracket = segment.IndexOf('[');
                var name = (bracket < 0 ? segment : segment.Substring(0, bracket)).Trim();
                if (name.Length > 0)
                    parts.Add(new Part { Name = name });
                while (bracket >= 0)
                {
                    int close = segment.IndexOf(']', bracket);
                    if (close < 0)
                        throw new ArgumentException("Invalid indexer in binding path " + path);
                    parts.Add(new Part { Index = segment.Substring(bracket + 1, close - bracket - 1).Trim() });
                    bracket = segment.IndexOf('[', close);
                }
            }
            return parts.ToArray();
        }

        internal void Apply()
        {
            Unsubscribe();
            object source = _binding.Source;
            if (source == null)
                source = _property == BindableObject.BindingContextProperty ? (_target as Element)?.Parent?.BindingContext : _target.BindingContext;
            bool resolved = Resolve(source, Mode != BindingMode.OneTime, out var value);
            if (Mode == BindingMode.OneWayToSource)
            {
                UpdateSource();
                return;
            }
            if (resolved)
            {
                if (_binding.Converter != null)
                    value = _binding.Converter.Convert(value, _property.ReturnType, _binding.ConverterParameter, CultureInfo.CurrentUICulture);
                if (value == null && _binding.TargetNullValue != null)
                    value = _binding.TargetNullValue;
                if (_binding.StringFormat != null && (_property.ReturnType == typeof(string) || _property.ReturnType == typeof(object)))
                    value = string.Format(CultureInfo.CurrentCulture, _binding.StringFormat, value);
            }
            if (!resolved || value == BindableProperty.UnsetValue)
                value = _binding.FallbackValue ?? _property.GetDefaultValue(_target);
            if (TypeConversion.TryConvert(value, _property.ReturnType, CultureInfo.CurrentCulture, out var converted))
                _target.SetValueFromBinding(_property, converted);
        }

        internal void Unapply()
        {
            Unsubscribe();
            _lastOwner = null;
        }

        // Walks the path; _lastOwner is the object that holds the last part (for writing back).
        bool Resolve(object current, bool listen, out object value)
        {
            _lastOwner = null;
            value = current;
            for (int i = 0; i < _parts.Length; i++)
            {
                if (current == null)
                    return false;
                if (listen && current is INotifyPropertyChanged npc)
                {
                    if (!_listening.Exists(l => ReferenceEquals(l.source, npc)))
                        npc.PropertyChanged += OnSourcePropertyChanged;
                    _listening.Add((npc, _parts[i]));
                }
                if (i == _parts.Length - 1)
                    _lastOwner = current;
                if (!TryGet(current, _parts[i], out current))
                    return false;
            }
            value = current;
            return true;
        }

        void Unsubscribe()
        {
            var done = new HashSet<object>(ReferenceEqualityComparer.Instance);
            foreach (var (source, _) in _listening)
                if (done.Add(source))
                    source.PropertyChanged -= OnSourcePropertyChanged;
            _listening.Clear();
        }

        void OnSourcePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (_updatingSource)
                return;
            bool relevant = false;
            foreach (var (source, part) in _listening)
                if (ReferenceEquals(source, sender) && (string.IsNullOrEmpty(e.PropertyName) || part.Name == e.PropertyName
                    || part.Index != null && e.PropertyName.StartsWith("Item", StringComparison.Ordinal)))
                    relevant = true;
            if (!relevant)
                return;
            if (Device.IsInvokeRequired)
                Device.BeginInvokeOnMainThread(Apply);
            else
                Apply();
        }

        // Called by the target when its property changed by other means than this binding.
        internal void OnTargetChanged()
        {
            if (Mode == BindingMode.TwoWay || Mode == BindingMode.OneWayToSource)
                UpdateSource();
        }

        void UpdateSource()
        {
            if (_lastOwner == null || _parts.Length == 0)
                return;
            var owner = _lastOwner;
            var part = _parts[_parts.Length - 1];
            var value = _target.GetValue(_property);
            try
            {
                _updatingSource = true;
                if (part.Index == null)
                {
                    var info = FindProperty(owner.GetType(), part.Name);
                    if (info == null || !info.CanWrite || info.SetMethod == null || !info.SetMethod.IsPublic)
                        return;
                    if (_binding.Converter != null)
                        value = _binding.Converter.ConvertBack(value, info.PropertyType, _binding.ConverterParameter, CultureInfo.CurrentUICulture);
                    if (ConvertBack(value, info.PropertyType, out var converted))
                        info.SetValue(owner, converted);
                }
                else if (owner is IList list && int.TryParse(part.Index, out int i) && i >= 0 && i < list.Count && !list.IsReadOnly)
                {
                    var type = list[i]?.GetType() ?? typeof(object);
                    if (_binding.Converter != null)
                        value = _binding.Converter.ConvertBack(value, type, _binding.ConverterParameter, CultureInfo.CurrentUICulture);
                    if (ConvertBack(value, type, out var converted))
                        list[i] = converted;
                }
                else if (owner is IDictionary dictionary && !dictionary.IsReadOnly)
                {
                    if (_binding.Converter != null)
                        value = _binding.Converter.ConvertBack(value, typeof(object), _binding.ConverterParameter, CultureInfo.CurrentUICulture);
                    dictionary[part.Index] = value;
                }
            }
            catch (Exception e) when (e is ArgumentException || e is InvalidCastException || e is FormatException || e is TargetInvocationException
                || e is NotSupportedException || e is NotImplementedException)
            {
                // a value the source doesn't take is ignored, as in Xamarin.Forms
            }
            finally
            {
                _updatingSource = false;
            }
        }

        static bool ConvertBack(object value, Type type, out object converted)
            => TypeConversion.TryConvert(value, type, CultureInfo.CurrentCulture, out converted)
                || value is string && TypeConversion.TryConvert(value, type, CultureInfo.InvariantCulture, out converted);

        static bool TryGet(object owner, Part part, out object value)
        {
            value = null;
            if (part.Index == null)
            {
                var info = FindProperty(owner.GetType(), part.Name);
                if (info == null)
                    return false;
                value = info.GetValue(owner);
                return true;
            }
            if (owner is IList list && int.TryParse(part.Index, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i))
            {
                if (i < 0 || i >= list.Count)
                    return false;
                value = list[i];
                return true;
            }
            // The index text itself is used as the dictionary key, and a miss returns false before
            // the indexer search below. A dictionary whose keys are of another type, such as int,
            // therefore never matches, whereas Xamarin.Forms converts the index to the indexer's
            // key type.
            if (owner is IDictionary dictionary)
            {
                if (!dictionary.Contains(part.Index))
                    return false;
                value = dictionary[part.Index];
                return true;
            }
            foreach (var info in owner.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                var parameters = info.GetIndexParameters();
                if (parameters.Length != 1 || !TypeConversion.TryConvert(part.Index, parameters[0].ParameterType, out var key))
                    continue;
                try
                {
                    value = info.GetValue(owner, new[] { key });
                    return true;
                }
                catch (TargetInvocationException)
                {
                    return false;
                }
            }
            return false;
        }

        static PropertyInfo FindProperty(Type type, string name)
            => s_properties.GetOrAdd((type, name), key =>
            {
                for (var t = key.Item1; t != null; t = t.BaseType)
                    foreach (var info in t.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                        if (info.Name == key.Item2 && info.GetIndexParameters().Length == 0)
                            return info;
                return null;
            });
    }
}

// Stand-in for Xamarin.Forms (Xamarin.Forms.TypeConverter, TypeConverterAttribute and the converters of the common value
// types: Color, Thickness, LayoutOptions, font size and attributes, string lists, Easing): a plain working replacement.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Xamarin.Forms
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed class TypeConverterAttribute : Attribute
    {
        /// <summary>
        /// Only this Type constructor exists here. Xamarin.Forms also has one that takes the
        /// converter's type name as a string.
        /// </summary>
        public TypeConverterAttribute(Type type) => ConverterTypeName = type.AssemblyQualifiedName;

        public string ConverterTypeName { get; }
    }

    public abstract class TypeConverter
    {
        public virtual object ConvertFromInvariantString(string value) => throw new NotSupportedException();

        internal static InvalidOperationException CannotConvert(string value, Type type)
            => new InvalidOperationException($"Cannot convert \"{value}\" into {type}");

        // A public static field or property of type T whose name matches (case-insensitive), e.g. "Center" or "Color.Red".
        internal static bool TryGetNamedValue<T>(string value, string typeName, out T result)
        {
            result = default;
            var parts = value.Trim().Split('.');
            if (parts.Length > 2 || parts.Length == 2 && parts[0] != typeName)
                return false;
            var name = parts[parts.Length - 1];
            var member = typeof(T).GetMember(name, BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase)
                .FirstOrDefault(m => m is FieldInfo f && f.FieldType == typeof(T) || m is PropertyInfo p && p.PropertyType == typeof(T));
            if (member == null)
                return false;
            result = (T)(member is FieldInfo field ? field.GetValue(null) : ((PropertyInfo)member).GetValue(null));
            return true;
        }
    }

    public class ColorTypeConverter : TypeConverter
    {
        /// <summary>
        /// Only '#' hex strings and named Color members are read here. The Xamarin.Forms converter
        /// also reads the rgb(), rgba(), hsl() and hsla() forms.
        /// </summary>
        public override object ConvertFromInvariantString(string value)
        {
            if (value != null)
            {
                value = value.Trim();
                if (value.StartsWith("#", StringComparison.Ordinal))
                {
                    var color = Color.FromHex(value);
                    if (!color.IsDefault)
                        return color;
                }
                else if (TryGetNamedValue(value, nameof(Color), out Color named))
                    return named;
            }
            throw CannotConvert(value, typeof(Color));
        }
    }

    public class ThicknessTypeConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value)
        {
            if (value != null)
            {
                var parts = value.Split(value.Contains(',') ? new[] { ',' } : new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                var numbers = new double[parts.Length];
                bool ok = true;
                for (int i = 0; i < parts.Length && ok; i++)
                    ok = double.TryParse(parts[i].Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out numbers[i]);
                if (ok)
                    switch (numbers.Length)
                    {
                        case 1:
                            return new Thickness(numbers[0]);
                        case 2:
                            return new Thickness(numbers[0], numbers[1]);
                        case 4:
                            return new Thickness(numbers[0], numbers[1], numbers[2], numbers[3]);
                    }
            }
            throw CannotConvert(value, typeof(Thickness));
        }
    }

    public sealed class LayoutOptionsConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value)
        {
            if (value != null && TryGetNamedValue(value, nameof(LayoutOptions), out LayoutOptions options))
                return options;
            throw CannotConvert(value, typeof(LayoutOptions));
        }
    }

    // A number, or a NamedSize name ("Small", "Large"...).
    public class FontSizeConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value)
        {
            if (value != null)
            {
                if (double.TryParse(value.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out double size))
                    return size;
                if (Enum.TryParse(value.Trim(), true, out NamedSize named))
                    return Device.GetNamedSize(named, typeof(Label));
            }
            throw CannotConvert(value, typeof(double));
        }
    }

    public sealed class FontAttributesConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
                return FontAttributes.None;
            var result = FontAttributes.None;
            foreach (var part in value.Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (!Enum.TryParse(part.Trim(), true, out FontAttributes attribute))
                    throw CannotConvert(value, typeof(FontAttributes));
                result |= attribute;
            }
            return result;
        }
    }

    // "A, B" -> ["A", "B"]
    public class ListStringTypeConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value)
            => value?.Split(',').Select(s => s.Trim()).Where(s => s.Length > 0).ToList();
    }

    public class EasingTypeConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
                return null;
            if (TryGetNamedValue(value, nameof(Easing), out Easing easing))
                return easing;
            throw CannotConvert(value, typeof(Easing));
        }
    }
}

// Stand-in for Xamarin.Forms (the value conversion BindableObject.SetValue and bindings do): a plain working replacement.
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Xamarin.Forms
{
    static class TypeConversion
    {
        static readonly ConcurrentDictionary<Type, TypeConverter> s_converters = new ConcurrentDictionary<Type, TypeConverter>();

        // The Xamarin.Forms.TypeConverter named by [TypeConverter] on a type (null when none).
        internal static TypeConverter GetConverter(Type type)
            => s_converters.GetOrAdd(type, t => CreateConverter(t.GetCustomAttribute<TypeConverterAttribute>()));

        internal static TypeConverter CreateConverter(TypeConverterAttribute attribute)
        {
            if (attribute?.ConverterTypeName == null)
                return null;
            var type = Type.GetType(attribute.ConverterTypeName);
            return type == null ? null : Activator.CreateInstance(type) as TypeConverter;
        }

        internal static bool TryConvert(object value, Type type, out object result)
            => TryConvert(value, type, CultureInfo.InvariantCulture, out result);

        // parseCulture is used to read numbers from strings; numbers become strings with the current culture.
        internal static bool TryConvert(object value, Type type, CultureInfo parseCulture, out object result)
        {
            result = value;
            if (value == null)
                return !type.IsValueType || Nullable.GetUnderlyingType(type) != null;
            if (type.IsInstanceOfType(value))
                return true;
            var underlying = Nullable.GetUnderlyingType(type);
            if (underlying != null)
                return TryConvert(value, underlying, parseCulture, out result);
            try
            {
                var cast = FindImplicit(type, value.GetType(), type) ?? FindImplicit(value.GetType(), value.GetType(), type);
                if (cast != null)
                {
                    result = cast.Invoke(null, new[] { value });
                    return true;
                }
                // Strings are parsed here through a [TypeConverter], Enum.Parse or
                // Convert.ChangeType. The BindableProperty conversion of Xamarin.Forms runs no
                // type converters and leaves them to its XAML loader.
                if (value is string text)
                {
                    var converter = GetConverter(type);
                    if (converter != null)
                    {
                        result = converter.ConvertFromInvariantString(text);
                        return result == null || type.IsInstanceOfType(result);
                    }
                    if (type.IsEnum)
                    {
                        result = Enum.Parse(type, text.Trim(), true);
                        return true;
                    }
                    if (typeof(IConvertible).IsAssignableFrom(type))
                    {
                        result = Convert.ChangeType(text.Trim(), type, parseCulture);
                        return true;
                    }
                    return false;
                }
                if (type == typeof(string))
                {
                    result = value is IFormattable f ? f.ToString(null, CultureInfo.CurrentCulture) : value.ToString();
                    return true;
                }
                if (type.IsEnum && value is IConvertible)
                {
                    result = Enum.ToObject(type, value);
                    return true;
                }
                if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(type) && type != typeof(DateTime) && type != typeof(char))
                {
                    result = Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
                    return true;
                }
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException || e is ArgumentException
                || e is TargetInvocationException || e is InvalidOperationException)
            {
            }
            result = value;
            return false;
        }

        static MethodInfo FindImplicit(Type owner, Type from, Type to)
            => owner.GetMethods(BindingFlags.Public | BindingFlags.Static).FirstOrDefault(m => m.Name == "op_Implicit"
                && to.IsAssignableFrom(m.ReturnType) && m.GetParameters() is var p && p.Length == 1 && p[0].ParameterType.IsAssignableFrom(from));
    }
}

// Stand-in for Xamarin.Forms (Xamarin.Forms.Internals.INameScope, NameScope and Xamarin.Forms.NameScopeExtensions): a plain
// working replacement.
using System;
using System.Collections.Generic;

namespace Xamarin.Forms.Internals
{
    public interface INameScope
    {
        object FindByName(string name);
        void RegisterName(string name, object scopedElement);
    }

    public class NameScope : INameScope
    {
        public static readonly BindableProperty NameScopeProperty = BindableProperty.CreateAttached("NameScope", typeof(INameScope), typeof(NameScope), null);

        readonly Dictionary<string, object> _names = new Dictionary<string, object>();

        object INameScope.FindByName(string name) => _names.TryGetValue(name, out var element) ? element : null;

        void INameScope.RegisterName(string name, object scopedElement)
        {
            if (string.IsNullOrWhiteSpace(name))
                throw new ArgumentException("name must not be empty", nameof(name));
            if (scopedElement == null)
                throw new ArgumentNullException(nameof(scopedElement));
            if (_names.ContainsKey(name))
                throw new ArgumentException("An element with the same key already exists in NameScope", nameof(name));
            _names[name] = scopedElement;
        }

        public static INameScope GetNameScope(BindableObject bindable) => (INameScope)bindable.GetValue(NameScopeProperty);

        public static void SetNameScope(BindableObject bindable, INameScope value)
        {
            if (bindable.GetValue(NameScopeProperty) == null)
                bindable.SetValue(NameScopeProperty, value);
        }
    }
}

namespace Xamarin.Forms
{
    public static class NameScopeExtensions
    {
        // The named object of the nearest namescope (the element's own, else its ancestors').
        public static T FindByName<T>(this Element element, string name)
        {
            try
            {
                return (T)element.FindByName(name);
            }
            catch (InvalidCastException ice)
            {
                throw new InvalidCastException($"The name '{name}' does not refer to a {typeof(T)}", ice);
            }
        }
    }
}

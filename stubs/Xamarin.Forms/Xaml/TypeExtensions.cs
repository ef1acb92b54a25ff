// Stand-in for Xamarin.Forms (Xamarin.Forms.Xaml.TypeExtension, ArrayExtension, NullExtension): {x:Type}, x:Array, {x:Null}.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Xamarin.Forms.Xaml
{
    [ContentProperty(nameof(TypeName))]
    public class TypeExtension : IMarkupExtension<Type>
    {
        public string TypeName { get; set; }

        public Type ProvideValue(IServiceProvider serviceProvider)
        {
            if (string.IsNullOrEmpty(TypeName))
            {
                throw new InvalidOperationException("TypeName isn't set.");
            }
            // A null serviceProvider ends here as ArgumentException; Xamarin.Forms throws
            // ArgumentNullException for it first.
            if (!(serviceProvider?.GetService(typeof(IXamlTypeResolver)) is IXamlTypeResolver resolver))
            {
                throw new ArgumentException("No IXamlTypeResolver in IServiceProvider");
            }
            return resolver.Resolve(TypeName, serviceProvider);
        }

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => ProvideValue(serviceProvider);
    }

    [ContentProperty(nameof(Items))]
    public class ArrayExtension : IMarkupExtension<Array>
    {
        public ArrayExtension()
        {
            Items = new List<object>();
        }

        public IList Items { get; }

        public Type Type { get; set; }

        public Array ProvideValue(IServiceProvider serviceProvider)
        {
            if (Type == null)
            {
                throw new InvalidOperationException("Type argument mandatory for x:Array");
            }
            var array = Array.CreateInstance(Type, Items.Count);
            for (int i = 0; i < Items.Count; i++)
            {
                array.SetValue(Items[i], i);
            }
            return array;
        }

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => ProvideValue(serviceProvider);
    }

    public class NullExtension : IMarkupExtension
    {
        public object ProvideValue(IServiceProvider serviceProvider) => null;
    }
}

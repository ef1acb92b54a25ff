// Stand-in for Xamarin.Forms (Xamarin.Forms.Xaml.StaticResourceExtension, DynamicResourceExtension).
using System;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Xaml
{
    [ContentProperty(nameof(Key))]
    public sealed class StaticResourceExtension : IMarkupExtension
    {
        public string Key { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            if (serviceProvider == null)
            {
                throw new ArgumentNullException(nameof(serviceProvider));
            }
            var lineInfo = (serviceProvider.GetService(typeof(IXmlLineInfoProvider)) as IXmlLineInfoProvider)?.XmlLineInfo;
            if (Key == null)
            {
                throw new XamlParseException("you must specify a key in {StaticResource}", lineInfo);
            }
            // The objects being built, innermost first (and, inside a DataTemplate, those around its definition).
            if (serviceProvider.GetService(typeof(IProvideParentValues)) is IProvideParentValues parents)
            {
                foreach (var parent in parents.ParentObjects)
                {
                    if (TryGetResource(parent, Key, out var value))
                    {
                        return value;
                    }
                }
            }
            if (Application.Current != null && TryGetResource(Application.Current, Key, out var appValue))
            {
                return appValue;
            }
            // Not in XF: a dictionary created (Source=...) while another XAML loads also sees that load's objects.
            if (serviceProvider is XamlServiceProvider xsp)
            {
                foreach (var parent in xsp.OuterParentObjects())
                {
                    if (TryGetResource(parent, Key, out var value))
                    {
                        return value;
                    }
                }
            }
            throw new XamlParseException($"StaticResource not found for key {Key}", lineInfo);
        }

        internal static bool TryGetResource(object owner, string key, out object value)
        {
            var dictionary = owner is IResourcesProvider provider
                ? (provider.IsResourcesCreated ? provider.Resources : null)
                : owner as ResourceDictionary;
            value = null;
            return dictionary != null && dictionary.TryGetValue(key, out value);
        }
    }

    [ContentProperty(nameof(Key))]
    public sealed class DynamicResourceExtension : IMarkupExtension<DynamicResource>
    {
        public string Key { get; set; }

        public DynamicResource ProvideValue(IServiceProvider serviceProvider)
        {
            if (Key == null)
            {
                var lineInfo = (serviceProvider?.GetService(typeof(IXmlLineInfoProvider)) as IXmlLineInfoProvider)?.XmlLineInfo;
                throw new XamlParseException("DynamicResource markup require a key", lineInfo);
            }
            return new DynamicResource(Key);
        }

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => ProvideValue(serviceProvider);
    }
}

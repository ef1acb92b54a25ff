// Stand-in for Xamarin.Forms (Xamarin.Forms.Xaml.ReferenceExtension): {x:Reference Name} / {Reference Name}.
using System;

namespace Xamarin.Forms.Xaml
{
    [ContentProperty(nameof(Name))]
    public class ReferenceExtension : IMarkupExtension
    {
        public string Name { get; set; }

        /// <summary>
        /// Only the IReferenceProvider is asked here; Xamarin.Forms also searches the name scopes
        /// of the parent objects before it throws.
        /// </summary>
        public object ProvideValue(IServiceProvider serviceProvider)
        {
            if (serviceProvider == null)
            {
                throw new ArgumentNullException(nameof(serviceProvider));
            }
            var lineInfo = (serviceProvider.GetService(typeof(IXmlLineInfoProvider)) as IXmlLineInfoProvider)?.XmlLineInfo;
            if (!(serviceProvider.GetService(typeof(IReferenceProvider)) is IReferenceProvider provider))
            {
                throw new ArgumentException("serviceProvider does not provide an IReferenceProvider");
            }
            return provider.FindByName(Name)
                ?? throw new XamlParseException($"Can not find the object referenced by `{Name}`", lineInfo);
        }
    }
}

// Stand-in for Xamarin.Forms (Xamarin.Forms.Xaml.BindingExtension): {Binding ...} creates a Xamarin.Forms.Binding.
using System;

namespace Xamarin.Forms.Xaml
{
    [ContentProperty(nameof(Path))]
    public sealed class BindingExtension : IMarkupExtension<BindingBase>
    {
        public string Path { get; set; } = ".";
        public BindingMode Mode { get; set; } = BindingMode.Default;
        public IValueConverter Converter { get; set; }
        public object ConverterParameter { get; set; }
        public string StringFormat { get; set; }
        public object Source { get; set; }
        public object TargetNullValue { get; set; }
        public object FallbackValue { get; set; }

        /// <summary>
        /// The Xamarin.Forms extension also has UpdateSourceEventName and passes it into the
        /// binding; this stub has no such property.
        /// </summary>
        public BindingBase ProvideValue(IServiceProvider serviceProvider)
        {
            var binding = new Binding(Path, Mode, Converter, ConverterParameter, StringFormat, Source);
            if (TargetNullValue != null)
            {
                binding.TargetNullValue = TargetNullValue;
            }
            if (FallbackValue != null)
            {
                binding.FallbackValue = FallbackValue;
            }
            return binding;
        }

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => ProvideValue(serviceProvider);
    }
}

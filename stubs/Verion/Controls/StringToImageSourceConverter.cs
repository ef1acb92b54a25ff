// Stand-in for Verion (Verion.Presentation.View.Layout.XamarinForms.Converters.StringToImageSourceConverter): a file
// name to an ImageSource.
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Verion.Presentation.View.Layout.XamarinForms.Converters
{
    public class StringToImageSourceConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value is string arquivo && arquivo.Length > 0 ? ImageSource.FromFile(arquivo) : null;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            value is FileImageSource arquivo ? arquivo.File : throw new NotSupportedException();
    }
}

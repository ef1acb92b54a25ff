/*
 * Chooses one of two images for a bound bool. Setting either image name turns it into an
 * ImageSource straight away through a StringToImageSourceConverter. Convert then only returns the
 * source that was already built, so a name never assigned leaves that case null.
 */
using System;
using System.Globalization;
using Verion.Presentation.View.Layout.XamarinForms.Converters;
using Xamarin.Forms;

namespace BasicFertil.Conversor
{
    public class BooleanToImageSourceConverter : IValueConverter
    {
        /// <summary>
        /// Created in the constructor before any property setter can run, since both name setters
        /// convert through it.
        /// </summary>
        private StringToImageSourceConverter converter;
        private string imageNameWhenTrue;
        private string imageNameWhenFalse;
        private ImageSource imageSourceWhenTrue;
        private ImageSource imageSourceWhenFalse;

        public BooleanToImageSourceConverter() 
        {
            this.converter = new StringToImageSourceConverter();
        }

        public string ImageNameWhenTrue 
        {
            get => imageNameWhenTrue;
            set 
            {
                imageNameWhenTrue = value;
                // The cached source is rebuilt every time the name is assigned. Parameter and
                // culture are passed as null.
                imageSourceWhenTrue = (ImageSource)this.converter.Convert(value, typeof(ImageSource), null, null);
            }
        }

        public string ImageNameWhenFalse 
        {
            get => imageNameWhenFalse;
            set 
            {
                imageNameWhenFalse = value;
                imageSourceWhenFalse = (ImageSource)this.converter.Convert(value, typeof(ImageSource), null, null);
            }
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // An image is chosen only for a bool value with an ImageSource target. Otherwise the
            // false-case name string is returned.
            if(targetType == typeof(ImageSource) && value is bool)
            {
                bool objBooleano = (bool)value;

                return objBooleano ? imageSourceWhenTrue : imageSourceWhenFalse;
            }

            return imageNameWhenFalse;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}

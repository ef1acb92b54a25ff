// Stand-in for Xamarin.Forms (Xamarin.Forms.ImageSource, FileImageSource, ImageSourceConverter): a plain working replacement
// (sources are descriptions; nothing is decoded).
namespace Xamarin.Forms
{
    [TypeConverter(typeof(ImageSourceConverter))]
    public abstract class ImageSource : Element
    {
        public static ImageSource FromFile(string file) => new FileImageSource { File = file };

        /// <summary>
        /// Every non-null string becomes a file source in this stub, whereas Xamarin.Forms turns an
        /// absolute non-file URI into a UriImageSource.
        /// </summary>
        public static implicit operator ImageSource(string source) => source == null ? null : FromFile(source);
    }

    public sealed class FileImageSource : ImageSource
    {
        public static readonly BindableProperty FileProperty = BindableProperty.Create(nameof(File), typeof(string), typeof(FileImageSource), null);

        public string File
        {
            get => (string)GetValue(FileProperty);
            set => SetValue(FileProperty, value);
        }

        public static implicit operator FileImageSource(string file) => (FileImageSource)FromFile(file);

        public static implicit operator string(FileImageSource file) => file?.File;

        public override string ToString() => "File: " + File;
    }

    public sealed class ImageSourceConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value)
        {
            if (value == null)
                throw CannotConvert(value, typeof(ImageSource));
            return ImageSource.FromFile(value.Trim());
        }
    }
}

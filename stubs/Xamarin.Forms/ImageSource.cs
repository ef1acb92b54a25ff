// Stand-in for Xamarin.Forms (Xamarin.Forms.ImageSource, FileImageSource, StreamImageSource, ImageSourceConverter): a plain
// working replacement (sources are descriptions; nothing is decoded).
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

namespace Xamarin.Forms
{
    [TypeConverter(typeof(ImageSourceConverter))]
    public abstract class ImageSource : Element
    {
        public virtual bool IsEmpty => false;

        public static ImageSource FromFile(string file) => new FileImageSource { File = file };

        // An embedded resource of the assembly (the calling one when none is given).
        public static ImageSource FromResource(string resource, Assembly sourceAssembly = null)
        {
            sourceAssembly ??= Assembly.GetCallingAssembly();
            return new StreamImageSource { Stream = token => Task.FromResult(sourceAssembly.GetManifestResourceStream(resource)) };
        }

        public static ImageSource FromResource(string resource, Type resolvingType) => FromResource(resource, resolvingType.Assembly);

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

        public override bool IsEmpty => string.IsNullOrEmpty(File);

        public static implicit operator FileImageSource(string file) => (FileImageSource)FromFile(file);

        public static implicit operator string(FileImageSource file) => file?.File;

        public override string ToString() => "File: " + File;
    }

    public class StreamImageSource : ImageSource
    {
        public static readonly BindableProperty StreamProperty = BindableProperty.Create(nameof(Stream), typeof(Func<CancellationToken, Task<Stream>>),
            typeof(StreamImageSource), null);

        public virtual Func<CancellationToken, Task<Stream>> Stream
        {
            get => (Func<CancellationToken, Task<Stream>>)GetValue(StreamProperty);
            set => SetValue(StreamProperty, value);
        }

        public override bool IsEmpty => Stream == null;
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

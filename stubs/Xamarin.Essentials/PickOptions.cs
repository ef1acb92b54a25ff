// Stand-in for Xamarin.Essentials (Xamarin.Essentials.PickOptions): what a file pick asks for.
namespace Xamarin.Essentials
{
    public class PickOptions
    {
        public string PickerTitle { get; set; }

        public FilePickerFileType FileTypes { get; set; }
    }
}

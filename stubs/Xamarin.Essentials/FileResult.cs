// Stand-in for Xamarin.Essentials (Xamarin.Essentials.FileResult): a picked file on the local disk.
using System.IO;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public class FileResult
    {
        public FileResult(string fullPath)
        {
            FullPath = fullPath;
            FileName = Path.GetFileName(fullPath);
            // Always fixed here, whereas Xamarin.Essentials guesses it from the extension.
            ContentType = "application/octet-stream";
        }

        public string FullPath { get; }

        public string FileName { get; set; }

        public string ContentType { get; set; }

        public Task<Stream> OpenReadAsync() => Task.FromResult<Stream>(File.OpenRead(FullPath));
    }
}

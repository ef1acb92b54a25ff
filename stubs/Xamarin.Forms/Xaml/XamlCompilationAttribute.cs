// Stand-in for Xamarin.Forms (Xamarin.Forms.Xaml.XamlCompilationAttribute, XamlCompilationOptions, XamlFilePathAttribute): markers only.
using System;
using System.Runtime.CompilerServices;

namespace Xamarin.Forms.Xaml
{
    /// <summary>
    /// Only Compile is defined in this stub, while the Xamarin.Forms enum also has Skip, at 1
    /// &lt;&lt; 0.
    /// </summary>
    [Flags]
    public enum XamlCompilationOptions
    {
        Compile = 1 << 1
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Assembly | AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
    public sealed class XamlCompilationAttribute : Attribute
    {
        public XamlCompilationAttribute(XamlCompilationOptions xamlCompilationOptions)
        {
            XamlCompilationOptions = xamlCompilationOptions;
        }

        public XamlCompilationOptions XamlCompilationOptions { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class XamlFilePathAttribute : Attribute
    {
        public XamlFilePathAttribute([CallerFilePath] string filePath = "")
        {
            FilePath = filePath;
        }

        public string FilePath { get; }
    }
}

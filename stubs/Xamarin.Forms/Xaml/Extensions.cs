// Stand-in for Xamarin.Forms (Xamarin.Forms.Xaml.Extensions): LoadFromXaml, called by the generated InitializeComponent.
using System;

namespace Xamarin.Forms.Xaml
{
    public static class Extensions
    {
        public static TXaml LoadFromXaml<TXaml>(this TXaml view, Type callingType)
        {
            XamlLoader.Load(view, callingType);
            return view;
        }
    }
}

// Stand-in for Xamarin.Forms (Xamarin.Forms.ContentPropertyAttribute): a plain working replacement.
using System;

namespace Xamarin.Forms
{
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public sealed class ContentPropertyAttribute : Attribute
    {
        public ContentPropertyAttribute(string name) => Name = name;

        public string Name { get; }
    }
}

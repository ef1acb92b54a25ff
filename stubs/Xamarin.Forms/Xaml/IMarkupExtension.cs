// Stand-in for Xamarin.Forms (Xamarin.Forms.Xaml markup-extension interfaces and XAML services).
using System;
using System.Collections.Generic;
using System.Xml;

namespace Xamarin.Forms.Xaml
{
    public interface IMarkupExtension
    {
        object ProvideValue(IServiceProvider serviceProvider);
    }

    public interface IMarkupExtension<out T> : IMarkupExtension
    {
        new T ProvideValue(IServiceProvider serviceProvider);
    }

    public interface IProvideValueTarget
    {
        object TargetObject { get; }
        object TargetProperty { get; }
    }

    public interface IProvideParentValues : IProvideValueTarget
    {
        IEnumerable<object> ParentObjects { get; }
    }

    public interface IXamlTypeResolver
    {
        /// <summary>
        /// Only Resolve is declared here; the Xamarin.Forms interface also declares TryResolve.
        /// </summary>
        Type Resolve(string qualifiedTypeName, IServiceProvider serviceProvider = null);
    }

    public interface IReferenceProvider
    {
        object FindByName(string name);
    }

    public interface IXmlLineInfoProvider
    {
        IXmlLineInfo XmlLineInfo { get; }
    }
}

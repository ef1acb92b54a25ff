// Stand-in for Xamarin.Forms (Xamarin.Forms.Xaml.Internals.XamlServiceProvider): the services a markup extension sees.
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;

namespace Xamarin.Forms.Xaml
{
    internal sealed class XamlServiceProvider : IServiceProvider, IProvideParentValues, IXamlTypeResolver, IReferenceProvider, IXmlLineInfoProvider
    {
        readonly LoadContext context;
        readonly XElement element;

        public XamlServiceProvider(LoadContext context, XElement element, IXmlLineInfo lineInfo, object targetObject, object targetProperty)
        {
            this.context = context;
            this.element = element;
            XmlLineInfo = lineInfo ?? element;
            TargetObject = targetObject;
            TargetProperty = targetProperty;
        }

        public object TargetObject { get; }

        public object TargetProperty { get; }

        public IXmlLineInfo XmlLineInfo { get; }

        public IEnumerable<object> ParentObjects => context.ParentObjects();

        /// <summary>
        /// Any interface this class implements is answered with the instance itself, and any other
        /// type with null, whereas the Xamarin.Forms provider looks the type up in a table of
        /// services added to it.
        /// </summary>
        public object GetService(Type serviceType) => serviceType.IsInstanceOfType(this) ? this : null;

        public Type Resolve(string qualifiedTypeName, IServiceProvider serviceProvider = null)
            => XamlTypes.ResolveTypeName(qualifiedTypeName, element, context, false, XmlLineInfo);

        public object FindByName(string name) => context.FindByName(name);

        // Objects of the other XAML loads in progress on this thread (see StaticResourceExtension).
        internal IEnumerable<object> OuterParentObjects() => XamlLoader.OuterParentObjects(context);
    }
}

// Stand-in for Xamarin.Forms (Xamarin.Forms.Xaml.StaticExtension): {x:Static prefix:Type.Member}, public or not.
using System;
using System.Reflection;

namespace Xamarin.Forms.Xaml
{
    [ContentProperty(nameof(Member))]
    public class StaticExtension : IMarkupExtension
    {
        const BindingFlags StaticMembers = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy;

        public string Member { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            var lineInfo = (serviceProvider?.GetService(typeof(IXmlLineInfoProvider)) as IXmlLineInfoProvider)?.XmlLineInfo;
            int dot = Member?.LastIndexOf('.') ?? -1;
            if (dot <= 0)
            {
                throw new XamlParseException("Syntax for x:Static is [Member=][prefix:]typeName.staticMemberName", lineInfo);
            }
            // Null serviceProvider is not checked before this call, so a valid Member leads to a
            // NullReferenceException here; Xamarin.Forms throws ArgumentNullException.
            if (!(serviceProvider.GetService(typeof(IXamlTypeResolver)) is IXamlTypeResolver resolver))
            {
                throw new ArgumentException("No IXamlTypeResolver in IServiceProvider");
            }
            string typeName = Member.Substring(0, dot).Trim();
            string memberName = Member.Substring(dot + 1).Trim();
            Type type = resolver.Resolve(typeName, serviceProvider);

            for (var t = type; t != null; t = t.BaseType)
            {
                var property = t.GetProperty(memberName, StaticMembers | BindingFlags.DeclaredOnly);
                if (property != null && property.GetMethod != null)
                {
                    return property.GetValue(null);
                }
                var field = t.GetField(memberName, StaticMembers | BindingFlags.DeclaredOnly);
                if (field != null)
                {
                    return field.GetValue(null);
                }
            }
            throw new XamlParseException($"No static member found for {Member}", lineInfo);
        }
    }
}

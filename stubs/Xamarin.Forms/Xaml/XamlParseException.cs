// Stand-in for Xamarin.Forms (Xamarin.Forms.Xaml.XamlParseException): XAML load error with resource name and line info.
using System;
using System.Xml;

namespace Xamarin.Forms.Xaml
{
    public class XamlParseException : Exception
    {
        public XamlParseException(string message) : this(message, null)
        {
        }

        public XamlParseException(string message, IXmlLineInfo xmlInfo, Exception innerException = null)
            : base(message, innerException)
        {
            UnformattedMessage = message;
            XmlInfo = xmlInfo;
        }

        public IXmlLineInfo XmlInfo { get; internal set; }

        public string UnformattedMessage { get; }

        // Logical name of the XAML resource being loaded (set by the loader).
        internal string ResourceName { get; set; }

        public override string Message
        {
            get
            {
                string where = XmlInfo != null && XmlInfo.HasLineInfo() ? $"Position {XmlInfo.LineNumber}:{XmlInfo.LinePosition}. " : "";
                string file = ResourceName != null ? ResourceName + ": " : "";
                return file + where + UnformattedMessage;
            }
        }
    }
}

using System;
using System.IO;
using System.Xml;

namespace Velledex.EA.Utils
{
    /// <summary>
    /// Answers every entity request with the same DTD text, whatever URI is asked for.
    /// </summary>
    internal class XmlEmbeddedResolver : XmlUrlResolver
    {
        private readonly string _dtdContent;

        public XmlEmbeddedResolver(string dtdContent)
        {
            _dtdContent = dtdContent;
        }

        public override object GetEntity(Uri absoluteUri, string role, Type objeType)
        {
            // A new reader on each call, since the parser consumes and closes what it receives.
            return new StringReader(_dtdContent);
        }
    }
}

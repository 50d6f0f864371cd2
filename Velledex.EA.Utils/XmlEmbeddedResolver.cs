using System;
using System.IO;
using System.Text;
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
            // A new stream on each call, since the parser consumes and closes what it receives; the
            // parser asks for a Stream, the only type an XmlUrlResolver supports.
            return new MemoryStream(Encoding.UTF8.GetBytes(_dtdContent));
        }
    }
}

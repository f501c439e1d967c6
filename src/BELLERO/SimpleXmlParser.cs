/*
 * Shared base for the minimal XML writer and reader: tag builders plus the newline, header and
 * root attributes that the writer emits. The reader finds elements by the plain start-tag text
 * built here, so both sides must keep these exact forms.
 */
using System;

namespace BELLERO
{
    abstract class SimpleXmlParser : IDisposable
	{
        public abstract void Dispose();

        public static string MakeStartTag(string tag, string param)
        {
            // For example, ("Root", "a=\"1\"") gives <Root a="1">.
            return "<" + tag + " " + param + ">";
        }

        public static string MakeStartTag(string tag)
        {
            return "<" + tag + ">";
        }

        public static string MakeEndTag(string tag)
        {
            return "</" + tag + ">";
        }

        public string NR = "\r\n";

        public string Header = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n";

        public string RootTagParam = "xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"";
    }
}

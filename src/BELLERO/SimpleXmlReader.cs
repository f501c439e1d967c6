/*
 * Reads values by plain text search rather than XML parsing. Open loads the whole file as UTF-8,
 * and each Read takes the text between the first start tag and the next matching end tag. The
 * rootTag argument is not checked, text is not unescaped, and Open must run before any Read.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace BELLERO
{
    class SimpleXmlReader : SimpleXmlParser
	{
        protected string content;
		~SimpleXmlReader()
		{
			Dispose();
		}

		public override void Dispose()
		{
			Close();
		}

		public void Open(string path, string rootTag)
		{
            byte[] bytes = File.ReadAllBytes(path);
            content = System.Text.Encoding.UTF8.GetString(bytes);
		}

        public void Read(string tag, ref string value)
        {
            string sTag = MakeStartTag(tag);
            string eTag = MakeEndTag(tag);

            int sPos = content.IndexOf(sTag);
            if ( sPos < 0 )
            {
                // A missing start tag throws an exception naming that tag.
                throw new Exception(String.Format( Properties.Resources.StrngErrXmlTagNotFound, sTag ) );
            }

            sPos += sTag.Length;

            int ePos = content.IndexOf(eTag, sPos);
            if (ePos < 0)
            {
                throw new Exception(String.Format(Properties.Resources.StrngErrXmlTagNotFound, eTag));
            }

            // For example, "<Sign>abc</Sign>" yields "abc".
            value = content.Substring(sPos, ePos - sPos);
        }

        public void Read(string tag, ref bool value)
        {
            string str = "";
            Read(tag, ref str);

            // 0以外の文字を含めば true
            value = Regex.IsMatch(str, "[^0]");
        }

		public void Close()
        {
		}
	}
}

/*
 * Writes a flat XML file. Open writes the header and the root start tag, each Write adds one
 * tab-indented element, and Close writes the root end tag and closes the file. Values are written
 * as given, without escaping. Dispose calls Close, so a using block completes the document, and a
 * second Close does nothing.
 */
using System.IO;
using System.Text;

namespace BELLERO
{
    class SimpleXmlWriter : SimpleXmlParser
	{
		protected StreamWriter writer;
		protected string rootTag;

		~SimpleXmlWriter()
		{
			Dispose();
		}

		public override void Dispose()
		{
			Close();
		}

		public void Open(string path, string rootTag)
		{
			// Overwrites any existing file and writes UTF-8 without a byte order mark.
			writer = new StreamWriter(path, false, new UTF8Encoding(false));
			this.rootTag = rootTag;
			writer.Write(Header);
			writer.Write(MakeStartTag(rootTag, RootTagParam));
            writer.Write(NR);
		}

		public void Write(string tag, string value)
        {
			writer.Write("\t");
            writer.Write(MakeStartTag(tag));
            writer.Write(value);
            writer.Write(MakeEndTag(tag));
            writer.Write(NR);
        }

        public void Write(string tag, bool value)
        {
            // Written as "1" or "0", which the reader's non-zero check maps back to the same bool.
            Write(tag, value ? "1" : "0");
        }

        public void Close()
		{
			if (writer == null)
			{
				return;
			}
            writer.Write(MakeEndTag(rootTag));
            writer.Write(NR);
            writer.Close();
			// Clearing the writer makes later Close calls, from Dispose or the finalizer, return
			// early.
			writer = null;
		}
	}
}

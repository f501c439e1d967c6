/*
 * Holds synonym groups, each a row of words read from delimited text. FromFile and FromString both
 * wrap their source in a TextFieldParser and hand it to FromParser, which replaces the list with
 * one Synonym per record. StringForEdit turns the groups back into text, one line each. The count
 * properties total the selected groups and the words across all groups.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Text;
using BELLERO;
using Microsoft.VisualBasic.FileIO;

namespace KeywordTool
{
    internal class Synonyms:List<Synonym>
    {
        public int SelectedCount
        {
            get
            {
                int c = 0;
                foreach (Synonym item in this)
                {
                    if (item.IsSelected) c++;
                }
                return c;
            }
        }
        public int WordCount
        {
            get
            {
                int c = 0;
                foreach (Synonym item in this)
                {
                    // Sums each group's word list, so a word listed in two groups counts twice.
                    c += item.Words.Count;
                }
                return c;
            }
        }

        public void FromFile(string path, string encoding, string delimiters)
        {
            // A null or empty encoding name falls back to Shift_JIS.
            if (string.IsNullOrEmpty(encoding)) encoding = "Shift_JIS";

            Filename fn;
            PathUtil.FolderPath(path, out fn);
            // The extension overrides the given delimiters, compared case-insensitively, so
            // "list.CSV" parses with commas and "list.tsv" with tabs.
            if (string.Compare(fn.Ext, ".csv", true) == 0)
            {
                delimiters = ",";
            }
            if (string.Compare(fn.Ext, ".tsv", true) == 0)
            {
                delimiters = "\t";
            }
            Encoding e = Encoding.GetEncoding(encoding);
            using (TextFieldParser parser = new TextFieldParser(path, e))
            {
                FromParser(parser, delimiters);
            }
        }
        public void FromString(string text, string delimiters)
        {

            using (StringReader sr = new StringReader(text))
            {
                using (TextFieldParser parser = new TextFieldParser(sr))
                {
                    FromParser(parser, delimiters);
                }
            }
        }
        public void FromParser(TextFieldParser parser, string delimiters)
        {
            // Clearing first makes each load replace the list rather than append to it.
            Clear();
            parser.TextFieldType = FieldType.Delimited;
            parser.SetDelimiters(delimiters);
            while (!parser.EndOfData)
            {
                string[] fields = parser.ReadFields();
                if (fields.Length > 0)
                {
                    Synonym item = new Synonym();
                    item.Words.AddRange(fields);
                    Add(item);
                }
            }
        }

        public string StringForEdit(char delimiter)
        {
            StringBuilder sb = new StringBuilder();
            foreach (Synonym item in this)
            {
                string line = item.StringForEdit(delimiter);
                // Groups that produce an empty line are left out, so the text has no blank lines.
                if (!string.IsNullOrEmpty(line))
                {
                    sb.Append(line);
                    sb.Append("\r\n");
                }
            }
            return sb.ToString();
        }
    }
}

/*
 * Holds one activation record: the pipe-separated text the server signed (Data), its Base64
 * signature (Sign), and the seven fields parsed out of that text. FromString is the only method
 * that fills the parsed fields, and LoadXml ends by calling it, so after a successful load those
 * fields match the saved Data. SaveXml writes only Data and Sign, never the parsed fields. Equals
 * compares every field, while GetHashCode uses Data alone; that stays consistent because equal
 * records share Data.
 */
using System;

namespace BELLERO
{
    class ActivateInfo
    {
        public int UserId;
        public string MachineCode;
        
        public int ProductId;
        public int Level;
        /// <summary>
        /// StartTime and EndTime are parsed with kind Unspecified, and LoadAndReactivate compares
        /// EndTime directly against DateTime.UtcNow.
        /// </summary>
        public DateTime StartTime;
        public DateTime EndTime;
        
        public DateTime ActivateTime;

        // 暗号前文
        public string Data;
        // 暗号後文(BASE64)
        public string Sign;

        // ====================================================================
        // constructor / destructor

        public ActivateInfo()
        {
            Reset();
        }

        // ====================================================================
        // public method

        public void Reset()
        {
            UserId = 0;
            MachineCode = "";
             
            ProductId = 0;
            Level = 0;
            // A default DateTime is DateTime.MinValue, so a reset record has an EndTime earlier
            // than any real time.
            StartTime = new DateTime();
            EndTime = new DateTime();

            ActivateTime = new DateTime();

            Data = "";
            Sign = "";
        }

        public static DateTime ParseDate( string str )
        {
            // The text must match this exact format under the invariant culture; any other form
            // throws FormatException, which FromString turns into its own error.
            return DateTime.ParseExact( str, "yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture );            
        }

        public void FromString( string str )
        {
            // Data is assigned before validation, so on failure it holds the rejected text while
            // the parsed fields keep their earlier values.
            Data = str;

            // Fields in order are user id, machine code, product id, level, start, end and
            // activation time. Any fields beyond the seventh are ignored, and Base64 machine codes
            // never contain '|'.
            string [] vs = str.Split('|');
            if (vs.Length < 7)
            {
                throw new Exception( System.String.Format(Properties.Resources.StringErrUnknownActivate, str) );
            }

            try
            {
                UserId = int.Parse(vs[0]);
                MachineCode = vs[1];
                ProductId = int.Parse(vs[2]);
                Level = int.Parse(vs[3]);
                StartTime = ParseDate(vs[4]);
                EndTime = ParseDate(vs[5]);
                ActivateTime = ParseDate(vs[6]);
            }
            catch
            {
                // A failed int or date parse is reported with the same message as too few fields,
                // and the inner exception is dropped.
                throw new Exception( System.String.Format(Properties.Resources.StringErrUnknownActivate, str) );
            }
        }

        public void SaveXml(string path)
        {
            using (SimpleXmlWriter writer = new SimpleXmlWriter())
            {
                writer.Open(path, "ActivateInfo");

                writer.Write("Comment", "You must not distribute this file !!");

                writer.Write("Data", Data);
                writer.Write("Sign", Sign);
            }
        }

        public void LoadXml(string path)
        {
            string str = "";
            using (SimpleXmlReader reader = new SimpleXmlReader())
            {
                reader.Open(path, "ActivateInfo");

                // Data goes into a local so that FromString can both store it and parse it, while
                // Sign is read straight into its field. A missing tag throws here, before
                // FromString runs.
                reader.Read("Data", ref str);
                reader.Read("Sign", ref Sign);
            }
            FromString(str);
        }

        ///////////////////////////////////////////////////////////////////////////
        // comare methods

        public override bool Equals(object obj)
        {
            return Equals(obj as ActivateInfo);
        }

        public bool Equals(ActivateInfo p)
        {
            if ((object)p == null)
            {
                return false;
            }

            if (!EqualsUtil.Eq(UserId, p.UserId)) return false;
            if (!EqualsUtil.ClsEq(MachineCode, p.MachineCode)) return false;
            if (!EqualsUtil.Eq(ProductId, p.ProductId)) return false;
            if (!EqualsUtil.Eq(Level, p.Level)) return false;
            if (!EqualsUtil.Eq(StartTime, p.StartTime)) return false;
            if (!EqualsUtil.Eq(EndTime, p.EndTime)) return false;
            if (!EqualsUtil.Eq(ActivateTime, p.ActivateTime)) return false;
            if (!EqualsUtil.ClsEq(Data, p.Data)) return false;
            if (!EqualsUtil.ClsEq(Sign, p.Sign)) return false;

            return true;
        }

        public override int GetHashCode()
        {
            return Data.GetHashCode();
        }
    }
}

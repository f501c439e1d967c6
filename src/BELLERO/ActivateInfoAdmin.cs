/*
 * Persists one flag that switches activation requests to the sandbox endpoint. SaveXml writes it
 * as "1" or "0" under the ActivateInfoAdmin root, and LoadXml reads it back as true when the text
 * holds any non-zero character. ActivateManager_Member loads it in its constructor and keeps the
 * Reset default of false when loading fails.
 */
namespace BELLERO
{
    class ActivateInfoAdmin
    {
        // サンドボックスかどうか？
        public bool SandBox;

        // ====================================================================
        // constructor / destructor

        public ActivateInfoAdmin()
        {
            Reset();
        }

        // ====================================================================
        // public method

        public void Reset()
        {
            SandBox = false;
        }

        public void SaveXml(string path)
        {
            using (SimpleXmlWriter writer = new SimpleXmlWriter())
            {
                writer.Open(path, "ActivateInfoAdmin");

                writer.Write("SandBox", SandBox);
            }
        }

        public void LoadXml(string path)
        {
            using (SimpleXmlReader reader = new SimpleXmlReader())
            {
                reader.Open(path, "ActivateInfoAdmin");

                // Text made only of '0' characters, or empty text, reads as false.
                reader.Read("SandBox", ref SandBox);
            }
        }

        ///////////////////////////////////////////////////////////////////////////
        // comare methods

        public override bool Equals(object obj)
        {
            return Equals(obj as ActivateInfoAdmin);
        }

        public bool Equals(ActivateInfoAdmin p)
        {
            if ((object)p == null)
            {
                return false;
            }

            if (!EqualsUtil.Eq( SandBox, p.SandBox)) return false;

            return true;
        }

        public override int GetHashCode()
        {
            // Only SandBox takes part in Equals, so hashing it alone keeps equal objects on equal
            // hashes.
            return SandBox ? 1 : 0;
        }
    }
}

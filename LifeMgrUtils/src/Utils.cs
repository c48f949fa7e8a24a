using System;

namespace LifeMgrUtils
{
    public class Utils
    {
        ///<summary>tryparse so that no exceptions are thrown from parses</summary>
        public static bool TryParseInt(string s, out int result)
        {
            bool ok = Int32.TryParse(s, out result);
            return ok;
        }
    }
}

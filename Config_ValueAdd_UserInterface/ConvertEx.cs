/*
 * Parses a string as a 32-bit integer and returns null instead of throwing when parsing fails:
 * "12" gives 12, "abc" gives null.
 */
using System;

namespace Config_ValueAdd_UserInterface
{
    class ConvertEx
    {
        public static int? ToInt32(string src)
        {
            int ret;
            bool result = Int32.TryParse(src, out ret);
            // 変換に失敗していたらnullを返す
            if (result == false)
            {
                // nullを返すため、int型は「?」をつけてnull許容にしています
                return null;
            }
            return ret;
        }
    }

}

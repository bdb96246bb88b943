using System;
using System.Linq;

namespace AlteDor {
    public static class StringHelper {

        /// <summary>
        /// 非空且只含十六进制数字时为 true。
        /// </summary>
        public static bool IsHexString(string str) {
            return !string.IsNullOrEmpty(str) && str.All(Uri.IsHexDigit);
        }
    }
}

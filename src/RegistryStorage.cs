using Microsoft.Win32;

namespace AlteDor {
    /// <summary>
    /// 在 HKEY_CURRENT_USER 下保存语言编号。
    /// </summary>
    public static class RegistryStorage {

        const string KEY_PATH = @"Software\AlteDor\MouseTester";
        const string VALUE_NAME = "LanguageId";

        /// <summary>
        /// 还没有保存过时返回空字符串。
        /// </summary>
        public static string ReadLanguageId() {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KEY_PATH)) {
                if (key == null) return "";
                return key.GetValue(VALUE_NAME, "").ToString();
            }
        }

        public static void SaveLanguageId(string value) {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KEY_PATH)) {
                key.SetValue(VALUE_NAME, value);
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace AlteDor {
    /// <summary>
    /// 多语言文本：每种语言一个 key=value 文件（Languages 目录，随程序发布），按 FormSetting.LanguageId 选择。
    /// </summary>
    public static class Language {

        // 与 FormSetting 的 comboBox_language 顺序一致：简体中文、English、Русский
        static readonly string[] LANGUAGE_FILES = { "zh-CN.txt", "en.txt", "ru.txt" };

        static Dictionary<string, string> texts;

        /// <summary>
        /// 文件中没有这个 key 时返回 defaultText。
        /// </summary>
        public static string GetString(string key, string defaultText) {
            if (texts == null) Update();

            string text;
            return texts.TryGetValue(key, out text) ? text : defaultText;
        }

        /// <summary>
        /// 重新读取当前语言的文件。
        /// </summary>
        public static void Update() {
            texts = new Dictionary<string, string>();
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Languages", LANGUAGE_FILES[FormSetting.LanguageId]);
            if (!File.Exists(path)) return;

            foreach (string line in File.ReadAllLines(path, Encoding.UTF8)) {
                int split = line.IndexOf('=');
                if (split > 0) {
                    texts[line.Substring(0, split).Trim()] = line.Substring(split + 1).Trim();
                }
            }
        }
    }
}

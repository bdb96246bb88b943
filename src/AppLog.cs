using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace AlteDor {
    /// <summary>
    /// 程序日志：程序旁边的 MouseTester.log，记录启动和未处理的异常。
    /// </summary>
    public static class AppLog {

        static string logPath;

        public static void Init() {
            logPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MouseTester.log");
            Write("MouseTester " + typeof(AppLog).Assembly.GetName().Version + " start");

            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
        }

        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e) {
            Write(e.Exception.ToString());
        }

        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e) {
            Write(e.ExceptionObject.ToString());
        }

        static void Write(string text) {
            File.AppendAllText(logPath, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + text + Environment.NewLine);
        }
    }
}

/*
 * Static helpers fetch a web page as text and find the program that opens http links.
 * GetHtmlContent reads the static proxy fields on every call, so they take effect from the next
 * request onward. It never throws: any failure is logged through MainFrm.AddLog and becomes an
 * empty string.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using Microsoft.Win32;

namespace MiviVio
{
    /// <summary>
    ///     网络请求与系统环境的公共方法
    /// </summary>
    public static class CommonHelper
    {
        /// <summary>
        ///     设置页的代理选项，由 chbProxy_CheckedChanged 写入
        /// </summary>
        public static bool UseProxy;
        public static string ProxyIp;
        public static string ProxyPort;
        public static string ProxyName;
        public static string ProxyPwd;

        /// <summary>
        ///     当前运行的框架是否带有 .NET 4.5 的类型（ReflectionContext 自 4.5 起才有）
        /// </summary>
        public static bool Is45Install()
        {
            // Passing false makes GetType return null instead of throwing when the type is absent.
            return Type.GetType("System.Reflection.ReflectionContext", false) != null;
        }

        /// <summary>
        ///     请求网页并返回其文本，请求失败时返回空字符串
        /// </summary>
        public static string GetHtmlContent(string url, Encoding encoding, string method)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = method;
                // 未启用代理时沿用系统默认代理
                if (UseProxy)
                {
                    // A port string that isn't a number throws here and lands in the catch below.
                    WebProxy proxy = new WebProxy(ProxyIp, Convert.ToInt32(ProxyPort));
                    // Credentials are attached only when a user name is given.
                    if (!string.IsNullOrEmpty(ProxyName))
                    {
                        proxy.Credentials = new NetworkCredential(ProxyName, ProxyPwd);
                    }
                    request.Proxy = proxy;
                }
                // The using blocks close the response and reader even if reading throws.
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), encoding))
                {
                    return reader.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                MainFrm.AddLog(url + " " + ex.Message);
                return string.Empty;
            }
        }

        /// <summary>
        ///     注册表中打开 http 链接的程序，没有注册时（如 Linux）用桌面的 xdg-open
        /// </summary>
        public static string GetDefaultWebBrowserFilePath()
        {
            using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(@"http\shell\open\command"))
            {
                // A missing subkey gives a null key, so command becomes null and xdg-open is
                // returned.
                string command = key?.GetValue("") as string;
                if (string.IsNullOrEmpty(command))
                {
                    return "xdg-open";
                }
                // 命令形如 "C:\...\browser.exe" -- "%1"，取出程序路径
                command = command.Trim();
                // For "C:\b.exe" -- "%1" the quoted branch yields C:\b.exe. For b.exe %1 the split
                // yields b.exe.
                return command.StartsWith("\"")
                    ? command.Substring(1, command.IndexOf('"', 1) - 1)
                    : command.Split(' ')[0];
            }
        }
    }
}

/*
 * Appends an exception, prefixed by the local time, to App_Data/error.log under the web
 * application's root.
 */
using System;
using System.IO;
using System.Web;

namespace QuasaLia.WACommon.Log
{
    public static class Logger
    {
        /// <summary>
        /// 把时间和异常追加到 App_Data/error.log
        /// </summary>
        /// <param name="ex">异常</param>
        public static void WriteErrorLog(Exception ex)
        {
            string dir = HttpRuntime.AppDomainAppPath + "App_Data";
            // Makes the folder on first use and does nothing when it already exists.
            Directory.CreateDirectory(dir);
            File.AppendAllText(dir + "/error.log", DateTime.Now + " " + ex + Environment.NewLine);
        }
    }
}

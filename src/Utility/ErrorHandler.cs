/*
 * Builds a five-line error entry with the program name, the current time, a caption, the
 * exception's full ToString text and a separator line. It passes the entry to
 * UtilityClass.WriteFile for a per-day file under the ErrorFilePath folder.
 */
using System;
using System.Configuration;
using System.IO;

namespace ManagementSystem.Utility
{
    /// <summary>錯誤訊息處理程序</summary>
    internal class ErrorHandler
    {
        /// <summary>
        /// 錯誤訊息寫入資料夾
        /// </summary>
        public static void WriteErrorLog(string strProgramName, Exception ex)
        {
            string[] strArrLog = new string[5] { "檔案名稱：" + strProgramName, 
                                                 "錯誤時間：" + DateTime.Now.ToString(), 
                                                 "錯誤說明：",
                                                 ex.ToString(),
                                                 "===========================================================================================================================" };

            // The short date follows the current culture. Any slashes in it become dashes so they
            // are not read as folder separators in the file name.
            string strErrorLogFilePath = ConfigurationManager.AppSettings["ErrorFilePath"] + "Err" + DateTime.Now.ToShortDateString().Replace("/", "-") + ".txt";

            // CreateDirectory does nothing if the folder already exists. It runs before the write
            // so the target folder is there.
            Directory.CreateDirectory(ConfigurationManager.AppSettings["ErrorFilePath"]);
            UtilityClass.WriteFile(strErrorLogFilePath, strArrLog);
        }
    }
}

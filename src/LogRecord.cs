/*
 * Queues timestamped exception texts in memory and appends them to ErrorLog.txt beside the
 * executable when SaveLogFile runs; both methods lock the same list, so any thread may log.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace 合杰DPM设备配置工具Winform
{
    public static class LogRecord
    {
        static List<string> ErrorList = new List<string>();

        public static void WriteError(Exception e)
        {
            lock (ErrorList)
            {
                ErrorList.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + e.ToString());
            }
        }

        public static void SaveLogFile()
        {
            lock (ErrorList)
            {
                if (ErrorList.Count > 0)
                {
                    File.AppendAllLines(Path.Combine(Application.StartupPath, "ErrorLog.txt"), ErrorList);
                    // Reached only after the append succeeds, so a failed write keeps the entries
                    // for the next save.
                    ErrorList.Clear();
                }
            }
        }
    }
}

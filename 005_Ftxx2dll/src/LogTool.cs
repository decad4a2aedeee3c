/*
 * Writes timestamped log lines to one UTF-8 file per day, named dll_yyyy-MM-dd.log, in a Logs
 * folder under the application base directory, and echoes each message to the console. Every
 * public method funnels into WriteLog, which holds a single lock while it opens or switches the
 * shared writer and writes the line. Any failure while logging is swallowed. After Close, the next
 * write reopens the day's file in append mode.
 */
using System;
using System.IO;
using System.Text;

namespace Ft_xx2_dll
{
    public static class LogTool
    {
        private static readonly string _logRootPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs");
        private static readonly Encoding _encoding = Encoding.UTF8;
        private static string _currentLogFile;
        private static StreamWriter _streamWriter;
        private static readonly object _lockObj = new object();

        public static void Info(string message)
        {
            WriteLog("INFO", message);
        }

        public static void Debug(string message)
        {
            WriteLog("DEBUG", message);
        }

        public static void Warn(string message)
        {
            WriteLog("WARN", message);
        }

        public static void Error(string message, Exception ex = null)
        {
            string fullMsg = message;
            if (ex != null)
                fullMsg += $"\r\n异常：{ex.Message}\r\n堆栈：{ex.StackTrace}";
            WriteLog("ERROR", fullMsg);
        }

        public static void WriteLog(string level, string message)
        {
            try
            {
                lock (_lockObj)
                {
                    // 跨天自动创建新日志文件
                    string newLogFile = Path.Combine(_logRootPath, $"dll_{DateTime.Now:yyyy-MM-dd}.log");
                    // The writer is reopened when none exists yet, which covers the first call and
                    // any call after Close, or when the date has changed. For example, the first
                    // write after midnight computes a new file name, disposes the old writer and
                    // appends to the new day's file.
                    if (_streamWriter == null || _currentLogFile != newLogFile)
                    {
                        if (!Directory.Exists(_logRootPath))
                            Directory.CreateDirectory(_logRootPath);

                        _streamWriter?.Dispose();

                        // AutoFlush = true：自动刷新缓冲区
                        _streamWriter = new StreamWriter(newLogFile, true, _encoding) { AutoFlush = true };
                        _currentLogFile = newLogFile;
                    }

                    // 格式化日志内容
                    string logContent = $"[{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff}] [{level}] {message}";
                    _streamWriter.WriteLine(logContent);

                    // The console echo carries only the message, without the timestamp or level.
                    Console.WriteLine(message); 
                }
            }
            catch
            {
                // 日志异常绝不影响主业务（不抛异常、不弹窗）
            }
        }

        /// <summary>
        /// Takes the same lock as WriteLog so that no write uses the writer while it is being
        /// disposed. Setting it to null makes the next WriteLog reopen the file.
        /// </summary>
        public static void Close()
        {
            lock (_lockObj)
            {
                _streamWriter?.Dispose();
                _streamWriter = null;
            }
        }
    }
}

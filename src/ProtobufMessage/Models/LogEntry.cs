/*
 * Implements ILogEntry as a [Serializable] record that BinaryFormatter can carry. The
 * parameterized constructor validates its inputs, fills the fields from a log call site and an
 * optional exception, and stamps the event time in UTC. The parameterless constructor leaves every
 * field at its default.
 */
using System;
using ProtobufMessage.Interfaces;

namespace ProtobufMessage.Models
{
    [Serializable]
    public class LogEntry : ILogEntry
    {

        public LogEntry() { }
        public LogEntry(string logLevel, string logText, string methodName, string filePath,
            int sourceLineNumer, string caller, string callerLayer, ISystemInfo systemInformation, Exception ex =null)
        {
            if (string.IsNullOrEmpty(logLevel))
            {
                throw new ArgumentNullException(@"The value for logLevel is either null or empty string the value cannot be null or empty string.");
            }

            // Throws only when text, method, path and line number are all empty or zero; a call
            // with just a line number still passes.
            if (string.IsNullOrEmpty(logText) && string.IsNullOrEmpty(methodName) && string.IsNullOrEmpty(filePath) && sourceLineNumer == 0)
            {
                throw new ArgumentNullException(@"The value for logText is either null or empty string the value cannot be null or empty string.");
            }

            Level = logLevel;            
            // With no caller given, the file name is taken from filePath; for example,
            // C:\src\Worker.cs gives Worker.cs.
            Caller = !string.IsNullOrEmpty(caller) ? caller : this.ParseFilePath(filePath);
            // Empty text with an exception falls back to the exception's message; otherwise
            // logText is kept, even when empty.
            Message = string.IsNullOrEmpty(logText) && ex != null ? ex.Message : logText;
            MethodName = methodName;
            FilePath = filePath;
            LineNumber = sourceLineNumer;
            CallerLayer = callerLayer;
            SystemInformation = systemInformation;
            LogEventDate = DateTime.UtcNow;            

            if (ex != null)
            {
                StackTrace = ex.StackTrace;
                Exception = ex.ToString();
            }
        }

        public int? AppLogId { get; set; }
        public string Caller { get; set; }
        public DateTime? DateCreated { get; set; }
        public string Exception { get; set; }
        public int? ExecutionTime { get; set; }
        public string FilePath { get; set; }
        public string Identity { get; set; }
        public string Level { get; set; }
        public int? LineNumber { get; set; }
        public DateTime LogEventDate { get; set; }
        public string Message { get; set; }
        public string MethodName { get; set; }
        public DateTime? ServerUploadDate { get; set; }
        public string StackTrace { get; set; }
        public string UserName { get; set; }
        public DateTime? WindowsEventLogUploadDate { get; set; }
        public string CallerLayer { get; set; }
        public ISystemInfo SystemInformation { get; set; }

        private String ParseFilePath(string filePath)
        {
            if (string.IsNullOrEmpty(filePath))
            {
                return string.Empty;
            }
            // Only backslash is searched. With none, LastIndexOf gives -1, the start index becomes
            // 0 and the whole path is returned, so src/a.cs stays src/a.cs.
            var fileNameLastIndex = filePath.LastIndexOf(@"\", StringComparison.Ordinal) + 1;
            return filePath.Substring(fileNameLastIndex);
        }

    }
}

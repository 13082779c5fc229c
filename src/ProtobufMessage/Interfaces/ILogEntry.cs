/*
 * Contract for one log record: when and where it was raised, by whom, its level, message,
 * exception text and timing, plus the system it came from. ServerUploadDate and
 * WindowsEventLogUploadDate are read-only here, though LogEntry gives them setters.
 */
using System;
namespace ProtobufMessage.Interfaces
{
    public interface ILogEntry
    {
        int? AppLogId { get; set; }
        DateTime LogEventDate { get; set; }
        string Level { get; set; }
        string Identity { get; set; }
        string UserName { get; set; }
        string Caller { get; set; }
        string MethodName { get; set; }
        string FilePath { get; set; }
        int? LineNumber { get; set; }
        string StackTrace { get; set; }
        string Message { get; set; }
        string Exception { get; set; }
        int? ExecutionTime { get; set; }
        DateTime? DateCreated { get; set; }
        DateTime? ServerUploadDate { get; }
        DateTime? WindowsEventLogUploadDate { get; }
        string CallerLayer { get; set; }
        ISystemInfo SystemInformation { get; set; }
    }
}

/*
 * Contract for a transmitted batch: its send time, the log entries, and the sending system.
 */
using System.Collections.Generic;

namespace ProtobufMessage.Interfaces
{
    public interface ILogMessage
    {
        System.DateTime TransmitDate { get; set; }
        List<ILogEntry> LogEntries { get; set; }
        ISystemInfo SystemInfo { get; set; }
    }
}

/*
 * Serializable batch implementing ILogMessage; LogEntries starts null, so callers must assign a
 * list before adding entries.
 */
using System;
using System.Collections.Generic;
using ProtobufMessage.Interfaces;

namespace ProtobufMessage.Models
{
    [Serializable]
    public class LogMessage : ILogMessage
    {
        public DateTime TransmitDate { get; set; }
        public List<ILogEntry> LogEntries { get; set; }
        public ISystemInfo SystemInfo { get; set; }
    }
}

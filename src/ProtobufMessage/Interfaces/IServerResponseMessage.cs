/*
 * Contract for a server reply: its date, whether transmission succeeded, and a map from nullable
 * int ids to int ids.
 */
using System;
using System.Collections.Generic;

namespace ProtobufMessage.Interfaces
{
    public interface IServerResponseMessage
    {
        DateTime TransmissionDate { get; set; }
        bool TransmissionSuccess { get; set; }
        Dictionary<int?, int> ClientServerLogIds { get; set; }
    }
}

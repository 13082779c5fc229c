/*
 * Serializable implementation of IServerResponseMessage whose id map starts empty.
 */
using System;
using System.Collections.Generic;
using ProtobufMessage.Interfaces;

namespace ProtobufMessage.Models
{
    [Serializable]
    public class ServerResponseMessage : IServerResponseMessage
    {        
        public ServerResponseMessage()
        {
            // Created empty so callers can add id pairs without a null check; the setter can still
            // replace it with null.
            ClientServerLogIds = new Dictionary<int?, int>();
        }
        public DateTime TransmissionDate { get; set; }
        public bool TransmissionSuccess { get; set; }
        public Dictionary<int?, int> ClientServerLogIds { get; set; }
    }
}

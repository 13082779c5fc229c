/*
 * Plain holder for the same five values TransmissionMessage carries, using byte arrays and
 * DateTime instead of ByteString and Timestamp.
 */
using System;
using Google.Protobuf;

namespace ProtobufMessage.Models
{
    public class EncryptedMessage
    {
        public EncryptedMessage()
        {
            
        }
        public byte[] EncryptedSessionKey { get; set; }
        public byte[] EncryptedData { get; set; }
        public byte[] Iv { get; set; }
        public byte[] Hmac { get; set; }
        public DateTime TransmittedDate { get; set; }
    }

}

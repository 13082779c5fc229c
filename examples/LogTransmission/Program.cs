/*
 * Starts a gRPC server on a loopback port and connects a client to it. The client sends one
 * LogMessage through the SendMessage call, which streams in both directions. Each side turns its
 * payload into bytes with ConvertObjectToByteArray and puts them in a TransmissionMessage through
 * Wrap. The receiver copies the wire message into an EncryptedMessage with Mirror, then calls
 * ConvertByteArrayToObject and casts the result to the type it expects. The server answers each
 * request with a ServerResponseMessage that maps each entry's AppLogId to a new server id from a
 * counter. The client writes its request and completes the request stream before it reads any
 * replies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using com.honeywell.usp.message.log;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using ProtobufMessage.Extensions;
using ProtobufMessage.Interfaces;
using ProtobufMessage.Models;

namespace LogTransmission
{
    /// <summary>
    /// Sends a LogMessage from a log client to a log server over EncryptedMessageService, both in this
    /// process on 127.0.0.1. The library has no encryption: the payload goes unencrypted in
    /// EncryptedData, and the session key, IV and HMAC stay empty.
    /// </summary>
    public static class Program
    {
        public static async Task<int> Main()
        {
            var server = new Server { Services = { EncryptedMessageService.BindService(new LogServer()) } };
            // Port 0 lets the operating system pick a free port; BoundPort on the channel line
            // reads the port actually bound once Start has run.
            server.Ports.Add("127.0.0.1", 0, ServerCredentials.Insecure);
            server.Start();
            var channel = new Channel("127.0.0.1", server.Ports.Single().BoundPort, ChannelCredentials.Insecure);

            var site = new SystemInfo { SiteName = "North", SystemType = "Gateway" };
            var entries = new List<ILogEntry>
            {
                new LogEntry("Info", "Service started", "Main", @"C:\app\Program.cs", 25, null, "UI", site) { AppLogId = 1 }
            };
            try
            {
                // Throwing and catching gives the exception a filled stack trace, which the entry
                // copies; no message of its own is passed.
                throw new InvalidOperationException("The store is read-only");
            }
            catch (InvalidOperationException ex)
            {
                entries.Add(new LogEntry("Error", null, "Save", @"C:\app\Store.cs", 40, null, "Data", site, ex) { AppLogId = 2 });
            }
            var message = new LogMessage { TransmitDate = DateTime.UtcNow, LogEntries = entries, SystemInfo = site };

            using (var call = new EncryptedMessageService.EncryptedMessageServiceClient(channel).SendMessage())
            {
                await call.RequestStream.WriteAsync(Wrap(message));
                // The server's read loop ends only when the request stream is completed; without
                // this the server never returns, and the client's reply loop waits after the first
                // reply.
                await call.RequestStream.CompleteAsync();
                while (await call.ResponseStream.MoveNext())
                {
                    // Mirror gives EncryptedData as a byte[] for ConvertByteArrayToObject; the
                    // cast assumes the server wrote a ServerResponseMessage.
                    var reply = (ServerResponseMessage)Mirror(call.ResponseStream.Current).EncryptedData.ConvertByteArrayToObject();
                    Console.WriteLine("client read reply: success {0}", reply.TransmissionSuccess);
                    foreach (var ids in reply.ClientServerLogIds)
                    {
                        Console.WriteLine("  AppLogId {0} -> server id {1}", ids.Key, ids.Value);
                    }
                }
            }
            await channel.ShutdownAsync();
            await server.ShutdownAsync();
            return 0;
        }

        /// <summary>
        /// Stamps the current UTC time and leaves session key, IV and HMAC at their defaults.
        /// </summary>
        private static TransmissionMessage Wrap(object payload)
        {
            return new TransmissionMessage
            {
                EncryptedData = ByteString.CopyFrom(payload.ConvertObjectToByteArray()),
                TransmittedDate = Timestamp.FromDateTime(DateTime.UtcNow)
            };
        }

        /// <summary>
        /// Each ByteString becomes a new byte[] and the Timestamp becomes a UTC DateTime;
        /// TransmittedDate must be set, as Wrap does for every message here.
        /// </summary>
        private static EncryptedMessage Mirror(TransmissionMessage message)
        {
            return new EncryptedMessage
            {
                EncryptedSessionKey = ToArray(message.EncryptedSessionKey),
                EncryptedData = ToArray(message.EncryptedData),
                Iv = ToArray(message.Iv),
                Hmac = ToArray(message.Hmac),
                TransmittedDate = message.TransmittedDate.ToDateTime()
            };
        }

        /// <summary>
        /// Sizes the array to the ByteString's length so FromByteArray fills it exactly; an empty
        /// ByteString gives a zero-length array.
        /// </summary>
        private static byte[] ToArray(ByteString bytes)
        {
            var array = new byte[bytes.Length];
            bytes.FromByteArray(array);
            return array;
        }

        private class LogServer : EncryptedMessageService.EncryptedMessageServiceBase
        {
            /// <summary>
            /// Shared by every call this server instance handles; the pre-increment makes the first
            /// id 1001, so entries with AppLogId 1 and 2 get 1001 and 1002.
            /// </summary>
            private int _nextServerId = 1000;

            public override async Task SendMessage(IAsyncStreamReader<TransmissionMessage> requestStream,
                IServerStreamWriter<TransmissionMessage> responseStream, ServerCallContext context)
            {
                while (await requestStream.MoveNext())
                {
                    var received = Mirror(requestStream.Current);
                    var message = (LogMessage)received.EncryptedData.ConvertByteArrayToObject();
                    // CustomerName was never set on the client's SystemInfo, so this prints the
                    // default that SystemInfo builds from the computer name and MAC address.
                    Console.WriteLine("server read {0} entries sent {1:u} by {2}",
                        message.LogEntries.Count, received.TransmittedDate, message.SystemInfo.CustomerName);
                    var response = new ServerResponseMessage { TransmissionDate = DateTime.UtcNow, TransmissionSuccess = true };
                    foreach (var entry in message.LogEntries)
                    {
                        Console.WriteLine("  [{0}] {1}: {2}", entry.Level, entry.Caller, entry.Message);
                        response.ClientServerLogIds.Add(entry.AppLogId, ++_nextServerId);
                    }
                    // One reply per received message, written before the next request is read.
                    await responseStream.WriteAsync(Wrap(response));
                }
            }
        }
    }
}

/*
 * Tests the generated TransmissionMessage type and the EncryptedMessageService stubs: the wire
 * round trip, skipping an extra field, merge and clone, and streaming over a real loopback server.
 * Sample builds a message with given data, a two-byte IV and a fixed UTC time, so that two calls
 * compare equal. Exchange starts a server for the given service, writes every request, completes
 * the request stream and collects every reply. In its finally block it shuts the channel and
 * server down. EchoService answers each request with a copy marked in Hmac. EmptyService overrides
 * nothing, so the base class serves the call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using com.honeywell.usp.message.log;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using Xunit;

namespace ProtobufMessage.Tests
{
    public class EncryptedMessageTests
    {
        private static TransmissionMessage Sample(string data)
        {
            return new TransmissionMessage
            {
                EncryptedData = ByteString.CopyFromUtf8(data),
                Iv = ByteString.CopyFrom(1, 2),
                TransmittedDate = Timestamp.FromDateTime(new DateTime(2026, 5, 6, 7, 8, 9, DateTimeKind.Utc))
            };
        }

        [Fact]
        public void TransmissionMessageComesBackFromTheWire()
        {
            var message = Sample("payload");
            Assert.Equal(message, TransmissionMessage.Parser.ParseFrom(message.ToByteArray()));
            // Proto3 writes no field that holds its default, so an empty message encodes to zero
            // bytes.
            Assert.Empty(new TransmissionMessage().ToByteArray());
        }

        [Fact]
        public void ParserSkipsAnUnknownField()
        {
            // Field 9, varint 5, ahead of the message's own bytes.
            var bytes = new byte[] { 72, 5 }.Concat(Sample("x").ToByteArray()).ToArray();
            Assert.Equal(Sample("x"), TransmissionMessage.Parser.ParseFrom(bytes));
        }

        [Fact]
        public void MergeKeepsTheFieldsTheOtherLeavesEmptyAndCloneOwnsItsDate()
        {
            var message = Sample("old");
            // MergeFrom takes only the fields the other message sets; its empty EncryptedData, Iv
            // and missing date leave those of "old" in place, while Hmac is copied over.
            message.MergeFrom(new TransmissionMessage { Hmac = ByteString.CopyFromUtf8("mac") });
            Assert.Equal("old", message.EncryptedData.ToStringUtf8());
            Assert.Equal("mac", message.Hmac.ToStringUtf8());

            // Clone copies deeply, so changing the clone's Timestamp sub-message must not reach
            // the original.
            var clone = message.Clone();
            clone.TransmittedDate.Seconds += 1;
            Assert.NotEqual(clone.TransmittedDate, message.TransmittedDate);
        }

        private class EchoService : EncryptedMessageService.EncryptedMessageServiceBase
        {
            public override async Task SendMessage(IAsyncStreamReader<TransmissionMessage> requestStream,
                IServerStreamWriter<TransmissionMessage> responseStream, ServerCallContext context)
            {
                while (await requestStream.MoveNext())
                {
                    // The copy keeps the request's data, so the client can match each reply to its
                    // request.
                    var answer = requestStream.Current.Clone();
                    answer.Hmac = ByteString.CopyFromUtf8("seen");
                    await responseStream.WriteAsync(answer);
                }
            }
        }

        private class EmptyService : EncryptedMessageService.EncryptedMessageServiceBase
        {
        }

        private static async Task<List<TransmissionMessage>> Exchange(EncryptedMessageService.EncryptedMessageServiceBase service,
            params TransmissionMessage[] requests)
        {
            var server = new Server { Services = { EncryptedMessageService.BindService(service) } };
            server.Ports.Add("127.0.0.1", 0, ServerCredentials.Insecure);
            server.Start();
            var channel = new Channel("127.0.0.1", server.Ports.Single().BoundPort, ChannelCredentials.Insecure);
            try
            {
                var answers = new List<TransmissionMessage>();
                using (var call = new EncryptedMessageService.EncryptedMessageServiceClient(channel).SendMessage())
                {
                    foreach (var request in requests)
                    {
                        await call.RequestStream.WriteAsync(request);
                    }
                    // EchoService replies as each message arrives, but the call ends only once the
                    // request stream is completed.
                    await call.RequestStream.CompleteAsync();
                    while (await call.ResponseStream.MoveNext())
                    {
                        answers.Add(call.ResponseStream.Current);
                    }
                }
                return answers;
            }
            finally
            {
                await channel.ShutdownAsync();
                await server.ShutdownAsync();
            }
        }

        [Fact]
        public async Task SendMessageStreamsAnAnswerToEachMessage()
        {
            var answers = await Exchange(new EchoService(), Sample("one"), Sample("two"));

            Assert.Equal(new[] { "one", "two" }, answers.Select(a => a.EncryptedData.ToStringUtf8()));
            Assert.All(answers, a => Assert.Equal("seen", a.Hmac.ToStringUtf8()));
        }

        [Fact]
        public async Task ServiceWithoutAnOverrideAnswersUnimplemented()
        {
            // The Unimplemented status reaches the test as an RpcException thrown out of Exchange.
            var error = await Assert.ThrowsAsync<RpcException>(() => Exchange(new EmptyService(), Sample("one")));
            Assert.Equal(StatusCode.Unimplemented, error.StatusCode);
        }
    }
}

/*
 * Tests the round trip between ConvertObjectToByteArray and ConvertByteArrayToObject for
 * LogMessage and ServerResponseMessage. It checks that null passes through both ways, and that the
 * reader refuses some types the writer accepts. It also checks that FromByteArray copies a
 * ByteString's bytes into an array the caller supplies.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Google.Protobuf;
using ProtobufMessage.Extensions;
using ProtobufMessage.Interfaces;
using ProtobufMessage.Models;
using Xunit;

namespace ProtobufMessage.Tests
{
    public class ProtoBufExtensionTests
    {
        [Fact]
        public void LogMessageComesBackFromItsBytes()
        {
            var site = new SystemInfo { ComputerName = "PC1", MacAddress = "001122AABBCC", SiteName = "North" };
            var message = new LogMessage
            {
                TransmitDate = new DateTime(2026, 1, 2, 3, 4, 5, DateTimeKind.Utc),
                SystemInfo = site,
                LogEntries = new List<ILogEntry>
                {
                    new LogEntry("Info", "started", "Main", @"C:\app\Program.cs", 10, null, "UI", site) { AppLogId = 1 },
                    new LogEntry("Warn", "slow", "Load", @"C:\app\Store.cs", 20, null, "Data", site) { AppLogId = 2 },
                }
            };

            var back = (LogMessage)message.ConvertObjectToByteArray().ConvertByteArrayToObject();

            Assert.Equal(message.TransmitDate, back.TransmitDate);
            // CustomerName is derived after the round trip: ComputerName "PC1" and MacAddress
            // "001122AABBCC" give "PC1_001122AABBCC".
            Assert.Equal("PC1_001122AABBCC", back.SystemInfo.CustomerName);
            Assert.Equal("North", back.SystemInfo.SiteName);
            Assert.Equal(new[] { "started", "slow" }, back.LogEntries.ConvertAll(e => e.Message));
            // The path "C:\app\Store.cs" gives Caller "Store.cs" on the read-back entry.
            Assert.Equal("Store.cs", back.LogEntries[1].Caller);
            Assert.Equal(2, back.LogEntries[1].AppLogId);
        }

        [Fact]
        public void ServerResponseComesBackFromItsBytes()
        {
            var response = new ServerResponseMessage { TransmissionSuccess = true };
            response.ClientServerLogIds.Add(1, 101);
            response.ClientServerLogIds.Add(2, 102);

            var back = (ServerResponseMessage)response.ConvertObjectToByteArray().ConvertByteArrayToObject();

            Assert.True(back.TransmissionSuccess);
            // The id maps are compared by content, so both pairs 1→101 and 2→102 must survive.
            Assert.Equal(response.ClientServerLogIds, back.ClientServerLogIds);
        }

        [Fact]
        public void NullStaysNull()
        {
            Assert.Null(((object)null).ConvertObjectToByteArray());
            Assert.Null(((byte[])null).ConvertByteArrayToObject());
        }

        [Fact]
        public void ReaderRefusesTypesOutsideTheKnownOnes()
        {
            // Writing an ArrayList or a List<object> succeeds, but reading them back throws
            // SerializationException.
            Assert.Throws<SerializationException>(() => new ArrayList { 1 }.ConvertObjectToByteArray().ConvertByteArrayToObject());
            Assert.Throws<SerializationException>(() => new List<object> { 1 }.ConvertObjectToByteArray().ConvertByteArrayToObject());
            // A List<int?> comes back element for element, including its null.
            Assert.Equal(new List<int?> { 1, null }, new List<int?> { 1, null }.ConvertObjectToByteArray().ConvertByteArrayToObject());
        }

        [Fact]
        public void FromByteArrayCopiesIntoTheGivenArray()
        {
            var bytes = new byte[3];
            // The target is sized exactly to the ByteString's length, as in the example's ToArray.
            ByteString.CopyFrom(1, 2, 3).FromByteArray(bytes);
            Assert.Equal(new byte[] { 1, 2, 3 }, bytes);
            // A null target is accepted without an exception.
            ByteString.CopyFrom(1).FromByteArray(null);
        }
    }
}

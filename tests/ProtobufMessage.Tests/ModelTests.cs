/*
 * Tests how the LogEntry constructor fills its fields and which input it rejects, and checks the
 * machine details SystemInfo reports by default.
 */
using System;
using ProtobufMessage.Models;
using Xunit;

namespace ProtobufMessage.Tests
{
    public class ModelTests
    {
        [Fact]
        public void LogEntryFromAnExceptionTakesItsDetails()
        {
            Exception ex;
            try { throw new InvalidOperationException("disk full"); }
            catch (InvalidOperationException e) { ex = e; }
            var site = new SystemInfo();

            // The message is empty and an exception is given, so Message, StackTrace and Exception
            // text are taken from the exception.
            var entry = new LogEntry("Error", "", "Save", @"C:\src\Store.cs", 42, null, "Data", site, ex);

            Assert.Equal("Error", entry.Level);
            // Caller is not the "Save" argument but the file path after its last backslash.
            Assert.Equal("Store.cs", entry.Caller);
            Assert.Equal("disk full", entry.Message);
            Assert.Equal(ex.StackTrace, entry.StackTrace);
            Assert.Equal(ex.ToString(), entry.Exception);
            Assert.Equal(42, entry.LineNumber);
            Assert.Same(site, entry.SystemInformation);
            // The event time is stamped in UTC.
            Assert.Equal(DateTimeKind.Utc, entry.LogEventDate.Kind);
        }

        [Fact]
        public void LogEntryRefusesAMissingLevelOrAnEmptyEntry()
        {
            Assert.Throws<ArgumentNullException>(() => new LogEntry("", "text", "M", "f.cs", 1, null, null, null));
            Assert.Throws<ArgumentNullException>(() => new LogEntry("Info", "", "", "", 0, null, null, null));
            Assert.Equal("", new LogEntry("Info", "", "", "", 7, null, null, null).Caller);
        }

        [Fact]
        public void LogEntryCallerIsTheGivenOneOrThePathAfterItsLastBackslash()
        {
            // A path with no backslash stays whole as Caller.
            Assert.Equal("src/Store.cs", new LogEntry("Info", "t", null, "src/Store.cs", 0, null, null, null).Caller);
            // A non-null sixth argument becomes Caller and overrides the name taken from the path.
            Assert.Equal("Repo", new LogEntry("Info", "t", null, @"C:\Store.cs", 0, "Repo", null, null).Caller);
            // Given text is kept as Message even when an exception is passed.
            Assert.Equal("t", new LogEntry("Info", "t", null, null, 0, null, null, null, new Exception("x")).Message);
        }

        [Fact]
        public void SystemInfoDescribesThisMachineUntilACustomerNameIsSet()
        {
            var site = new SystemInfo();

            Assert.Equal(Environment.MachineName, site.ComputerName);
            // CustomerName defaults to machine name, an underscore and the MAC address until it is
            // assigned.
            Assert.Equal(Environment.MachineName + "_" + site.MacAddress, site.CustomerName);
            Assert.EndsWith("Bit Operating System", site.OperatingSystem);
            site.CustomerName = "Acme";
            Assert.Equal("Acme", site.CustomerName);
        }
    }
}

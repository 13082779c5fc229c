/*
 * Contract describing the machine that produces logs: customer, site, system and gateway
 * identifiers, environment, firmware and build data, MAC address and computer name.
 * OperatingSystem is read-only, so implementers compute it.
 */
using System;

namespace ProtobufMessage.Interfaces
{
    public interface ISystemInfo
    {
        string CustomerName { get; set; }
        string SiteName { get; set; }
        DateTime? BuildDate { get; set; }
        string SystemId { get; set; }
        string SystemType { get; set; }
        string GatewayId { get; set; }
        bool Gateway { get; set; }        
        string DeployedEnvironment { get; set; }
        string FirmwareVersion { get; set; }
        string OperatingSystem { get; }
        string MacAddress { get; set; }
        string ComputerName { get; set; }
    }
}

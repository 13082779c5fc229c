/*
 * Describes the local machine for log records. The constructor fills ComputerName and, when a
 * suitable network interface exists, MacAddress. CustomerName and OperatingSystem are derived on
 * read, and OperatingSystem is computed once and then cached.
 */
using System;
using System.Linq;
using System.Net.NetworkInformation;
using ProtobufMessage.Interfaces;

namespace ProtobufMessage.Models
{
    [Serializable]
    public class SystemInfo : ISystemInfo
    {        
        private string _osVersion;
        private string _customerName;
        public SystemInfo()
        {
            SetDefaults();
        }
        public string ComputerName { get; set; }
        public string CustomerName {
            get
            {
                // Computed on each read, not stored. With no name set, ComputerName PC1 and
                // MacAddress 001122334455, it yields PC1_001122334455; setting null or empty
                // brings this fallback back.
                return string.IsNullOrEmpty(_customerName) ? ComputerName + "_" + MacAddress : _customerName;
            }
            set
            {
                _customerName = value;                
            }

        }
        public string SiteName { get; set; }
        public DateTime? BuildDate { get; set; }
        public string SystemId { get; set; }
        public string SystemType { get; set; } 
        public string GatewayId { get; set; }
        public bool Gateway { get; set; }
        public string DeployedEnvironment { get; set; }
        public string FirmwareVersion { get; set; }
        public string MacAddress { get; set; }

        public string OperatingSystem
        {
            get
            {
                // Built on first read and reused afterwards; the text joins the OS version string
                // with a 32 or 64 bit note.
                if (string.IsNullOrEmpty(_osVersion))
                {
                    _osVersion = string.Format("{0} {1}", 
                        System.Environment.OSVersion.VersionString,
                        System.Environment.Is64BitOperatingSystem ? "64 Bit Operating System" : "32 Bit Operating System");
                }
                return _osVersion;
            }
        }

        private void SetDefaults()
        {            
            ComputerName = System.Environment.MachineName;
            // The first interface that is up and not loopback; left unset when there is none.
            var nic = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(n =>
                n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback);
            if (nic != null)
            {
                // PhysicalAddress.ToString gives the hex digits with no separators, for example
                // 001122334455.
                MacAddress = nic.GetPhysicalAddress().ToString();
            }
        }
    }
}

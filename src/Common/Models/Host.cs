/*
 * Carries one host's identity, hardware, status and load figures between the data layer and its
 * callers. Enum properties start at their zero values, so a new Host is NotManaged, polled through
 * its vCenter, on the VMware platform and of Unknown managed status until these are set. The
 * Statistic properties and IPAddresses start as empty instances rather than null.
 */
using System.Collections.Generic;

namespace ValteMex.VIM.Common.Models
{
	public class Host
	{
		public int ID { get; set; }
		public int? NodeID { get; set; }
		public int? DataCenterID { get; set; }
		public int? ClusterID { get; set; }
		public string ManagedObjectID { get; set; }
		public string HostName { get; set; }
		public string VMwareProductName { get; set; }
		public string VMwareProductVersion { get; set; }
		public long? ServiceURIID { get; set; }
		public long? CredentialID { get; set; }
		public HostStatus HostStatus { get; set; }
		public HostPollingMethod PollingMethod { get; set; }
		public string Model { get; set; }
		public string Vendor { get; set; }
		public string ProcessorType { get; set; }
		public int CpuMhz { get; set; }
		public int? CpuCoreCount { get; set; }
		public int? CpuPkgCount { get; set; }
		public int? NicCount { get; set; }
		public int? HbaCount { get; set; }
		public int? HbaFcCount { get; set; }
		public int? HbaScsiCount { get; set; }
		public int? HbaIscsiCount { get; set; }
		public long MemorySize { get; set; }
		public string BuildNumber { get; set; }
		public string BiosSerial { get; set; }
		public string IPAddress { get; set; }
		public string ConnectionState { get; set; }
		public string ConfigStatus { get; set; }
		public string OverallStatus { get; set; }
		public VimManagedStatus ManagedStatus { get; set; }
		public string ManagedStatusMessage { get; set; }
		/// <summary>
		/// Statistic values are objects, not plain values, so a change indication compares none of
		/// them and reports no original for them.
		/// </summary>
		public Statistic NetworkUtilization { get; set; } = new Statistic();
		public Statistic NetworkUsageRate { get; set; } = new Statistic();
		public Statistic NetworkTransmitRate { get; set; } = new Statistic();
		public Statistic NetworkReceiveRate { get; set; } = new Statistic();
		public int NetworkCapacityKbps { get; set; }
		public Statistic CpuLoad { get; set; } = new Statistic();
		public Statistic CpuUsageMHz { get; set; } = new Statistic();
		public Statistic MemUsage { get; set; } = new Statistic();
		public Statistic MemUsageMB { get; set; } = new Statistic();
		public int VmCount { get; set; }
		public int VmRunningCount { get; set; }
		public string TriggeredAlarmDescription { get; set; }
		public VirtualizationPlatform Platform { get; set; }

		/// <summary>The host's addresses other than <see cref="IPAddress"/>.</summary>
		public List<string> IPAddresses { get; set; } = new List<string>();
	}
}

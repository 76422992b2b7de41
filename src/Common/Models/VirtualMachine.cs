/*
 * Carries one virtual machine's configuration, guest details, power state and load figures.
 * GuestState and PowerState are objects that wrap stored text, and the read-only DB properties
 * expose that text. The Statistic properties start as empty instances, while the path and address
 * lists at the end start as null.
 */
using System;
using System.Collections.Generic;

namespace ValteMex.VIM.Common.Models
{
	public class VirtualMachine
	{
		public int ID { get; set; }
		public Guid UUID { get; set; }
		public string ManagedObjectID { get; set; }
		/// <summary>
		/// HostID is required, unlike NodeID and ResourcePoolID, which are nullable.
		/// </summary>
		public int HostID { get; set; }
		public int? NodeID { get; set; }
		public int? ResourcePoolID { get; set; }
		public string VMConfigFile { get; set; }
		public long? MemoryConfigured { get; set; }
		public long? MemoryShares { get; set; }
		public int? CPUShares { get; set; }
		public GuestState GuestState { get; set; }

		/// <summary>The stored form of <see cref="GuestState"/>.</summary>
		public string DBGuestState
		{
			// A null GuestState gives null here rather than throwing NullReferenceException.
			get { return GuestState == null ? null : GuestState.Value; }
		}

		public string IPAddress { get; set; }
		public string LogDirectory { get; set; }
		public string GuestVmWareToolsStatus { get; set; }
		public string GuestVmWareToolsVersion { get; set; }
		public string Name { get; set; }
		public string GuestName { get; set; }
		public string GuestFamily { get; set; }
		public string GuestDnsName { get; set; }
		public int? NicCount { get; set; }
		public int? VDisksCount { get; set; }
		public int? ProcessorCount { get; set; }
		public VirtualMachineState PowerState { get; set; }

		/// <summary>The stored form of <see cref="PowerState"/>.</summary>
		public string DBPowerState
		{
			// Because this is a string, change indications compare it, while the PowerState object
			// itself is skipped. For example, a move from poweredOn to poweredOff is reported with
			// Original.DBPowerState set to poweredOn.
			get { return PowerState == null ? null : PowerState.Value; }
		}

		public DateTime? BootTime { get; set; }
		public string ConfigStatus { get; set; }
		public string OverallStatus { get; set; }
		public VimManagedStatus ManagedStatus { get; set; }
		public Statistic NetworkUsageRate { get; set; } = new Statistic();
		public Statistic NetworkTransmitRate { get; set; } = new Statistic();
		public Statistic NetworkReceiveRate { get; set; } = new Statistic();
		public Statistic CpuUsage { get; set; } = new Statistic();
		public Statistic CpuUsageMHz { get; set; } = new Statistic();
		public Statistic MemoryUsage { get; set; } = new Statistic();
		public Statistic MemoryUsageMB { get; set; } = new Statistic();
		public string TriggeredAlarmDescription { get; set; }

		// Collected by polling and not stored in the virtual machine's row.
		public List<string> DataFilesPaths { get; set; }
		public List<string> SnapshotFilesPaths { get; set; }
		public string SwapFile { get; set; }
		public List<string> MACAddresses { get; set; }
		public string HostManagedID { get; set; }
	}
}

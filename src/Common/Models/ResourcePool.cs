/*
 * Holds one resource pool's CPU and memory usage, reservations, limits and share settings, with
 * nullable types for values that may be absent. It can point to a parent pool through
 * ParentResourcePoolID and to a cluster, vCenter or host through nullable IDs. The two Expandable
 * flags are not nullable, so a new instance reads false for both, and its ManagedStatus starts as
 * Unknown.
 */
using System;

namespace ValteMex.VIM.Common.Models
{
	public class ResourcePool
	{
		public int ID { get; set; }
		public string ManagedObjectID { get; set; }
		public string Name { get; set; }
		public long? CpuMaxUsage { get; set; }
		public long? CpuOverallUsage { get; set; }
		public long? CpuReservationUsed { get; set; }
		public long? CpuReservationUsedForVM { get; set; }
		public long? MemMaxUsage { get; set; }
		public long? MemOverallUsage { get; set; }
		public long? MemReservationUsed { get; set; }
		public long? MemReservationUsedForVM { get; set; }
		public DateTime? LastModifiedTime { get; set; }
		public bool CpuExpandable { get; set; }
		public long? CpuLimit { get; set; }
		public long? CpuReservation { get; set; }
		public string CpuShareLevel { get; set; }
		public int? CpuShareCount { get; set; }
		public bool MemExpandable { get; set; }
		public long? MemLimit { get; set; }
		public long? MemReservation { get; set; }
		public string MemShareLevel { get; set; }
		public int? MemShareCount { get; set; }
		public string ConfigStatus { get; set; }
		public string OverallStatus { get; set; }
		public VimManagedStatus ManagedStatus { get; set; }
		public int? ClusterId { get; set; }
		public int? VCenterId { get; set; }
		public int? HostId { get; set; }
		public int? ParentResourcePoolID { get; set; }
	}
}

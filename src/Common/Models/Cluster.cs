/*
 * Holds one cluster's inventory, capacity, DRS and HA settings and load figures as plain
 * properties, with nullable types for values that may be absent. The four Statistic properties
 * start as empty instances, so a new Cluster reads zeros rather than null. Because they are
 * objects, a change indication leaves them out of the original values it reports.
 */
namespace ValteMex.VIM.Common.Models
{
	public class Cluster
	{
		public int ID { get; set; }
		public string ManagedObjectID { get; set; }
		public int DataCenterID { get; set; }
		public string Name { get; set; }
		public long? TotalMemory { get; set; }
		public long? TotalCPU { get; set; }
		public int? CpuCoreCount { get; set; }
		public int? CpuThreadCount { get; set; }
		public long? EffectiveCpu { get; set; }
		public long? EffectiveMemory { get; set; }
		public string DrsBehaviour { get; set; }
		public bool? DrsStatus { get; set; }
		public int? DrsVmotionRate { get; set; }
		public bool? HaAdmissionControlStatus { get; set; }
		public bool? HaStatus { get; set; }
		public int? HaFailoverLevel { get; set; }
		public string ConfigStatus { get; set; }
		public string OverallStatus { get; set; }
		public VimManagedStatus ManagedStatus { get; set; }
		public Statistic CpuLoad { get; set; } = new Statistic();
		public Statistic CpuUsageMHz { get; set; } = new Statistic();
		public Statistic MemUsage { get; set; } = new Statistic();
		public Statistic MemUsageMB { get; set; } = new Statistic();
		public string TriggeredAlarmDescription { get; set; }
	}
}

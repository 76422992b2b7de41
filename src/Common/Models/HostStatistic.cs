/*
 * One timed sample of a host's VM counts and network load, keyed by HostId; its Statistic
 * properties start empty, so a metric that is never filled reads zero.
 */
using System;

namespace ValteMex.VIM.Common.Models
{
	public class HostStatistic
	{
		public int HostId { get; set; }
		public DateTime SampleTime { get; set; }
		public int VmCount { get; set; }
		public int VmRunningCount { get; set; }
		public Statistic NetworkUtilization { get; set; } = new Statistic();
		public Statistic NetworkUsageRate { get; set; } = new Statistic();
		public Statistic NetworkTransmitRate { get; set; } = new Statistic();
		public Statistic NetworkReceiveRate { get; set; } = new Statistic();
	}
}

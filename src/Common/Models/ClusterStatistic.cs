/*
 * One load sample of a cluster at SampleTime, keyed by ClusterId; each Statistic starts empty, so
 * a metric that is never filled reads 0 for min, max and average.
 */
using System;

namespace ValteMex.VIM.Common.Models
{
	public class ClusterStatistic
	{
		public int ClusterId { get; set; }
		public DateTime SampleTime { get; set; }
		public float Availability { get; set; }
		public Statistic CpuLoad { get; set; } = new Statistic();
		public Statistic CpuUsageMHz { get; set; } = new Statistic();
		public Statistic MemUsage { get; set; } = new Statistic();
		public Statistic MemUsageMB { get; set; } = new Statistic();
	}
}

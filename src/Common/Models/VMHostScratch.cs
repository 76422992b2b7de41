/*
 * Interface octet totals of one host, kept with their SampleTime; either total may be null.
 */
using System;

namespace ValteMex.VIM.Common.Models
{
	public class VMHostScratch
	{
		public DateTime SampleTime { get; set; }
		public float? IfinOctetsTotal { get; set; }
		public float? IfoutOctetsTotal { get; set; }
		public int HostID { get; set; }
	}
}

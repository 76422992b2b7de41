/*
 * Describes a kind of polling task and holds its interval and timeouts as TimeSpan values rather
 * than seconds.
 */
using System;

namespace ValteMex.VIM.Common.Models
{
	public class PollingTaskType
	{
		public int ID { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }
		public TimeSpan PollingInterval { get; set; }
		public TimeSpan JobTimeout { get; set; }
		public TimeSpan APITimeout { get; set; }
	}
}

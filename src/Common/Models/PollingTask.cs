/*
 * One polling task of a node, with nullable host and vCenter IDs. Its timings are whole seconds. A
 * null LastPollStatus is distinct from PollStatus.Unknown, which is 0.
 */
using System;
using ValteMex.VIM.Common.Enums;

namespace ValteMex.VIM.Common.Models
{
	public class PollingTask
	{
		public Guid? PollingJobID { get; set; }
		public int NodeID { get; set; }
		public int PollingTaskTypeID { get; set; }
		public int? HostID { get; set; }
		public int? VCenterID { get; set; }
		public int PollingIntervalSec { get; set; }
		public int JobTimeoutSec { get; set; }
		public int APITimeoutSec { get; set; }
		public DateTime? LastPoll { get; set; }
		public PollStatus? LastPollStatus { get; set; }
		public string LastPollStatusMessage { get; set; }
	}
}

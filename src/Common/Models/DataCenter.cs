/*
 * One data center, tied to its vCenter by VCenterID; a new instance's ManagedStatus is Unknown,
 * which is the enum's zero value.
 */
namespace ValteMex.VIM.Common.Models
{
	public class DataCenter
	{
		public int ID { get; set; }
		public string ManagedObjectID { get; set; }
		public int VCenterID { get; set; }
		public string Name { get; set; }
		public string ConfigStatus { get; set; }
		public string OverallStatus { get; set; }
		public VimManagedStatus ManagedStatus { get; set; }
		public string TriggeredAlarmDescription { get; set; }
	}
}

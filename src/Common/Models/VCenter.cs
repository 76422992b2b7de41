/*
 * One vCenter with its product details, credentials and status. A new instance is NotManaged with
 * Unknown managed status, the zero values of both enums, and NodeID, ServiceURIID and CredentialID
 * stay null until they are assigned.
 */
namespace ValteMex.VIM.Common.Models
{
	public class VCenter
	{
		public int ID { get; set; }
		public int? NodeID { get; set; }
		public string Name { get; set; }
		public string VMwareProductName { get; set; }
		public string VMwareProductVersion { get; set; }
		public long? ServiceURIID { get; set; }
		public long? CredentialID { get; set; }
		public HostStatus HostStatus { get; set; }
		public string Model { get; set; }
		public string Vendor { get; set; }
		public string BuildNumber { get; set; }
		public string BiosSerial { get; set; }
		public string IPAddress { get; set; }
		public string ConnectionState { get; set; }
		public VimManagedStatus ManagedStatus { get; set; }
		public string ManagedStatusMessage { get; set; }
		public string TriggeredAlarmDescription { get; set; }
	}
}

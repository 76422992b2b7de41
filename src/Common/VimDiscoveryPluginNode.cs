using System.Collections.Generic;

namespace ValteMex.VIM.Common
{
	/// <summary>A node found by the discovery plug-in, with its addresses.</summary>
	public class VimDiscoveryPluginNode
	{
		public int? Id { get; set; }
		public int ProfileId { get; set; }
		public int NodeId { get; set; }
		public bool? IsVMWareEsx { get; set; }
		public long? CredentialId { get; set; }
		public long ServiceUriId { get; set; }
		public string ParentVCenterIp { get; set; }
		public string ProductVersion { get; set; }
		public string ProductName { get; set; }

		/// <summary>The <see cref="VirtualizationPlatform"/> as its stored number.</summary>
		public int Platform { get; set; }

		public List<string> IpAddresses { get; set; } = new List<string>();
	}
}

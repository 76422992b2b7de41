/*
 * A stored URI; its long Id has the same type as Host.ServiceURIID and VCenter.ServiceURIID.
 */
namespace ValteMex.VIM.Common.Models
{
	public class ServiceURI
	{
		public long Id { get; set; }
		public string URI { get; set; }
	}
}

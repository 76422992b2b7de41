using ValteMex.Orion.Core.Common.Indications;
using ValteMex.VIM.Common.Models;

namespace ValteMex.VIM.Common.Notification
{
	public class HostIndication : VimIndication<Host>
	{
		public HostIndication(IndicationType indicationType, Host host)
			: base(indicationType, host, null, host.ID)
		{
		}

		public HostIndication(IndicationType indicationType, Host host, Host originalHost)
			: base(indicationType, host, originalHost, host.ID)
		{
		}

		/// <summary>For an entity whose row is gone: only its ID is known.</summary>
		public HostIndication(IndicationType indicationType, int id)
			: base(indicationType, null, null, id)
		{
		}
	}
}

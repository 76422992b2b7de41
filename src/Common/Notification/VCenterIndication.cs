/*
 * Wraps a vCenter in an indication whose entity kind is reported as VCenter. Only the constructor
 * that takes an original vCenter lets a report include Original entries for changed properties.
 */
using ValteMex.Orion.Core.Common.Indications;
using ValteMex.VIM.Common.Models;

namespace ValteMex.VIM.Common.Notification
{
	public class VCenterIndication : VimIndication<VCenter>
	{
		public VCenterIndication(IndicationType indicationType, VCenter vCenter)
			: base(indicationType, vCenter, null, vCenter.ID)
		{
		}

		public VCenterIndication(IndicationType indicationType, VCenter vCenter, VCenter originalVCenter)
			: base(indicationType, vCenter, originalVCenter, vCenter.ID)
		{
		}

		/// <summary>For an entity whose row is gone: only its ID is known.</summary>
		public VCenterIndication(IndicationType indicationType, int id)
			: base(indicationType, null, null, id)
		{
		}
	}
}

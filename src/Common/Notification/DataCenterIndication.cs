/*
 * Builds data center indications for VimIndication to report. When a model is given, the ID is
 * read from it, so passing null to those constructors throws. The three-argument form adds the
 * original values of changed plain properties.
 */
using ValteMex.Orion.Core.Common.Indications;
using ValteMex.VIM.Common.Models;

namespace ValteMex.VIM.Common.Notification
{
	public class DataCenterIndication : VimIndication<DataCenter>
	{
		public DataCenterIndication(IndicationType indicationType, DataCenter dataCenter)
			: base(indicationType, dataCenter, null, dataCenter.ID)
		{
		}

		public DataCenterIndication(IndicationType indicationType, DataCenter dataCenter, DataCenter originalDataCenter)
			: base(indicationType, dataCenter, originalDataCenter, dataCenter.ID)
		{
		}

		/// <summary>For an entity whose row is gone: only its ID is known.</summary>
		public DataCenterIndication(IndicationType indicationType, int id)
			: base(indicationType, null, null, id)
		{
		}
	}
}

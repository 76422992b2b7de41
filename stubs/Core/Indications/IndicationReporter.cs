// Stand-in for the monitoring platform's indication reporting: logs each reported indication with its properties.
using System.Collections.Generic;
using System.Linq;
using ValteMex.Logging;

namespace ValteMex.Orion.Core.Common.Indications
{
	public static class IndicationReporter
	{
		private static readonly Log log = new Log();

		public static void ReportIndication(IndicationType indicationType, string entityType, IDictionary<string, object> properties)
		{
			log.InfoFormat("Indication {0} {1}: {2}", indicationType, entityType,
				string.Join(", ", properties.Select(property => property.Key + "=" + property.Value)));
		}
	}
}

// Stand-in for the monitoring platform's job engine model (a row of its Engines table).
namespace ValteMex.Orion.Core.Common.Models
{
	public class JobEngineInfo
	{
		public int EngineId { get; set; }

		public string ServerName { get; set; }

		public string IPAddress { get; set; }
	}
}

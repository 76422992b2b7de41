// Stand-in for the monitoring platform's node model (a row of its Nodes table).
namespace ValteMex.Orion.Core.Common.Models
{
	public class Node
	{
		public int Id { get; set; }

		public string IpAddress { get; set; }

		public int EngineId { get; set; }
	}

	public class Nodes : Collection<int, Node>
	{
	}
}

/*
 * Warning, high and maximum levels of one threshold type, held as floats.
 */
namespace ValteMex.VIM.Common.Models
{
	public class Threshold
	{
		public long ThresholdId { get; set; }
		public int TypeID { get; set; }
		public float Warning { get; set; }
		public float High { get; set; }
		public float Maximum { get; set; }
	}
}

namespace ValteMex.VIM.Common.Models
{
	/// <summary>Minimum, maximum and average of one metric over a polling interval.</summary>
	public class Statistic
	{
		public double Min { get; set; }

		public double Max { get; set; }

		public double Avg { get; set; }
	}
}

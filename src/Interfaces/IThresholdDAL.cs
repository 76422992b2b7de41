/*
 * Declares a Threshold read by type id, a read of all thresholds as a List, and an update that
 * returns a Threshold.
 */
using System.Collections.Generic;
using ValteMex.VIM.Common.Models;

namespace ValteMex.VIM.Data
{
	/// <summary>The public operations of <see cref="Linq.ThresholdDAL"/>.</summary>
	public interface IThresholdDAL
	{
		Threshold GetThresholdByType(int typeID);
		List<Threshold> GetThresholds();
		Threshold UpdateThreshold(Threshold entity);
	}
}

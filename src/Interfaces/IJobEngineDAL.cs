/*
 * Declares lookups of job engines by ID, with or without polling settings, and of the engine that
 * serves a net object.
 */
using System.Collections.Generic;
using ValteMex.Orion.Core.Common.Models;

namespace ValteMex.VIM.Data
{
	/// <summary>The public operations of <see cref="JobEngineDAL"/>.</summary>
	public interface IJobEngineDAL
	{
		List<JobEngineInfo> EnumerateJobEngine();
		JobEngineInfo GetEngine(int EngineID);
		JobEngineInfo GetEngineWithPollingSettings(int EngineID);
		int GetEngineIdForNetObject(string netObject);
	}
}

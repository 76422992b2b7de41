/*
 * Forwards each job engine call (listing all engines, getting one by ID with or without its
 * polling settings, and finding the engine ID for a net object) to the matching static method of
 * Orion.Core.Common.JobEngineDAL, and adds no logic of its own.
 */
using System.Collections.Generic;
using ValteMex.Orion.Core.Common.Models;

namespace ValteMex.VIM.Data
{
    class JobEngineDAL : IJobEngineDAL
    {
        public List<JobEngineInfo> EnumerateJobEngine()
        {
            return Orion.Core.Common.JobEngineDAL.EnumerateJobEngine();
        }

        public JobEngineInfo GetEngine(int EngineID)
		{
			return Orion.Core.Common.JobEngineDAL.GetEngine(EngineID);
        }

        public JobEngineInfo GetEngineWithPollingSettings(int EngineID)
		{
			return Orion.Core.Common.JobEngineDAL.GetEngineWithPollingSettings(EngineID);
		}

        public int GetEngineIdForNetObject(string netObject)
        {
            return Orion.Core.Common.JobEngineDAL.GetEngineIdForNetObject(netObject);
        }
    }
}

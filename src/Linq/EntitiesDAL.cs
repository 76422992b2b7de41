using System;
using ValteMex.Logging;
using ValteMex.VIM.Common;
using ValteMex.Orion.Common;

namespace ValteMex.VIM.Data.Linq
{
    public class EntitiesDAL
    {
        private static readonly Log log = new Log();

        /// <summary>
        ///  Get total count of all Manages (VCs, DataCenters, Clusters, Hosts without polling, Hosts with polling, Vms on Hosts without polling, VMs on Hosts with polling).
        /// </summary>
        /// <returns>Int32 count.</returns>
        public int GetTotalCountOfManagedEntities()
        {
            // Adds up seven counts joined with UNION ALL, one row per kind of entity. Data
            // centers, clusters and some hosts and VMs count only when they link through inner
            // joins up to an existing vCenter. For example, counts of 2, 3, 1, 2, 4, 10 and 5 give
            // a total of 27. NOLOCK reads uncommitted data, so the total may reflect changes that
            // are still in progress.
            const string sql
                = @"
;WITH SUMTABLE 
AS
(
	SELECT 
		COUNT(DISTINCT VCenterID) AS TotalCount
	FROM VIM_VCenters WITH(NOLOCK)
	UNION ALL
	SELECT 
		COUNT(DISTINCT DC.DataCenterID) AS TotalCount
	FROM VIM_DataCenters AS DC WITH(NOLOCK)
	INNER JOIN VIM_VCenters AS VC WITH(NOLOCK)
	ON
		VC.VCenterID = DC.VCenterID
	UNION ALL	
	SELECT 
		COUNT(DISTINCT CL.ClusterID) AS TotalCount
	FROM VIM_Clusters AS CL WITH(NOLOCK)
	INNER JOIN VIM_DataCenters AS DC WITH(NOLOCK)
	ON
		CL.DataCenterID = DC.DataCenterID
	INNER JOIN VIM_VCenters AS VC WITH(NOLOCK)
	ON
		VC.VCenterID = DC.VCenterID	
	UNION ALL	
	SELECT 
		COUNT(DISTINCT HOST.HostID) AS TotalCount
	FROM VIM_Hosts AS HOST WITH(NOLOCK)
	INNER JOIN VIM_DataCenters AS DC WITH(NOLOCK)
	ON
		HOST.DataCenterID = DC.DataCenterID
	INNER JOIN VIM_VCenters AS VC WITH(NOLOCK)
	ON
		VC.VCenterID = DC.VCenterID	
	WHERE
		HOST.PollingMethod = 0
	UNION ALL	
	SELECT 
		COUNT(DISTINCT HOST.HostID) AS TotalCount
	FROM VIM_Hosts AS HOST WITH(NOLOCK)
	WHERE
		HOST.PollingMethod = 1
	UNION ALL	
	SELECT 
		COUNT(DISTINCT VM.VirtualMachineID) AS TotalCount
	FROM VIM_VirtualMachines AS VM WITH(NOLOCK)
	INNER JOIN VIM_Hosts AS H WITH(NOLOCK)
	ON 
		VM.HostID = H.HostID
	INNER JOIN VIM_DataCenters AS DC WITH(NOLOCK)
	ON 
		H.DataCenterID = DC.DataCenterID
	INNER JOIN VIM_VCenters AS VC WITH(NOLOCK) 
	ON 
		DC.VCenterID = VC.VCenterID
	WHERE 
		H.PollingMethod = 0
	UNION ALL	
	SELECT 
		COUNT(VM.VirtualMachineID) AS TotalCount
	FROM VIM_VirtualMachines AS VM WITH(NOLOCK)
	INNER JOIN VIM_Hosts AS H WITH(NOLOCK)
	ON 
		VM.HostID = H.HostID
	WHERE 
		H.PollingMethod = 1  
)
SELECT SUM(TotalCount) AS TotalCount FROM SUMTABLE";

            try
            {
                using (var cmd = SqlHelper.GetTextCommand(sql))
                {
                    object result = SqlHelper.ExecuteScalar(cmd);

                    // A null or DBNull scalar is reported as 0.
                    if (result != null && result != DBNull.Value)
                        return Convert.ToInt32(result);

                    return 0;
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and returned as 0, so callers cannot tell a failure apart
                // from an empty inventory.
                log.Error(ex.Message, ex);

                return 0;
            }
        }
    }
}

/*
 * Reads discovery-profile settings with plain parameterized SQL through SqlHelper. It answers two
 * questions for a profile: whether ESX polling is on, and which VMware credential IDs the profile
 * references. Each method builds a text command, binds @profileID and runs the command, and the
 * command and result are disposed before the method returns.
 */
using System;
using System.Collections.Generic;
using ValteMex.Orion.Common;

namespace ValteMex.VIM.Data.Db
{
	public class MigrationDAL : IMigrationDAL
	{
		const string POLLESX_QUERY =
@"
SELECT 
	ISNULL(PollESX,CAST(0 AS BIT)) AS PollESX 
FROM DiscoveryProfiles 
WHERE 
	ProfileID = @profileID";
		public bool IsPollEsxEnabled(int profileId)
		{
			using (var cmdPollEsx = SqlHelper.GetTextCommand(POLLESX_QUERY))
			{
				cmdPollEsx.Parameters.AddWithValue("@profileID", profileId);
				using (var reader = SqlHelper.ExecuteReader(cmdPollEsx))
				{
					// Returns false in two cases: no DiscoveryProfiles row matches the ID, or the
					// row's PollESX is NULL, because ISNULL turns NULL into 0 in the query.
					if (reader.Read())
					{
						return reader.GetBoolean(0);
					}
					return false;
				}
			}
		}

		public IEnumerable<long> GetCredentials(int profileId)
		{
			const string QUERY =
@"
SELECT DISTINCT 
    VMwareCredentialID 
FROM DiscoveryProfileVMwareCredentials 
WHERE 
    ProfileID = @profileID";

			List<long> credentialIds = new List<long>();
			using (var cmdCredentials = SqlHelper.GetTextCommand(QUERY))
			{
				cmdCredentials.Parameters.AddWithValue("@profileID", profileId);
				using (var dt = SqlHelper.ExecuteDataTable(cmdCredentials))
				{
					foreach (System.Data.DataRow dr in dt.Rows)
					{
						// NULL credential IDs are skipped. Because of DISTINCT the list holds no
						// duplicates, and a profile with no credentials gives an empty list.
						if (!dr.IsNull(0))
						{
							long credentialId = Convert.ToInt64(dr[0]);
							credentialIds.Add(credentialId);
						}
					}
				}
			}

			return credentialIds;
		}
	}
}

/*
 * Stores discovery plugin nodes and their IP addresses in two tables, VIM_DiscoveryPluginNodes and
 * VIM_DiscoveryPluginIpAddresses, whose address rows refer to a node row's Id. A read selects the
 * nodes for one profile and platform, loads that profile's addresses in a single second query, and
 * attaches them to each node by Id. Saves and deletes run inside
 * DBHelper.ExecuteWithinTransaction, which hands one connection and transaction to the private
 * helpers. A save always inserts: it writes the node, takes the generated Id, and only then writes
 * the node's addresses under that Id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.SqlClient;

using ValteMex.VIM.Common;
using ValteMex.VIM.Common.Helpers;

using ValteMex.Logging;
using ValteMex.Orion.Common;

namespace ValteMex.VIM.Data.Db
{
    public class VimDiscoveryDAL : IVimDiscoveryDAL
    {
        private static readonly Log log = new Log();

        public IEnumerable<VimDiscoveryPluginNode> GetVimDiscoveryPluginNodes(int profileId, VirtualizationPlatform platform)
        {
            var nodes = new List<VimDiscoveryPluginNode>();

            // ReadNode reads columns by position 0 to 9, so the order of this SELECT list must
            // stay in step with it.
            var sql = @"
SELECT 
    Id, ProfileId, NodeId, 
    VMwareESX, CredentialId, ServiceURIID, 
    ParentVCenterIp, ProductVersion, ProductName, PlatformID
FROM dbo.VIM_DiscoveryPluginNodes 
WHERE 
    ProfileId=@ProfileId AND PlatformID=@PlatformID";

            using (var command = SqlHelper.GetTextCommand(sql))
            {
                command.Parameters.Add("@ProfileId", SqlDbType.Int).Value = profileId;
                command.Parameters.Add("@PlatformID", SqlDbType.Int).Value = (int)platform;

                using (var reader = SqlHelper.ExecuteReader(command))
                {
                    while (reader.Read())
                    {
                        nodes.Add(ReadNode(reader));
                    }
                }
            }

            // Addresses are filtered by profile only, so the dictionary can hold keys for nodes of
            // other platforms; those keys are never looked up.
            var ipAddresses = ReadIpAddresses(profileId);

            // A node with no address rows gets its own new empty list, so IpAddresses is never
            // null after this method returns.
            Func<int, List<string>> getAddresses = delegate(int id)
                {
                    List<string> list;

                    if (!ipAddresses.TryGetValue(id, out list))
                    {
                        list = new List<string>();
                    }

                    return list;
                };

            // ReadNode always sets Id from a non-null column, so the -1 fallback only satisfies
            // the nullable type here.
            nodes.ForEach(n => n.IpAddresses = getAddresses(n.Id ?? -1));

            return nodes;
        }

        public void SaveVimDiscoveryPluginNode(VimDiscoveryPluginNode node)
        {
            DBHelper.ExecuteWithinTransaction((cn, tr) => SaveNode(node, cn, tr));
        }

        public void SaveVimDiscoveryPluginNodes(IEnumerable<VimDiscoveryPluginNode> vimDiscoveryPluginNodes)
        {
            // All nodes and their addresses are written through the same connection and
            // transaction, one insert per node and per address.
            DBHelper.ExecuteWithinTransaction((cn, tr) => SaveNodes(vimDiscoveryPluginNodes, cn, tr));
        }

        public void DeleteVimDiscoveryPluginNodes(int profileId, VirtualizationPlatform platform)
        {
            DBHelper.ExecuteWithinTransaction((cn, tr) => DeleteNodesAndIpAddresses(profileId, platform, cn, tr));
        }

        private void DeleteNodesAndIpAddresses(int profileId, VirtualizationPlatform platform, SqlConnection conn, SqlTransaction tr)
        {
            // Addresses go first because this subquery finds them through their node rows;
            // deleting the nodes first would leave the subquery empty and the address rows in
            // place.
            using (var cmd = SqlHelper.GetTextCommand(@"delete from VIM_DiscoveryPluginIpAddresses
  where VIM_DiscoveryPluginNodes_Id in (select Id from VIM_DiscoveryPluginNodes where ProfileId = @ProfileId and PlatformID = @PlatformID)"))
            {
                cmd.Parameters.Add("@ProfileId", SqlDbType.Int).Value = profileId;
                cmd.Parameters.Add("@PlatformID", SqlDbType.Int).Value = (int)platform;
                SqlHelper.ExecuteNonQuery(cmd, conn, tr);
            }

            using (var cmd = SqlHelper.GetTextCommand("delete from VIM_DiscoveryPluginNodes where ProfileId=@ProfileId and PlatformID = @PlatformID"))
            {
                cmd.Parameters.Add("@ProfileId", SqlDbType.Int).Value = profileId;
                cmd.Parameters.Add("@PlatformID", SqlDbType.Int).Value = (int)platform;
                SqlHelper.ExecuteNonQuery(cmd, conn, tr);
            }
        }

        private void SaveNodes(
            IEnumerable<VimDiscoveryPluginNode> vimDiscoveryPluginNodes, 
            SqlConnection conn, 
            SqlTransaction tr)
        {
            foreach (var node in vimDiscoveryPluginNodes)
            {
                SaveNode(node, conn, tr);
            }
        }

        /// <summary>
        /// Always inserts a new row, never updates: saving the same node twice creates two rows and
        /// replaces node.Id with the second Id.
        /// </summary>
        private void SaveNode(
            VimDiscoveryPluginNode node, 
            SqlConnection conn, 
            SqlTransaction tr)
        {
            // SCOPE_IDENTITY returns the identity created by this insert in the current scope,
            // which the output parameter carries back to the caller.
            const string SQL = @"
insert into VIM_DiscoveryPluginNodes
(
    NodeId, ProfileId, VMwareESX, 
    CredentialId, ServiceURIID, ParentVCenterIp,
    ProductVersion, ProductName, PlatformID
) 
values 
(
    @NodeId, @ProfileId, @VMwareESX, 
    @CredentialId, @ServiceURIID, @ParentVCenterIp,
    @ProductVersion, @ProductName, @PlatformID
)

SET @GeneratedId = SCOPE_IDENTITY()
";

            using (var cmd = SqlHelper.GetTextCommand(SQL))
            {
                cmd.Parameters.Add("@NodeId", SqlDbType.Int).Value = node.NodeId;
                cmd.Parameters.Add("@ProfileId", SqlDbType.Int).Value = node.ProfileId;
                cmd.Parameters.Add("@VMwareESX", SqlDbType.Bit).Value = node.IsVMWareEsx;
                cmd.Parameters.Add("@CredentialId", SqlDbType.BigInt).Value = node.CredentialId;
                cmd.Parameters.Add("@ServiceURIID", SqlDbType.BigInt).Value = node.ServiceUriId;
                cmd.Parameters.Add("@ParentVCenterIp", SqlDbType.NVarChar).Value = node.ParentVCenterIp;
                cmd.Parameters.Add("@ProductVersion", SqlDbType.NVarChar).Value = node.ProductVersion;
                cmd.Parameters.Add("@ProductName", SqlDbType.NVarChar).Value = node.ProductName;
                cmd.Parameters.Add("@PlatformID", SqlDbType.Int).Value = node.Platform;

                var p = cmd.Parameters.Add("@GeneratedId", SqlDbType.Int);
                p.Direction = ParameterDirection.Output;

                // ADO.NET treats a parameter whose Value is null as not supplied, so null
                // properties become DBNull to store SQL NULL; the unset output parameter matches
                // this filter too.
                foreach (var item in cmd.Parameters.Cast<SqlParameter>().Where(item => item.Value == null))
                {
                    item.Value = DBNull.Value;
                }

                SqlHelper.ExecuteNonQuery(cmd, conn, tr);

                // The output value exists only after execution, so node.Id is set here and the
                // address inserts below depend on it.
                node.Id = Convert.ToInt32(p.Value);
            }

            // Each address row needs the node's new Id as its foreign key, so these inserts must
            // follow the node insert.
            foreach (var ip in node.IpAddresses)
            {
                SaveIpAddress(node.Id.Value, ip, conn, tr);
            }
        }

        private void SaveIpAddress(int id, string ipAddress, SqlConnection conn, SqlTransaction tr)
        {
            const string SQL = @"insert into VIM_DiscoveryPluginIpAddresses(VIM_DiscoveryPluginNodes_Id, IpAddress) 
values (@NodeId, @IpAddress)";

            using (var cmd = SqlHelper.GetTextCommand(SQL))
            {
                cmd.Parameters.Add("@NodeId", SqlDbType.Int).Value = id;
                cmd.Parameters.Add("@IpAddress", SqlDbType.NVarChar).Value = ipAddress;
                SqlHelper.ExecuteNonQuery(cmd, conn, tr);
            }
        }

        /// <summary>
        /// Nullable columns map to null, except Platform, which becomes 0 when NULL; Id, ProfileId,
        /// NodeId and ServiceUriId are read without a null check.
        /// </summary>
        private VimDiscoveryPluginNode ReadNode(IDataReader reader)
        {
            return new VimDiscoveryPluginNode
            {
                Id = reader.GetInt32(0),
                ProfileId = reader.GetInt32(1),
                NodeId = reader.GetInt32(2),
                IsVMWareEsx = !reader.IsDBNull(3) ? reader.GetBoolean(3) : (bool?)null,
                CredentialId = !reader.IsDBNull(4) ? reader.GetInt64(4) : (long?)null,
                ServiceUriId = reader.GetInt64(5),
                ParentVCenterIp = !reader.IsDBNull(6) ? reader.GetString(6) : null,
                ProductVersion = !reader.IsDBNull(7) ? reader.GetString(7) : null,
                ProductName = !reader.IsDBNull(8) ? reader.GetString(8) : null,
                Platform = !reader.IsDBNull(9) ? reader.GetInt32(9) : 0,
            };
        }

        private IDictionary<int, List<string>> ReadIpAddresses(int profileId)
        {
            var ipAddresses = new Dictionary<int, List<string>>();

            const string SQL = @"
SELECT 
	VIM_DiscoveryPluginNodes_Id, 
	IpAddress 
FROM dbo.VIM_DiscoveryPluginIpAddresses AS ADDRESSES
INNER JOIN dbo.VIM_DiscoveryPluginNodes AS NODES
ON
	NODES.Id = ADDRESSES.VIM_DiscoveryPluginNodes_Id
WHERE
	NODES.ProfileId = @ProfileId";

            using (var cmd = SqlHelper.GetTextCommand(SQL))
            {
                cmd.Parameters.Add("@ProfileId", SqlDbType.Int).Value = profileId;

                using (var rdr = SqlHelper.ExecuteReader(cmd))
                {
                    while (rdr.Read())
                    {
                        var ip = new KeyValuePair<int, String>(rdr.GetInt32(0), rdr.GetString(1));
                        List<string> list;

                        if (ipAddresses.TryGetValue(ip.Key, out list))
                        {
                            list.Add(ip.Value);
                        }
                        else
                        {
                            list = new List<string> { ip.Value };
                            ipAddresses.Add(ip.Key, list);
                        }
                    }
                }
            }

            return ipAddresses;
        }
    }
}

using System.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using ValteMex.VIM.Common;
using ValteMex.Orion.Common;
using ValteMex.Orion.Core.Common.Models;
using ValteMex.VIM.Common.Helpers;

namespace ValteMex.VIM.Data.Linq
{
    /// <summary>
    /// Class that encapsulates database access to VIM_DiscoveredNodes and Nodes tables
    /// </summary>
    public class DiscoveredNodeDAL : IDiscoveredNodeDAL
    {
        /// <summary>
        /// Deletes all nodes from discovered_node table
        /// </summary>
        public void DeleteDiscoveredNodes()
        {
            // Deletes every row in the table, whatever probe job it belongs to.
            using (var command = SqlHelper.GetTextCommand("DELETE VIM_DiscoveredNodes"))
            {
                SqlHelper.ExecuteNonQuery(command);
            }                        
        }

        /// <summary>
        /// Deletes all nodes from discovered_node table with specified probeJobId
        /// </summary>
        public void DeleteDiscoveredNodes(Guid probeJobId)
        {
            using (var command = SqlHelper.GetTextCommand("DELETE VIM_DiscoveredNodes WHERE ProbeJobID=@ProbeJobID"))
            {
                // The typed UniqueIdentifier parameter keeps the Guid out of the SQL text.
                command.Parameters.Add("@ProbeJobID", SqlDbType.UniqueIdentifier).Value = probeJobId;
                SqlHelper.ExecuteNonQuery(command);
            }            
        }

        /// <summary>
        /// Selects all nodes from nodes related to the nodes in teh discovered_nodes table with the same probeJobID
        /// </summary>                                     
        public Nodes SelectFromDiscoveredNodes(Guid probeJobId)
        {
            // The LEFT JOIN still returns a row for a discovered node that has no matching Nodes
            // row, with NULL NodeID, IP_Address and EngineID, and the node factory receives that
            // row as is.
            const string SQL = "SELECT n.NodeID, n.IP_Address, n.EngineID FROM VIM_DiscoveredNodes dn LEFT JOIN Nodes n ON (n.NodeID=dn.NodeID) WHERE dn.ProbeJobID=@ProbeJobID";
            // Each row is turned into a node by the CreateNode factory of the INodeDAL registered
            // in the ServiceLocator.
            return Collection<int, Node>.FillCollection<Nodes, bool>(
                    ServiceLocator.GetService<INodeDAL>().CreateNode,
                    SQL,
                    new SqlParameter[] { new SqlParameter("@ProbeJobID", probeJobId) },
                    new bool[2]);           
        }        
        
        /// <summary>
        /// Inserts nodes into discovered_nodes table with specified probejob_id and node_id
        /// </summary>
        /// <remarks>
        /// If some nodes already exist in discovered_nodes table with different probejob_id, we update 
        /// probejob_id for them
        /// Otherwise we insert new nodes into it
        /// </remarks>
        /// <param name="nodeIds"></param>
        /// <param name="probeJobId"></param>
        public void InsertToDiscoveredNodes(IEnumerable<int> nodeIds, Guid probeJobId)
        {
            // A null sequence is ignored. ToArray reads the sequence only once, so a lazy source
            // is not run again by the query and the copy below.
            if (nodeIds != null)
            {
                var ids = nodeIds.ToArray();
                InsertToDiscoveredNodes(ids, probeJobId);
            }
        }

        /// <summary>
        /// Inserts nodes into discovered_nodes table with specified probejob_id and node_id
        /// </summary>
        /// <remarks>
        /// If some nodes already exist in discovered_nodes table with different probejob_id, we update 
        /// probejob_id for them
        /// Otherwise we insert new nodes into it
        /// </remarks>
        /// <param name="nodeIds"></param>
        /// <param name="probeJobId"></param>
        public void InsertToDiscoveredNodes(int[] nodeIds, Guid probeJobId)
        {
            // Null or empty input returns before any data context is opened.
            if (nodeIds == null || nodeIds.Length == 0)
                return;

            // This works on a copy, so removing ids that were updated never changes the caller's
            // array. The ids left in it at the end are the ones to insert.
            var actualNodeIds = new List<int>(nodeIds);

            using (var dataContext = DALHelper.GetDataContext())
            {
                // update nodes
                var updatedNodes =
                    dataContext.VIM_DiscoveredNodes
                        .Where(ds => nodeIds.Contains(ds.NodeID));

                // Enumerating runs the query for the rows whose NodeID is in nodeIds. Setting
                // ProbeJobID on a tracked row moves it to the new job instead of adding a second
                // row for the same node.
                foreach (var node in updatedNodes)
                {
                    // update
                    node.ProbeJobID = probeJobId;

                    // point out that this node has been already updated
                    actualNodeIds.Remove(node.NodeID);
                }

                // insert new nodes
                foreach (var id in actualNodeIds)
                {
                    // Only nodes that had no row before reach this point.
                    var insertedNode = new VIM_DiscoveredNode { NodeID = id, ProbeJobID = probeJobId };
                    dataContext.VIM_DiscoveredNodes.InsertOnSubmit(insertedNode);
                }

                // Updates and inserts go to the database in a single SubmitChanges call. Nothing
                // is written before this line.
                dataContext.SubmitChanges();
            }
        }
    }
}

/*
 * Keeps one scratch record per host, holding a sample time and the total inbound and outbound
 * interface octet counters. GetHostScratch loads the record for a host ID into a model.
 * InsertUpdateHostScratch finds the record by HostID, then inserts it when it is absent or
 * overwrites it when present, and saves. The two MapProperties overloads copy the same four fields
 * in opposite directions, and the argument order picks the direction.
 */
using System.Linq;
using ValteMex.VIM.Common;
using ValteMex.VIM.Common.Models;

namespace ValteMex.VIM.Data.Linq
{
    public class HostScratchDAL : IHostScratchDAL
    {
        #region MapProperties
        private static void MapProperties(VIM_HostScratch dbObject, VMHostScratch vmHostScratch)
        {
            dbObject.SampleTime = vmHostScratch.SampleTime;
            dbObject.ifinOctetsTotal = vmHostScratch.IfinOctetsTotal;
            dbObject.ifoutOctetsTotal = vmHostScratch.IfoutOctetsTotal;
            dbObject.HostID = vmHostScratch.HostID;
        }

        private static void MapProperties(VMHostScratch vmHostScratch, VIM_HostScratch dbObject)
        {
            vmHostScratch.SampleTime = dbObject.SampleTime;
            vmHostScratch.IfinOctetsTotal = dbObject.ifinOctetsTotal;
            vmHostScratch.IfoutOctetsTotal = dbObject.ifoutOctetsTotal;
            vmHostScratch.HostID = dbObject.HostID;
        }

        private static VMHostScratch CreateModel(VIM_HostScratch dbObject)
        {
            VMHostScratch result = new VMHostScratch();
            MapProperties(result, dbObject);
            return result;
        }
        #endregion

        #region InterfaceMember
        public VMHostScratch GetHostScratch(int hostId)
        {
            using (var dataContext = DALHelper.GetDataContext())
            {
                // FirstOrDefault yields null when no row has this host ID, and callers receive
                // that null rather than an exception.
                var vmHostScratch = dataContext.VIM_HostScratches.FirstOrDefault(record => record.HostID == hostId);
                if (vmHostScratch == null)
                {
                    return null;
                }
                return CreateModel(vmHostScratch);
            }
        }

        public int InsertUpdateHostScratch(VMHostScratch vmHostScratch)
        {
            if (vmHostScratch == null)
            {
                // -1 reports both a null argument and a failed save, and any other return value is
                // the host ID.
                return -1;
            }

            using (var dataContext = DALHelper.GetDataContext())
            {
                var hostScratchDb = dataContext.VIM_HostScratches.FirstOrDefault(s => s.HostID == vmHostScratch.HostID);
                
                
                if (hostScratchDb == null)
                {
                    hostScratchDb = new VIM_HostScratch();
                    MapProperties(hostScratchDb, vmHostScratch);
                    dataContext.VIM_HostScratches.InsertOnSubmit(hostScratchDb);
                }
                else
                {
                    // The row came from this data context, so changing its fields is enough for
                    // Save to write an update; no InsertOnSubmit is needed.
                    MapProperties(hostScratchDb, vmHostScratch);
                }

                // Both paths copy HostID from the model, so on success the caller gets back its
                // own host ID, for example 42 for host 42.
                return DALHelper.Save(dataContext) ? hostScratchDb.HostID : -1;
            }
        }
        #endregion
    }
}

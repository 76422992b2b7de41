/*
 * Bulk-copies host statistics into VIM_HostStatistics_Detail. Items whose HostId is not above zero
 * are dropped. The rest are exposed as rows through an EnumerableDataReader whose column values
 * come from EnumerableDataReaderValues, and SqlHelper.ExecuteBulkCopy writes them to the table.
 * The column name list and the switch indices must stay in the same order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using ValteMex.Logging;
using ValteMex.Orion.Core.Common.Data;
using ValteMex.Orion.Common;
using ValteMex.VIM.Common.Models;

namespace ValteMex.VIM.Data.Sql
{

    public class HostStatisticBulkDAL : IHostStatisticBulkDAL
    {
        private static readonly Log log = new Log();

        public void BulkInsertHostStatistic(IEnumerable<HostStatistic> items)
        {
            if (items == null) return;

            // The filter is lazy, so each Count call runs it over items again. With three items
            // whose HostId is 4, 0 and 9, the count is 2, and the item with 0 never reaches the
            // table.
            IEnumerable<HostStatistic> filteredItems = items.Where(i => i.HostId > 0);
            if (filteredItems.Count() == 0)
            {
                log.Info("There is no item for bulk insert to VIM_HostStatistics_Detail table.");
                return;
            }

            log.InfoFormat("Starting bulk insert of {0} VIM_HostStatistics_Detail items", filteredItems.Count());


            // The name at position n is the column for the value returned by switch case n, so a
            // new column needs both a name and a case at the same position.
            SinglePropertyAccessor<HostStatistic> converter = new SinglePropertyAccessor<HostStatistic>(EnumerableDataReaderValues, new string[]{
                "HostID",
                "DateTime",
                "VmCount",
                "VmRunningCount",
                "MinNetworkUtilization",
                "MaxNetworkUtilization",
                "AvgNetworkUtilization",
                "MinNetworkUsageRate",
                "MaxNetworkUsageRate",
                "AvgNetworkUsageRate",
                "MinNetworkTransmitRate",
                "MaxNetworkTransmitRate",
                "AvgNetworkTransmitRate",
                "MinNetworkReceiveRate",
                "MaxNetworkReceiveRate",
                "AvgNetworkReceiveRate"
            });

            using (IDataReader reader = new EnumerableDataReader<HostStatistic>(converter, filteredItems))
            {
                SqlHelper.ExecuteBulkCopy("VIM_HostStatistics_Detail", reader, SqlBulkCopyOptions.Default);
            }

            log.InfoFormat("Bulk insert of {0} VIM_HostStatistics_Detail items finished", filteredItems.Count());
        }

        /// <summary>
        /// Maps a column index to one statistic value. Each of the four network measures fills
        /// three columns in Min, Max, Avg order, so indices 4 to 15 form groups of three. Any other
        /// index throws.
        /// </summary>
        private object EnumerableDataReaderValues(int index, HostStatistic item)
        {
            switch (index)
            {
                case 0: return item.HostId;
                case 1: return item.SampleTime;
                case 2: return item.VmCount;
                case 3: return item.VmRunningCount;

                case 4: return item.NetworkUtilization.Min;
                case 5: return item.NetworkUtilization.Max;
                case 6: return item.NetworkUtilization.Avg;

                case 7: return item.NetworkUsageRate.Min;
                case 8: return item.NetworkUsageRate.Max;
                case 9: return item.NetworkUsageRate.Avg;

                case 10: return item.NetworkTransmitRate.Min;
                case 11: return item.NetworkTransmitRate.Max;
                case 12: return item.NetworkTransmitRate.Avg;

                case 13: return item.NetworkReceiveRate.Min;
                case 14: return item.NetworkReceiveRate.Max;
                case 15: return item.NetworkReceiveRate.Avg;

                default:
                    throw new ArgumentOutOfRangeException("index", index, "Value not supported");
            }
        }
    }
}

/*
 * Runs the data layer end to end: it inserts a vCenter, a data center under it and a host under
 * that, reads the host back, prints it and deletes it, then refreshes the new-nodes notification.
 * Each insert returns an object whose ID becomes the parent key of the next row.
 */
using System;
using ValteMex.VIM.Common;
using ValteMex.VIM.Common.Models;
using ValteMex.VIM.Data;

namespace ValteMex.VIM.Example
{
	/// <summary>
	/// Uses the data layer as the module does, against the SQL Server that ORION_CONNECTION_STRING
	/// names, with both schema scripts applied.
	/// </summary>
	public static class Program
	{
		public static void Main()
		{
			var vCenter = ServiceLocator.GetService<IVCenterDAL>().InsertVCenter(new VCenter { Name = "vcenter-01", IPAddress = "127.0.0.2" });
			var dataCenter = ServiceLocator.GetService<IDataCenterDAL>().InsertDataCenter(new DataCenter { ManagedObjectID = "datacenter-2", VCenterID = vCenter.ID, Name = "Lab" });

			var hostDal = ServiceLocator.GetService<IHostDAL>();
			hostDal.InsertHost(new Host
			{
				ManagedObjectID = "host-10",
				HostName = "esx-01",
				DataCenterID = dataCenter.ID,
				IPAddress = "127.0.0.3",
				IPAddresses = { "127.0.0.4", "127.0.0.5" }
			});

			// The lookup goes by the vCenter's ID, not the data center's, together with the
			// managed object ID given on insert.
			var host = hostDal.GetHostByMOID(vCenter.ID, "host-10");
			Console.WriteLine("Host {0} ({1}): {2}, also {3}", host.HostName, host.ID, host.IPAddress, string.Join(", ", host.IPAddresses));
			hostDal.DeleteHost(host.ID);

			ServiceLocator.GetService<INotificationsManager>().UpdateNewNodesFoundNotification(3, VirtualizationPlatform.VMware);
		}
	}
}

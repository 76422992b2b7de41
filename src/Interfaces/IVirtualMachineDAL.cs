/*
 * Declares VirtualMachine reads by id, UUID, config file path, host or node, with single and batch
 * writes and deletes. It also declares node id lookups by IP address or virtual machine id, a
 * count, and two licensing calls. The batch UUID read returns a dictionary keyed by Guid.
 */
using System;
using System.Collections.Generic;
using ValteMex.VIM.Common.Models;

namespace ValteMex.VIM.Data
{
	/// <summary>The public operations of <see cref="Linq.VirtualMachineDAL"/>.</summary>
	public interface IVirtualMachineDAL
	{
		VirtualMachine GetVirtualMachine(int virtualMachineId);
		VirtualMachine GetVirtualMachineByUUID(Guid uuid);
		VirtualMachine GetVirtualMachineByConfigFilePath(String path);
		Dictionary<Guid, VirtualMachine> GetVirtualMachinesByUUIDs(IEnumerable<Guid> uuids);
		IEnumerable<VirtualMachine> GetVirtualMachinesByHost(Int32 hostId);
		VirtualMachine InsertVirtualMachine(VirtualMachine virtualMachine);
		void UpdateVirtualMachine(VirtualMachine virtualMachine);
		VirtualMachine InsertUpdateVirtualMachine(VirtualMachine virtualMachine);
		IEnumerable<VirtualMachine> InsertUpdateVirtualMachines(IEnumerable<VirtualMachine> virtualMachines);
		void DeleteVirtualMachine(Int32 virtualMachineId);
		void DeleteVirtualMachineList(IEnumerable<Int32> ids);
		IEnumerable<VirtualMachine> GetVirtualMachinesByNode(Int32 nodeId);
		Int32 GetNodeIDByIPAddress(String ipAddress);
		Int32 GetNodeIDByVirtualMachineID(Int32 virtualMachineId);
		Int32 GetVirtualMachinesCount();
		/// <summary>
		/// Overload that takes an Int32 count; the one below takes no argument.
		/// </summary>
		void SetVirtualMachinesLicensed(Int32 count);
		void SetVirtualMachinesLicensed();
	}
}

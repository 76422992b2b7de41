/*
 * Builds virtual machine indications. Given an original model, a report lists changed plain
 * properties such as UUID or the DB state strings, and skips objects such as GuestState and the
 * Statistic values.
 */
using ValteMex.Orion.Core.Common.Indications;
using ValteMex.VIM.Common.Models;

namespace ValteMex.VIM.Common.Notification
{
	public class VirtualMachineIndication : VimIndication<VirtualMachine>
	{
		public VirtualMachineIndication(IndicationType indicationType, VirtualMachine virtualMachine)
			: base(indicationType, virtualMachine, null, virtualMachine.ID)
		{
		}

		public VirtualMachineIndication(IndicationType indicationType, VirtualMachine virtualMachine, VirtualMachine originalVirtualMachine)
			: base(indicationType, virtualMachine, originalVirtualMachine, virtualMachine.ID)
		{
		}

		/// <summary>For an entity whose row is gone: only its ID is known.</summary>
		public VirtualMachineIndication(IndicationType indicationType, int id)
			: base(indicationType, null, null, id)
		{
		}
	}
}

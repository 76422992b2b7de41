using System;

namespace ValteMex.VIM.Common.Models
{
	/// <summary>A virtual machine's power state as stored (for example "poweredOn") and the state type it gives.</summary>
	public class VirtualMachineState
	{
		public VirtualMachineState(string stored)
		{
			Value = stored;
		}

		/// <summary>The stored power-state text.</summary>
		public string Value { get; private set; }

		public VirtualMachineStateType StateType
		{
			get
			{
				if (string.Equals(Value, "poweredOn", StringComparison.OrdinalIgnoreCase))
				{
					return VirtualMachineStateType.Up;
				}
				return string.Equals(Value, "poweredOff", StringComparison.OrdinalIgnoreCase) ? VirtualMachineStateType.Down : VirtualMachineStateType.Unknown;
			}
		}
	}

	/// <summary>A virtual machine's guest state as stored.</summary>
	public class GuestState
	{
		public GuestState(string stored)
		{
			Value = stored;
		}

		/// <summary>The stored guest-state text.</summary>
		public string Value { get; private set; }
	}
}

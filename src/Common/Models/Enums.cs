namespace ValteMex.VIM.Common.Models
{
	/// <summary>Managed status of a virtual entity, stored as its number.</summary>
	public enum VimManagedStatus
	{
		Unknown = 0,
		Up = 1,
		Down = 2,
		Warning = 3
	}

	/// <summary>State of a host's or vCenter's monitoring, stored as its number.</summary>
	public enum HostStatus
	{
		NotManaged = 0,
		ManageLater = 1,
		MissingCredentials = 2,
		BadCredentials = 3
	}

	/// <summary>How a host is polled, stored as its number.</summary>
	public enum HostPollingMethod
	{
		/// <summary>Polled through its vCenter.</summary>
		VCenter = 0,

		/// <summary>Polled directly.</summary>
		Direct = 1
	}

	public enum VirtualMachineStateType
	{
		Unknown,
		Up,
		Down
	}
}

namespace ValteMex.VIM.Common
{
	/// <summary>Virtualization platform, stored as its number (PlatformID columns).</summary>
	public enum VirtualizationPlatform
	{
		VMware = 0,
		HyperV = 1,
		VMwareVim = 2
	}
}

namespace ValteMex.VIM.Common.Enums
{
	/// <summary>Outcome of a polling task's last poll, stored as its number.</summary>
	public enum PollStatus
	{
		Unknown = 0,
		Success = 1,
		Failed = 2
	}
}

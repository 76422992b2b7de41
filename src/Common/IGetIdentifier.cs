namespace ValteMex.VIM.Common
{
	/// <summary>An entity that exposes its identifier.</summary>
	public interface IGetIdentifier<T>
	{
		T ID { get; }
	}
}

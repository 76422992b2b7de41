// Stand-in for the monitoring platform's indication types.
namespace ValteMex.Orion.Core.Common.Indications
{
	public enum IndicationType
	{
		Create,
		Update,
		Delete,
		Created,
		Updated,
		Deleted,
		VirtualElementAdd,
		VirtualElementChanged,
		VirtualElementDelete
	}
}

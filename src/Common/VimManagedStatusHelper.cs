using System;
using ValteMex.VIM.Common.Models;

namespace ValteMex.VIM.Common
{
	public static class VimManagedStatusHelper
	{
		/// <summary>Maps a stored managed status to the enum; a number the enum does not define gives its default.</summary>
		public static VimManagedStatus ParseDatabaseValue(int value)
		{
			return Enum.IsDefined(typeof(VimManagedStatus), value) ? (VimManagedStatus)value : default(VimManagedStatus);
		}
	}
}

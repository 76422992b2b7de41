// Stand-in for the monitoring platform's locale handling: runs code under the platform's primary locale.
using System;
using System.Globalization;
using System.Threading;

namespace ValteMex.Orion.Core.Common.i18n
{
	public sealed class LocaleThreadState : IDisposable
	{
		/// <summary>Setting that names the platform's primary locale; en-US without it.</summary>
		public const string PrimaryLocaleVariable = "ORION_PRIMARY_LOCALE";

		private readonly CultureInfo previousCulture;
		private readonly CultureInfo previousUICulture;

		private LocaleThreadState()
		{
			previousCulture = Thread.CurrentThread.CurrentCulture;
			previousUICulture = Thread.CurrentThread.CurrentUICulture;
		}

		/// <summary>Switches the thread's culture to the primary locale; Dispose puts the previous one back.</summary>
		public static IDisposable EnsurePrimaryLocale()
		{
			var state = new LocaleThreadState();
			var primary = CultureInfo.GetCultureInfo(Environment.GetEnvironmentVariable(PrimaryLocaleVariable) ?? "en-US");
			Thread.CurrentThread.CurrentCulture = primary;
			Thread.CurrentThread.CurrentUICulture = primary;
			return state;
		}

		public void Dispose()
		{
			Thread.CurrentThread.CurrentCulture = previousCulture;
			Thread.CurrentThread.CurrentUICulture = previousUICulture;
		}
	}
}

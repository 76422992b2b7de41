using System;
using System.Diagnostics;
using System.Linq;
using System.Text;
using ValteMex.Orion.Core.Common.Indications;
using ValteMex.VIM.Common.Models;
using ValteMex.VIM.Common.Notification;
using Xunit;

namespace ValteMex.VIM.Data.Tests
{
	/// <summary>Reads what an indication hands to the platform's reporting, through the trace it logs to.</summary>
	public class IndicationTests
	{
		/// <summary>
		/// The two hosts differ only in HostName and NodeID (12 against null). CpuMhz is equal on
		/// both and is absent from the expected report.
		/// </summary>
		private readonly Host original = new Host { ID = 5, HostName = "esx1", CpuMhz = 2000, NodeID = 12 };
		private readonly Host changed = new Host { ID = 5, HostName = "esx2", CpuMhz = 2000, NodeID = null };

		[Fact]
		public void ReportIndication_CarriesTheOriginalValuesOfTheChangedProperties()
		{
			string reported = Report(() => new HostIndication(IndicationType.VirtualElementChanged, changed, original).ReportIndication());

			Assert.Equal("Indication VirtualElementChanged Host: ID=5, Original.NodeID=12, Original.HostName=esx1", reported);
		}

		[Fact]
		public void ReportIndication_WithoutPropertiesCarriesTheIdAlone()
		{
			string reported = Report(() => new HostIndication(IndicationType.VirtualElementChanged, changed, original).ReportIndication(false));

			Assert.Equal("Indication VirtualElementChanged Host: ID=5", reported);
		}

		private static string Report(Action report)
		{
			var listener = new CapturingListener();
			// Trace.Listeners is shared by the whole process. The listener is removed in finally,
			// so a report that throws does not leave it capturing output for later tests.
			Trace.Listeners.Add(listener);
			try
			{
				report();
			}
			finally
			{
				Trace.Listeners.Remove(listener);
			}
			// The filter skips other trace output from the same run. Single fails the test when no
			// matching line or more than one appears.
			return listener.Lines.Single(line => line.StartsWith("Indication ", StringComparison.Ordinal) && line.Contains("Host:"));
		}

		private sealed class CapturingListener : TraceListener
		{
			private readonly StringBuilder text = new StringBuilder();

			public string[] Lines
			{
				// Writes may come from other threads, hence the lock. Splitting on '\n' leaves an
				// empty last entry, which the filter in Report drops.
				get { lock (text) { return text.ToString().Split('\n'); } }
			}

			public override void Write(string message)
			{
				lock (text) { text.Append(message); }
			}

			public override void WriteLine(string message)
			{
				lock (text) { text.Append(message).Append('\n'); }
			}

			/// <summary>
			/// Log passes its level as the category. TraceListener's default writes it in front of
			/// the message, so dropping it keeps each line starting with "Indication".
			/// </summary>
			public override void WriteLine(string message, string category)
			{
				WriteLine(message);
			}
		}
	}
}

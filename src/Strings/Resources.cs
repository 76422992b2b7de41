/*
 * Exposes notification texts as read-only properties, each fetching its entry by key from one
 * shared ResourceManager on every read. The keys form singular and plural pairs, plus one lone key
 * ending in CorruptedCredentials.
 */
using System.Resources;

namespace ValteMex.VIM.Strings
{
	/// <summary>The module's texts from Resources.resx, looked up in the thread's UI culture.</summary>
	internal static class Resources
	{
		/// <summary>
		/// The base name must match the embedded resource's full name; if no resources are found
		/// under it, each getter throws MissingManifestResourceException instead of returning text.
		/// </summary>
		private static readonly ResourceManager ResourceManager = new ResourceManager("ValteMex.VIM.Strings.Resources", typeof(Resources).Assembly);

		public static string Notification_VIMNewVMwareNodeFound
		{
			// The key must match the .resx entry exactly; a key absent from the resources gives
			// null, not an exception.
			get { return ResourceManager.GetString("Notification_VIMNewVMwareNodeFound"); }
		}

		public static string Notification_VIMNewVMwareNodesFound
		{
			get { return ResourceManager.GetString("Notification_VIMNewVMwareNodesFound"); }
		}

		public static string Notification_VIMNewHyperVNodeFound
		{
			get { return ResourceManager.GetString("Notification_VIMNewHyperVNodeFound"); }
		}

		public static string Notification_VIMNewHyperVNodesFound
		{
			get { return ResourceManager.GetString("Notification_VIMNewHyperVNodesFound"); }
		}

		public static string Notification_VIMMissingCredentialsForServer
		{
			get { return ResourceManager.GetString("Notification_VIMMissingCredentialsForServer"); }
		}

		public static string Notification_VIMMissingCredentialsForServers
		{
			get { return ResourceManager.GetString("Notification_VIMMissingCredentialsForServers"); }
		}

		public static string Notification_VIMBadCredentialsForServer
		{
			get { return ResourceManager.GetString("Notification_VIMBadCredentialsForServer"); }
		}

		public static string Notification_VIMBadCredentialsForServers
		{
			get { return ResourceManager.GetString("Notification_VIMBadCredentialsForServers"); }
		}

		public static string Notification_VIMCorruptedCredentials
		{
			get { return ResourceManager.GetString("Notification_VIMCorruptedCredentials"); }
		}
	}
}

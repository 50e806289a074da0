using System.Resources;

namespace VellaNo.Presentation.Windows.Resources
{
    /// <summary>
    /// Gives the messages of the screens; &lt;P1&gt; and &lt;P2&gt; in a message are replaced by the callers.
    /// </summary>
    public static class ResourceAccessor
    {
        static readonly ResourceManager oResourceManager = new ResourceManager("VellaNo.Presentation.Windows.Resources.Messages", typeof(ResourceAccessor).Assembly);

        /// <summary>
        /// Gets the message of the given key.
        /// </summary>
        public static string GetString(string key)
        {
            return oResourceManager.GetString(key);
        }
    }
}

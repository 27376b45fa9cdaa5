/*
 * Gives the six star rating pictures of the program, read by name from the resources embedded in
 * the assembly through one shared ResourceManager.
 */
using System.Drawing;
using System.Resources;

namespace eBlendr.Properties
{
    /// <summary>
    /// The pictures of Resources.resx: star0 to star5 show a rating of 0 to 5 stars.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// GetObject returns null for a name that the resources lack, so a renamed picture makes
        /// its property return null rather than throw.
        /// </summary>
        private static readonly ResourceManager resourceManager = new ResourceManager("eBlendr.Properties.Resources", typeof(Resources).Assembly);

        internal static Bitmap star0 { get { return (Bitmap)resourceManager.GetObject("star0"); } }

        internal static Bitmap star1 { get { return (Bitmap)resourceManager.GetObject("star1"); } }

        internal static Bitmap star2 { get { return (Bitmap)resourceManager.GetObject("star2"); } }

        internal static Bitmap star3 { get { return (Bitmap)resourceManager.GetObject("star3"); } }

        internal static Bitmap star4 { get { return (Bitmap)resourceManager.GetObject("star4"); } }

        internal static Bitmap star5 { get { return (Bitmap)resourceManager.GetObject("star5"); } }
    }
}

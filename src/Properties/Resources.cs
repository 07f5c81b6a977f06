using System;
using System.Drawing;

namespace PartsTrimOutCS.Properties
{
    /// <summary>
    /// The images embedded in the assembly. screen_logo.png is a blank placeholder.
    /// </summary>
    internal class Resources
    {
        internal static Bitmap screen_logo
        {
            get { return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("PartsTrimOutCS.Properties.screen_logo.png")); }
        }
    }
}

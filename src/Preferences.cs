using System;

namespace PartsTrimOutCS
{
    /// <summary>
    /// The values the host draws the crop marks with, kept as an XML file like UISetting.
    /// </summary>
    public class Preferences
    {
        public double TomboLineWidth = 1.0;
        public bool TomboColorCheck = true;
        public int TrimColorR = 255;
        public int TrimColorG = 0;
        public int TrimColorB = 0;
        public int BleedColorR = 0;
        public int BleedColorG = 0;
        public int BleedColorB = 255;

        /// <summary>
        /// Throws when nothing was saved yet.
        /// </summary>
        public static Preferences Read()
        {
            return (Preferences)UISetting.ReadFile(typeof(Preferences));
        }

        public void Write()
        {
            UISetting.WriteFile(this);
        }
    }
}

using System;

namespace PartsTrimOutCS
{
    /// <summary>
    /// A box in PDF points, with the origin at the bottom left of the page.
    /// </summary>
    public class PartsBox
    {
        public float left = 0;
        public float top = 0;
        public float right = 0;
        public float bottom = 0;
    }
}

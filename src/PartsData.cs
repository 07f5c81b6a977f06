using System;

namespace PartsTrimOutCS
{
    /// <summary>
    /// One part: its zero-based ID and page, and its trim and bleed boxes.
    /// </summary>
    public class PartsData
    {
        public Int32 ID = 0;
        public Int32 Page = 0;
        public PartsBox TrimBox = new PartsBox();
        public PartsBox BleedBox = new PartsBox();
    }
}

using System;
using System.Collections;
using System.Xml.Serialization;

namespace PartsTrimOutCS
{
    /// <summary>
    /// The parts of one document, as GetTomboInfo returns them in XML.
    /// </summary>
    public class PartsInfo
    {
        [XmlArrayItem(typeof(PartsData))]
        public ArrayList PartsDataList = new ArrayList();
    }
}

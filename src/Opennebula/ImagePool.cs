/*
 * XML binding for IMAGE_POOL; each repeated IMAGE child becomes one list entry, and the list
 * starts out empty.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace velrora.pro.api.Opennebula
{
    [XmlRoot("IMAGE_POOL")]
    public class ImagePool
    {
        [XmlElement("IMAGE")]
        public List<Image> Images { get; set; } = new List<Image>();
    }
}

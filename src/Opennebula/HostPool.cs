/*
 * XML binding for HOST_POOL; each repeated HOST child becomes one list entry, and the list starts
 * out empty.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace velrora.pro.api.Opennebula
{
    [XmlRoot("HOST_POOL")]
    public class HostPool
    {
        [XmlElement("HOST")]
        public List<Host> Hosts { get; set; } = new List<Host>();
    }
}

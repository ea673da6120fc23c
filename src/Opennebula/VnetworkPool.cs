/*
 * XML binding for VNET_POOL; each repeated VNET child becomes one list entry, and the list starts
 * out empty.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace velrora.pro.api.Opennebula
{
    [XmlRoot("VNET_POOL")]
    public class VnetworkPool
    {
        [XmlElement("VNET")]
        public List<Vnetwork> Vnetworks { get; set; } = new List<Vnetwork>();
    }
}

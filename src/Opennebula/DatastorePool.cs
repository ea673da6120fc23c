/*
 * XML binding for DATASTORE_POOL; each repeated DATASTORE child becomes one list entry, and the
 * list starts out empty.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace velrora.pro.api.Opennebula
{
    [XmlRoot("DATASTORE_POOL")]
    public class DatastorePool
    {
        [XmlElement("DATASTORE")]
        public List<Datastore> Datastores { get; set; } = new List<Datastore>();
    }
}

/*
 * XML binding for a MONITORING element. Each property maps to a child element of the same name,
 * and every metric, including CPU, MEMORY and TIMESTAMP, is kept as raw text for callers to parse.
 */
using System.Xml.Serialization;

namespace velrora.pro.api.Opennebula
{
    [XmlRoot("MONITORING")]
    public class Monitoring
    {
        public string ID { get; set; }
        public string CPU { get; set; }
        public string DISKRDBYTES { get; set; }
        public string DISKRDIOPS { get; set; }
        public string DISKWRBYTES { get; set; }
        public string DISKWRIOPS { get; set; }
        public string MEMORY { get; set; }
        public string NETRX { get; set; }
        public string NETTX { get; set; }
        public string TIMESTAMP { get; set; }
    }
}

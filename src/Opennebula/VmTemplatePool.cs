/*
 * XML binding for VMTEMPLATE_POOL. Each VMTEMPLATE child maps to a VmTemplateObj that holds its
 * ID, NAME and nested TEMPLATE content.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Microsoft.Extensions.DependencyInjection;
using velrora.pro.api.Billing;

namespace velrora.pro.api.Opennebula
{
    [XmlRoot("VMTEMPLATE_POOL")]
    public class VmTemplatePool
    {
        [XmlElement("VMTEMPLATE")]
        public List<VmTemplateObj> Templates { get; set; } = new List<VmTemplateObj>();
    }

    [XmlRoot("VMTEMPLATE")]
    public class VmTemplateObj
    {
        /// <summary>
        /// ID is an int, so deserialization fails if the ID element holds non-numeric text.
        /// </summary>
        public int ID { get; set; }
        public string NAME { get; set; }
        public VmTemplate TEMPLATE { get; set; }
    }

}

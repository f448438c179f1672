/*
 * Root element of Update.xml; each repeated File element becomes one entry in Files.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BridaLio.Update.Models
{
    [XmlRoot(ElementName = "UpdateFiles")]
    public class UpdateFiles
    {
        [XmlElement(ElementName = "File")]
        public List<UpdateFile> Files { get; set; }
    }
}

/*
 * Maps an EAM root element for XmlSerializer, holding zero or more Run entries whose id, title,
 * dateadded, user and status are all written as attributes.
 */
using System.Xml.Serialization;


namespace RunEnergySimulationLib.Serialization.CeaListRunsXml
{
    public class EAM
    {
        /// <summary>
        /// XmlElement writes each Run as a repeated child of EAM, with no wrapping array element.
        /// </summary>
        [XmlElement]
        public Run[] Run = new Run[] { };
    }

    public class Run
    {
        /// <summary>
        /// Self explaining XML attributes...
        /// </summary>
        /// 

        [XmlAttribute]
        public int      id = -1;

        [XmlAttribute]
        public string   title              = string.Empty;
        
        [XmlAttribute]
        public string   dateadded          = string.Empty;
        
        [XmlAttribute]
        public string   user               = string.Empty;
        
        [XmlAttribute]
        public string   status             = string.Empty;
        
    }
}

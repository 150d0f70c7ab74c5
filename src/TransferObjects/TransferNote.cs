/*
 * Defines the XML shape of a stored note: a Note root element with one element per field, and the
 * tags as a Tags list of Tag items.
 */
using Galrora.CloudPad.NoteManagers;
using System.Xml.Serialization;
using System.Diagnostics.CodeAnalysis;

namespace Galrora.CloudPad.TransferObjects
{
    /// <summary>
    /// Id and PriorityLevel are nullable, so they stay null when their elements are missing, and
    /// the Note constructor then uses 0 and PriorityLevelEnum.None.
    /// </summary>
    [XmlRoot("Note")]
    public class TransferNote : TransferBase
    {
        // --------------------------------------------------------------------------
        [XmlElement("Id")]
        public int? Id { get; set; }
        // --------------------------------------------------------------------------
        [XmlElement("Title")]
        public string Title { get; set; }
        // --------------------------------------------------------------------------
        [XmlElement("Text")]
        public string Text { get; set; }
        // --------------------------------------------------------------------------
        [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        [XmlArray("Tags")]
        [XmlArrayItem("Tag")]
        public string[] Tags { get; set; }
        // --------------------------------------------------------------------------
        [XmlElement("PriorityLevel")]
        public PriorityLevelEnum? PriorityLevel { get; set; }
        // --------------------------------------------------------------------------
        public TransferNote()
            : base()
        {
        }
    }
}

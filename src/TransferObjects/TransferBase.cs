/*
 * Holds the nullable creation and last-change dates for XML transfer objects. The DateTime?
 * properties are ignored by the serializer, and each is written and read through a paired string
 * property that converts in round-trip form.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace Galrora.CloudPad.TransferObjects
{
    [XmlRoot("TransferBase")]
    public class TransferBase
    {
        [XmlIgnore]
        public DateTime? DateCreated { get; set; }

        [XmlElement("DateCreated")]
        public string DateCreatedString
        {
            get
            {
                return SerializeSafeDateToString(DateCreated);
            }
            set
            {
                DateCreated = SerializeSafeStringToDate(value);
            }
        }

        [XmlIgnore]
        public DateTime? DateLastChange { get; set; }

        [XmlElement("DateLastChange")]
        public string DateLastChangeString
        {
            get
            {
                return SerializeSafeDateToString(DateLastChange);
            }
            set
            {
                DateLastChange = SerializeSafeStringToDate(value);
            }
        }

        public static string SerializeSafeDateToString(DateTime? toConvert)
        {
            // A null date becomes a null string and back again, so an absent date survives the
            // round trip.
            if (toConvert == null)
            {
                return null;
            }
            // RoundtripKind keeps the DateTime's Kind: a UTC value gets a Z suffix, a local value
            // gets its offset, and an unspecified one gets neither.
            return XmlConvert.ToString(toConvert.Value, XmlDateTimeSerializationMode.RoundtripKind);
        }

        public static DateTime? SerializeSafeStringToDate(string toConvert)
        {
            if (toConvert == null)
            {
                return null;
            }
            // Parsing with RoundtripKind restores that Kind; a malformed string throws
            // FormatException.
            return XmlConvert.ToDateTime(toConvert, XmlDateTimeSerializationMode.RoundtripKind);
        }
    }
}

using System.IO;
using System.Xml;
using System.Xml.Serialization;


namespace Galrora.CloudPad.TransferObjects
{
    /// <summary>
    /// Facility for load and save of transfer objects to files.
    /// </summary>
    public static class TransferObjectPersist
    {
        /// <summary>
        /// Load a transfer object of the specified type from the
        /// specified file.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static T LoadTransferObject<T>(string filename)
           where T : TransferBase
        {
            // Throws if the file is missing or the XML does not match T. Nothing is caught here.
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (TextReader reader = new StreamReader(filename))
            {
                using (XmlTextReader textReader = new XmlTextReader(reader))
                {
                    // A null resolver keeps the reader from fetching external DTDs or entities
                    // referenced by the file.
                    textReader.XmlResolver = null;
                    return (T)serializer.Deserialize(textReader);
                }
            }
        }

        /// <summary>
        /// Save a transfer object of the specified type to the
        /// specified file.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="filename"></param>
        /// <param name="transferObject"></param>
        public static void SaveTransferObject<T>(
            string filename, T transferObject)
            where T : TransferBase
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            XmlWriterSettings settings = new XmlWriterSettings();
            // NewLineHandling.None writes newlines in note text as they are, so \r\n pairs come
            // back unchanged on load.
            settings.NewLineHandling = NewLineHandling.None;
            // StreamWriter overwrites any existing file, using UTF-8 without a BOM.
            using (TextWriter textWriter = new StreamWriter(filename))
            {
                using (XmlWriter writer
                   = XmlWriter.Create(textWriter, settings))
                {
                    serializer.Serialize(writer, transferObject);
                }
            }
        }
    }
}

/*
 * Loads and saves service lists of several tuning types as XML. Derived classes supply the type to
 * serialize, the services list and the sort. Saving first sorts the services and then each
 * service's transponders by frequency, and only then writes indented UTF-8 XML, replacing any
 * existing file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Emby.TV.Dtv.Model.Tuning.Setup.Lists;
using MediaBrowser.Model.Logging;

namespace Emby.TV.Dtv.Model.Tuning.Setup.Lists
{
    [Serializable]
    [XmlInclude(typeof(ServiceListAtsc))]
    [XmlInclude(typeof(ServiceListDvbC))]
    [XmlInclude(typeof(ServiceListDvbS))]
    [XmlInclude(typeof(ServiceListDvbT))]
    [XmlInclude(typeof(ServiceListPbda))]
    public abstract class ServiceListBase
    {
        public abstract Type SerializationType { get; }

        protected abstract List<DtvServiceBase> ServicesCore { get; }

        public abstract void SortServices();

        [XmlIgnore]
        public List<DtvServiceBase> Services => ServicesCore;

        public static T LoadFromXmlFile<T>(string fileName, ILogger logger) where T : ServiceListBase
        {
            XmlSerializer xs = new XmlSerializer(typeof(T));
            FileInfo fileInfo = new FileInfo(fileName);
            // OpenRead throws if the file is missing; the stream is disposed once Deserialize
            // returns or throws.
            using (FileStream fs = fileInfo.OpenRead())
            {
                XmlTextReader reader = new XmlTextReader(fs);
                // With no resolver, external resources referenced by the document are not fetched
                // while reading.
                reader.XmlResolver = null;
                reader.Normalization = true;
                logger.Debug("=== Start Deserialize2: " + fileName);
                return (T)xs.Deserialize(reader);
            }
        }

        public void SaveToXmlFile(string fileName)
        {
            FileInfo fileInfo = new FileInfo(fileName);

            // The runtime type is passed as an extra known type alongside SerializationType.
            XmlSerializer xmlSer = new XmlSerializer(SerializationType, new[] { GetType() });
            // FileMode.Create truncates an existing file before writing.
            using (FileStream fs = fileInfo.Open(FileMode.Create))
            {
                XmlTextWriter xmlDoc = new XmlTextWriter(fs, Encoding.UTF8);
                xmlDoc.Formatting = Formatting.Indented;

                // Sorting must come before Serialize so the written file lists services and their
                // transponders in sorted order.
                SortServices();
                foreach (DtvServiceBase service in Services)
                {
                    service.TranspondersBase.SortByFrequency();
                }

                xmlSer.Serialize(xmlDoc, this);
            }
        }
    }
}

/*
 * Holds a project's state, which XmlSerializer writes to and reads from an XML file whose root
 * element is RemoteAccess2: the list of remote PLC connections plus the dock and reconnect flags.
 * Save writes the whole object to a file, and Load rebuilds one from a file that must already
 * exist.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;

namespace Remote_Operator
{
    [XmlRoot(ElementName="RemoteAccess2")]
    public class ProjectSerialization
    {
        public ProjectSerialization()
        {
            // XmlSerializer runs this constructor before filling properties, so a file without a
            // Version element still loads as 1.0.0.
            this.Version = "1.0.0";
        }

        public List<RemotePLC> RemotePLCs { get; set; }

        public bool DockEnabled { get; set; }

        public string Version { get; set; }

        public bool ReconnectOnError { get; set; }

        public void Save(string filename)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(ProjectSerialization));
            // File.Create replaces any existing content of the target file.
            using (Stream stream = File.Create(filename))
            {
                xmlSerializer.Serialize(stream, this);
            }
        }

        public static ProjectSerialization Load(string filename)
        {
            using (FileStream stream = File.Open(filename, FileMode.Open))
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(ProjectSerialization));
                ProjectSerialization deserializedObject = (ProjectSerialization)xmlSerializer.Deserialize(stream);
                return deserializedObject;
            }
        }
    }
}

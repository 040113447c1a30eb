/*
 * Keeps a list of report section parameters as XML in a folder under the common application data
 * directory. Load and Save each point the process's current directory at that folder, so the bare
 * file name resolves there, and then read into or write from the shared Entries list. Load quietly
 * keeps the old list when reading fails, while a failed save shows the error in a message box.
 */
using System;
using Microsoft.Reporting.WinForms;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms;
using System.Linq;
using System.Xml;
using System.IO;
using System.Xml.Serialization;

namespace Hydro_Test_Software
{
    [Serializable()]
    public class DefaultReportSectionsFormatClass
    {
        [XmlIgnore]
        string SectionParametersString = "DefaultReportSectionParameters.xml";

        [XmlIgnore]
        string pathString = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "WelberenReportDefaultOptions");
        [XmlIgnore]
        string programDataPathString = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + Path.DirectorySeparatorChar;

        /// <summary>
        /// This list is the state that Load fills and Save writes, and it starts empty.
        /// </summary>
        public List<SectionParametersClass> Entries = new List<SectionParametersClass>();


        public DefaultReportSectionsFormatClass()
        {
        }

        public List<SectionParametersClass> Load()
        {
            try
            {
                Directory.SetCurrentDirectory(programDataPathString);

                // CreateDirectory does nothing when the folder already exists, so after this step
                // the folder is always there.
                if (!Directory.Exists(programDataPathString + SectionParametersString))
                    Directory.CreateDirectory(pathString);

                // This changes the current directory for the whole process, not just this class.
                Directory.SetCurrentDirectory(pathString);

                SectionParametersClass[] list = DeSerializeSectionParametersObject(SectionParametersString);
                // If the file is missing or unreadable, list is null and ToList throws. The catch
                // then leaves Entries as it was, which is the empty starting list on a new
                // instance.
                Entries = list.ToList();
            }
            catch
            {
            }

            return Entries;
        }

        public void Save()
        {
            Directory.SetCurrentDirectory(programDataPathString);

            if (!Directory.Exists(programDataPathString + SectionParametersString))
                Directory.CreateDirectory(pathString);

            Directory.SetCurrentDirectory(pathString);

            // The message shows only when the file was written; an error is shown instead.
            if (SerializeObject(Entries, SectionParametersString))
                MessageBox.Show("Format saved as default");
        }

        public bool SerializeObject<T>(T serializableObject, string fileName)
        {
            // A null object returns false with no message, so Save then shows nothing at all.
            if (serializableObject == null) { return false; }

            try
            {
                XmlDocument xmlDocument = new XmlDocument();
                XmlSerializer serializer = new XmlSerializer(serializableObject.GetType());
                using (MemoryStream stream = new MemoryStream())
                {
                    serializer.Serialize(stream, serializableObject);
                    // The stream is rewound so the document loads from the start of the serialized
                    // bytes.
                    stream.Position = 0;
                    xmlDocument.Load(stream);
                    xmlDocument.Save(fileName);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }


        public static SectionParametersClass[] DeSerializeSectionParametersObject(string fileName)
        {
            if (string.IsNullOrEmpty(fileName)) { return null;}

            SectionParametersClass[] objectOut = null;

            try
            {
                XmlDocument xmlDocument = new XmlDocument();
                // With no resolver, external DTDs or entities named in the file are not fetched.
                xmlDocument.XmlResolver = null;
                xmlDocument.Load(fileName);
                string xmlString = xmlDocument.OuterXml;

                using (StringReader read = new StringReader(xmlString))
                {
                    // XmlSerializer gives a List and an array of the same element type the same
                    // ArrayOfSectionParametersClass root, so the list written by Save reads back
                    // as this array.
                    Type outType = typeof(SectionParametersClass[]);

                    XmlSerializer serializer = new XmlSerializer(outType);
                    XmlTextReader textReader = new XmlTextReader(read);
                    textReader.XmlResolver = null;
                    using (XmlReader reader = textReader)
                    {
                        objectOut = (SectionParametersClass[])serializer.Deserialize(reader);
                    }
                }
            }
            catch (Exception)
            {
            }

            return objectOut;
        }

    }


}

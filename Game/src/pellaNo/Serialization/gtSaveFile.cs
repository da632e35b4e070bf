/*
 * Holds the state of one save: where it is stored (file name, full path, slot and method) and the
 * ordered section list that the manager, reader and writer share. It also defines the small header
 * that starts each serialized payload, a section count followed by the string table offset.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using pellaNo.IO;
using pellaNo.Manager;

namespace pellaNo.Serialization
{
    [XmlRoot("SaveData")]
    public class gtSaveFile
    {
        /// <summary>
        /// XmlIgnore excludes the storage settings from XML serialization, while the section list
        /// carries no such attribute.
        /// </summary>
        [XmlIgnore]
        private string                              saveFile;
        [XmlIgnore]
        private string                              savePath;
        [XmlIgnore]
        private int                                 saveSlotIndex;
        [XmlIgnore]
        private ESaveMethod                         saveMethod;
        private List<gtSerializeSection>            serializedList;


        public string SaveFile                      { get { return saveFile; } set { saveFile = value; } }
        public string SavePath                      { get { return savePath; } set { savePath = value; } }
        public int SaveSlotIndex                    { get { return saveSlotIndex; } set { saveSlotIndex = value; } }
        public ESaveMethod SaveMethod               { get { return saveMethod; } set { saveMethod = value; } }
        public List<gtSerializeSection> SerializedList
        {
            get { return serializedList; }
            set { serializedList = value; }
        }
    }

    /// <summary>
    /// Payload header of two int32 values, 8 bytes in all; SerializeIn must read them in the same
    /// order SerializeOut writes them, section count first.
    /// </summary>
    [Serializable]
    public class gtSerializeFileHeader : IGtSerializable
    {
        private int numSections;
        private int stringTableDataLoc;

        public int NumSections
        {
            get { return numSections; }
            set { numSections = value;}
        }

        public int StringTableDataLoc
        {
            get { return stringTableDataLoc; }
            set { stringTableDataLoc = value; }
        }

        public BlErrorCode SerializeOut(gtBuffer buffer)
        {
            buffer.AppendValue(numSections);
            buffer.AppendValue(stringTableDataLoc);
            return BlErrorCode.kSuccess;
        }

        public BlErrorCode SerializeIn(gtBuffer buffer)
        {
            numSections                     = buffer.ReadInt32();
            stringTableDataLoc              = buffer.ReadInt32();
            return BlErrorCode.kSuccess;
        }
    }
}

using System;
using System.IO;

using pellaNo;
using pellaNo.IO;
using pellaNo.Manager;

using System.Runtime.Serialization.Formatters.Binary;

namespace pellaNo.Serialization
{
    public class gtBinarySerializeReader : gtSerializeReader
    {
        private gtBuffer                    buffer;
        private gtStringTable               stringTable;

        public gtBinarySerializeReader()
        {
            stringTable                     = new gtStringTable();
       }

        public gtBuffer Buffer
        {
            get { return buffer; }
        }

        public gtStringTable StringTable
        {
            get { return stringTable; }
        }

        public static object DeserializeObject(byte[] data, int startIndex, int size)
        {
            try
            {
                // Have to set this without this we cannot deserialize types
                // that are a assembly away. This is because though the types are 
                // technically the same, the type id is built from where in the assembly
                // they are defined. 
                System.Environment.SetEnvironmentVariable("MONO_REFLECTION_SERIALIZER", "yes");
                
                // Create a memory stream for the object data.
                MemoryStream memStream      = new MemoryStream(data, startIndex, size);

                // Make a formatter to deserialize the data.
                BinaryFormatter binFormat   = new BinaryFormatter();
                object tempObj              = binFormat.Deserialize(memStream);

                return tempObj;
            }
            catch (Exception ex)
            {
                throw new pellaNo.Objects.gtException("Failed to deserialize object", ex);
            }
        }

        public override void Destroy()
        {
            buffer.EndRead();
            gtBufferManager.FreeBuffer(buffer);
            buffer                          = null;
            stringTable.Reset();
        }

        public virtual void Destroy(out gtStringTable outStringTable)
        {
            buffer.EndRead();
            gtBufferManager.FreeBuffer(buffer);
            buffer                          = null;
            outStringTable                  = new gtStringTable(stringTable);
            stringTable.Reset();
        }

        public override BlErrorCode NextSection(out gtSerializeSection section)
        {
            if(CurrSection >= NumSections)
            {
                section                         = null;
                return BlErrorCode.kIndexOutOfBounds;
            }

            section                         = new gtSerializeSection();
            BlErrorCode errorCode           = section.SerializeIn(buffer);
            CurrSection ++;
            return errorCode;
        }

        public override BlErrorCode Load(gtSaveFile saveFile)
        {
            BlErrorCode errorCode           = BlErrorCode.kSuccess;
            buffer                          = gtBufferManager.GetSerializationBuffer();

            gtLogger.Log("serialization", "Loading {0}", saveFile.SavePath);
            switch (saveFile.SaveMethod)
            {
                case ESaveMethod.kLocalFile:

                    errorCode               = gtBinarySerializationManager.ReadLocalSaveFile(saveFile.SavePath, gtBinarySerializationManager.BlSerializeFileDataCode, gtBinarySerializationManager.BlSerializeFileVersion, buffer);
                    break;
                case ESaveMethod.kPlayerPref:
                case ESaveMethod.kWebServer:

                    errorCode               = gtBinarySerializationManager.ReadPlayerPrefSave(saveFile.SaveSlotIndex, gtBinarySerializationManager.BlSerializeFileDataCode, gtBinarySerializationManager.BlSerializeFileVersion, buffer);
                    break;
            

                default:
                    return errorCode;
            }

            gtLogger.Log("serialization", "Load complete with {0}", errorCode);
            if (errorCode != BlErrorCode.kSuccess)
            {
                Destroy();
                return errorCode;
            }

            // Move to the first block of data.
            buffer.BeginRead();

            // Get a binary reader to easily read the file
            gtSerializeFileHeader storedHeader = new gtSerializeFileHeader();
            storedHeader.SerializeIn(buffer);

            // Sanity checks? Number of sections is going to always be greater than 0. No one is making an empty save file.
            if(storedHeader.NumSections < 1)
            {
                Destroy();
                return BlErrorCode.kBadData;
            }

            stringTable.SerializeIn(buffer, storedHeader.StringTableDataLoc);

            // Mark the number of sections that were recorded.
            NumSections = storedHeader.NumSections;
            CurrSection = 0;

            return errorCode;
        }


    }
}

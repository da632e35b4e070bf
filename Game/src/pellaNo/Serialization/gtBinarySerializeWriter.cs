/*
 * Packs registered sections into one serialization buffer and writes them out as a save.
 * BeginWrite claims the shared serialization buffer and resets the string table, AddSection
 * appends each section's data, and FinishSave prefixes a count header, appends the string table
 * and sends the result to a local file or a PlayerPref. The calls must come in that order, and
 * SaveFile must be set before BeginWrite.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

using pellaNo;
using pellaNo.Manager;

namespace pellaNo.Serialization
{
    public class gtBinarySerializeWriter : gtSerializeWriter
    {
        gtBuffer                    buffer;
        gtStringTable               stringTable;

        public gtBinarySerializeWriter()
        {
            stringTable             = new gtStringTable();
        }

        public gtBuffer Buffer
        {
            get { return buffer; }
        }

        public gtStringTable StringTable
        {
            get { return stringTable; }
        }

        /// <summary>
        /// BinaryFormatter round trip that sets the reflection serializer environment variable on
        /// every call before serializing; failures are rethrown wrapped in gtException.
        /// </summary>
        public static byte[] SerializeObject(object obj)
        {
            try
            {
                // Have to set this without this we cannot deserialize types
                // that are a assembly away. This is because though the types are 
                // technically the same, the type id is built from where in the assembly
                // they are defined. 
                System.Environment.SetEnvironmentVariable("MONO_REFLECTION_SERIALIZER", "yes");
                
                //  Stream to put the data
                MemoryStream memStream      = new MemoryStream();
                BinaryFormatter binFormat   = new BinaryFormatter();
                binFormat.Serialize(memStream, obj);

                byte[] byteOut              = memStream.ToArray();
                return byteOut;
            }
            catch(Exception ex)
            {
                throw new pellaNo.Objects.gtException("Failed to serialize object " + obj.ToString(), ex);
            }
        }

        public override BlErrorCode BeginWrite(int maxSections, int maxStringChars, gtSaveFile saveFile)
        {
            // Returns kBufferBusy without touching any state while another save holds the
            // serialization buffer.
            if (gtBufferManager.IsSerializationBufferBusy())
            {
                return BlErrorCode.kBufferBusy;
            }

            // SaveFile must already be set, as the manager does before DoSave; otherwise the write
            // fails with kEndOfFile.
            if (SaveFile == null)
            {
                return BlErrorCode.kEndOfFile;
            }

            SaveFile                        = saveFile;

            MaxSections                     = maxSections;
            // A negative limit such as -1 means the current number of registered sections.
            if(MaxSections <= -1)
            {
                MaxSections                 = saveFile.SerializedList.Count;
            }

            stringTable.Reset();
            NumSections                     = 0;

            buffer                          = gtBufferManager.GetSerializationBuffer();
            buffer.StringTable              = stringTable;
            return BlErrorCode.kSuccess;
        }

        public override BlErrorCode AddSection(gtSerializeSection section)
        {
            // Serialize out the section data to this buffer.
            BlErrorCode errorCode =  section.SerializeOut(buffer);

            // Every result except kBadSerializeSection counts as a written section, so other error
            // codes still increase NumSections.
            if(errorCode != BlErrorCode.kBadSerializeSection)
            {
                NumSections ++;
            }

            return errorCode;
        }

        public override BlErrorCode FinishSave()
        {
            BlErrorCode errorCode           = BlErrorCode.kSuccess;
            // Create the header
            gtSerializeFileHeader storeHeader  = new gtSerializeFileHeader();
            storeHeader.NumSections         = NumSections;
            // The header is two int32 values, or 8 bytes, so the string table starts after the
            // header and the section data. With 100 bytes of sections it begins at offset 108,
            // which the reader passes to the string table when loading.
            storeHeader.StringTableDataLoc  = 8 + buffer.Size;

            gtBuffer saveBuffer             = gtBufferManager.GetBufferFromPool();
            storeHeader.SerializeOut(saveBuffer);

            // Write the actual data
            saveBuffer.AppendData(buffer.Data, buffer.Size);

            // Write out the string table.
            stringTable.SerializeOut(saveBuffer);
            // Write the file to disk.
            switch (SaveFile.SaveMethod)
            {
                case ESaveMethod.kLocalFile:

                    errorCode               = gtBinarySerializationManager.WriteLocalSaveFile(SaveFile.SavePath, saveBuffer, gtBinarySerializationManager.BlSerializeFileDataCode, gtBinarySerializationManager.BlSerializeFileVersion);
                    break;
                case ESaveMethod.kPlayerPref:
                case ESaveMethod.kWebServer:

                    // PlayerPref and web saves are always compressed; local saves use the
                    // WriteLocalSaveFile default, which also compresses.
                    errorCode               = gtBinarySerializationManager.WritePlayerPrefSave(SaveFile.SaveSlotIndex, saveBuffer, gtBinarySerializationManager.BlSerializeFileDataCode, gtBinarySerializationManager.BlSerializeFileVersion, true);
                    break;
                default:
                    return errorCode;
            }

            // Cleared so that the next save must set SaveFile again before BeginWrite will
            // proceed.
            SaveFile                        = null;
            buffer.Unlock();

            gtBufferManager.FreeBuffer(saveBuffer);
            gtBufferManager.FreeBuffer(buffer);
                      
            return errorCode;
        }
    }
}

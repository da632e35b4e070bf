/*
 * Implements the save manager in a binary format. Registered sections live in the save file's
 * list; Save hands them to a gtBinarySerializeWriter, which packs them and writes them through
 * WriteLocalSaveFile or WritePlayerPrefSave, and Load has a gtBinarySerializeReader fill the list
 * back through ReadLocalSaveFile or ReadPlayerPrefSave. Both storage paths wrap the payload in an
 * SFileHeader carrying a data code, version, timestamp, flag and size, optionally followed by a
 * zlib-compressed body. Init, run from OnAwake when managerInfo is set, must come before Load,
 * Save and registration, because it creates the save file record, the reader and the writer. After
 * Load, RegisterSerializedData hands objects out by matching sections on hashed type id and name.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using UnityEngine;

using pellaNo;
using pellaNo.IO;
using pellaNo.Manager;
using pellaNo.Serialization;
using pellaNo.Utilities;

using System.IO;
using System.Xml.Serialization;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace pellaNo.Serialization
{
    public class gtBinarySerializationManager : gtSerializationManager
    {
        /// <summary>
        /// Settings that OnAwake passes to Init; CreateSerializationManager assigns a fresh
        /// instance, so its defaults apply: slot 0, file default.sav, 10 sections and local file
        /// storage.
        /// </summary>
        [Serializable]
        public class SerializationInfo
        {
            public int SaveSlot = 0;
            public string SaveFile = "default.sav";
            public int MaxSections = 10;
            public ESaveMethod SaveMethod = ESaveMethod.kLocalFile;
        }

        /// <summary>
        /// Data code written into, and required by, every save header; gtHelpers.FourCC builds it
        /// from four characters, and a stored file with a different code is rejected with
        /// kBadDataCode.
        /// </summary>
        public static readonly int          BlSerializeFileDataCode     = gtHelpers.FourCC('B', 'L', 'S', 'Z');
        /// <summary>
        /// Header version that both storage paths write and demand on read; a stored file with a
        /// different version fails with kBadVersion instead of being converted.
        /// </summary>
        public static readonly int          BlSerializeFileVersion      = 3;

        /// <summary>
        /// Copy of the reader's string table kept after Load; RegisterSerializedData needs it to
        /// rebuild a loaded section's bytes into a differently typed object.
        /// </summary>
        private gtStringTable               stringTable;

        public SerializationInfo            managerInfo;

        public static gtBinarySerializationManager CreateSerializationManager()
        {
            GameObject gameObject   = new GameObject("serialization_manager", new Type[]{ typeof(gtBinarySerializationManager) });
            gtBinarySerializationManager sManager  = gameObject.GetComponent<gtBinarySerializationManager>();
            // The component already exists once the GameObject constructor returns, so the
            // settings object is attached to it afterwards.
            sManager.managerInfo    = new SerializationInfo();
            return sManager;
        }

        public static BlErrorCode ReadPlayerPrefSave( int saveSlotIndex, int dataCode, int version, gtBuffer buffer)
        {
            return ReadPlayerPrefSave(saveSlotIndex, dataCode, version, 0, buffer);
        }

        public static BlErrorCode ReadPlayerPrefSave( int saveSlotIndex, int dataCode, int version, int timestamp, gtBuffer buffer)
        {
            // Key scheme shared with WritePlayerPrefSave and WipeSaveLocal: slot 0 or below uses
            // save_data, while slot 3 uses save_data_3.
            string saveKey                  = (saveSlotIndex <= 0)? "save_data": string.Format("save_data_{0}", saveSlotIndex);

            // Read the raw data. It may or may not be packaged as a save file.
            // Regardlss, we need to know the overall size. Once we have that,
            // we can begin fully processses the file.
            byte[] data                     = null;
            // If the key cannot be read, gtPlayerPrefs' error code is returned at once, before any
            // load buffer is taken.
            BlErrorCode errorCode           = gtPlayerPrefs.ReadBytes(saveKey, out data);
            if(errorCode != BlErrorCode.kSuccess)
            {
                return errorCode;
            }

            gtBuffer preaderBuffer          = null;

            try
            {
                // The whole stored blob is copied into the primary load buffer so that the header
                // and then the body can be read in sequence.
                preaderBuffer               = gtBufferManager.GetPrimaryLoadBuffer();

                // Set the data as part of a buffer to make it easier to read it
                // with a binary reader.
                preaderBuffer.AppendData(data);
                preaderBuffer.BeginRead();

                // Read a file header. This will tell us how the data was serialized.
                // This also garantees that the data is a save file.
                SFileHeader fileHeader      = new SFileHeader();
                errorCode                   = fileHeader.Read(preaderBuffer);
                // Header checks run in the order data code, version, timestamp, and only the first
                // failure is reported. A timestamp of 0, which the four-argument overload passes,
                // skips the timestamp check.
                if(errorCode == BlErrorCode.kSuccess && fileHeader.dataCode != dataCode)
                {
                    errorCode               = gtLogger.LogError("serialization", BlErrorCode.kBadDataCode);
                }
                else if(errorCode == BlErrorCode.kSuccess && fileHeader.version != version)
                {
                    errorCode               = gtLogger.LogError("serialization", BlErrorCode.kBadVersion);
                }
                else if(errorCode == BlErrorCode.kSuccess && timestamp > 0 && fileHeader.timestamp != timestamp)
                {
                    errorCode               = gtLogger.LogError("serialization", BlErrorCode.kBadTimestamp);
                }
                // This early path frees the load buffer itself and returns, so the shared release
                // after the try block runs only on success or after an exception.
                if(errorCode != BlErrorCode.kSuccess)
                {
                    preaderBuffer.EndRead();
                    gtBufferManager.FreeBuffer(preaderBuffer);
                    return errorCode;
                }


                // Let's get the real save data now.
                if(gtHelpers.GetBitState(fileHeader.fileFlag, 1))
                {
                    // Compressed layout: after the header comes an int32 with the original size,
                    // then fileSize bytes of zlib data, which are inflated and appended to the
                    // caller's buffer.
                    int uncompressedSize    = preaderBuffer.ReadInt32();
                    byte[] saveData         = preaderBuffer.ReadBytes(fileHeader.fileSize);

                    buffer.AppendData(blCompression.Uncompress(saveData, fileHeader.fileSize, uncompressedSize, ECompressionType.ZLib));
                }
                else
                {
                    // Sanity check. saveData.Length =  FileHeader + file data.
                    buffer.EnsureCapacity(fileHeader.fileSize);
                    // Raw layout: fileSize bytes of payload follow the header and are appended to
                    // the caller-owned buffer after its capacity is ensured.
                    byte[] saveData         = preaderBuffer.ReadBytes(fileHeader.fileSize);
                    buffer.AppendData(saveData, 0, fileHeader.fileSize);
                }   
            }
            catch (Exception ex)
            {
                // Any exception while parsing or inflating is logged and reported as kBadOperation
                // rather than propagating to the caller.
                gtLogger.LogException(ex);
                errorCode = gtLogger.LogError("serialization", BlErrorCode.kBadOperation);
            }


            // Runs on success and after an exception, returning the load buffer to the manager.
            if(preaderBuffer != null)
            {
                preaderBuffer.EndRead();
                gtBufferManager.FreeBuffer(preaderBuffer);
            }

            return errorCode;
        }

        /// <summary>
        /// Write save data to PlayerPref. THIS METHOD HAS BEEN MADE OBSOLETE AND MIL USE MORE MEMORY.
        /// </summary>
        /// <param name="saveSlotIndex">Which save slot to save to.</param>
        /// <param name="data">Save file data in bytes.</param>
        /// <param name="dataCode">gtDataCode for save file.</param>
        /// <param name="version">Version of the save file being written.</param>
        /// <param name="compress">Compress the save data being written.</param>
        /// <returns><see cref="BlErrorCode" /> describing success or failure.</returns>
        [Obsolete("Write save methods using byte[] have been replaced with gtBuffer. These function would provide larger save files than required.")]
        public static BlErrorCode WritePlayerPrefSave( int saveSlotIndex, byte[] data, int dataCode, int version, bool compress)
        {
            BlErrorCode errorCode       = BlErrorCode.kSuccess;
            gtBuffer pBuffer            = null;

            try
            {
                // Copies the array into a pooled buffer and delegates to the gtBuffer overload, so
                // both overloads store the same layout.
                pBuffer                 = gtBufferManager.GetBufferFromPool();
                pBuffer.AppendData(data);
                errorCode               = WritePlayerPrefSave(saveSlotIndex, pBuffer, dataCode, version, compress);
            }
            catch(Exception ex)
            {
                gtLogger.LogException(ex);
                errorCode               = gtLogger.LogError("serialization", BlErrorCode.kBadOperation);
            }

            if(pBuffer != null)
            {
                gtBufferManager.FreeBuffer(pBuffer);
            }

            return errorCode;
        }

        /// <summary>
        /// Write save data to PlayerPref.
        /// </summary>
        /// <param name="saveSlotIndex">Which save slot to save to.</param>
        /// <param name="buffer">Save file data in bytes.</param>
        /// <param name="dataCode">gtDataCode for save file.</param>
        /// <param name="version">Version of the save file being written.</param>
        /// <param name="compress">Compress the save data being written.</param>
        /// <returns><see cref="BlErrorCode" /> describing success or failure.</returns>
        public static BlErrorCode WritePlayerPrefSave( int saveSlotIndex, gtBuffer buffer, int dataCode, int version, bool compress)
        {
            // Uses the same key scheme as ReadPlayerPrefSave, so a save written to slot N is read
            // back from slot N.
            string saveKey                  = (saveSlotIndex <= 0)? "save_data": string.Format("save_data_{0}", saveSlotIndex);
            BlErrorCode errorCode           = BlErrorCode.kSuccess;
            gtBuffer pBuffer                = null;
            try
            {
                pBuffer                     = gtBufferManager.GetBufferFromPool();
                
                // Fill out the save file header.
                SFileHeader fileHeader      = new SFileHeader();
                // Headers written here always use the Unity header tag, a zero timestamp and flag
                // 0 for raw data, and fileSize starts as the payload size.
                fileHeader.headerTag        = gtFileManager.kBlUnityFileHeaderTag;
                fileHeader.dataCode         = dataCode;
                fileHeader.version          = version;
                fileHeader.timestamp        = 0;
                fileHeader.fileFlag         = 0;
                fileHeader.fileSize         = buffer.Size;

                // Compress data;
                if(compress)
                {
                    // With compression the flag becomes 1, fileSize becomes the compressed length,
                    // and the original size is written before the compressed bytes, which is the
                    // layout ReadPlayerPrefSave expects when the flag is set. For example, a
                    // 4000-byte payload that compresses to 900 bytes is stored as a header with
                    // fileSize 900, then int32 4000, then 900 bytes.
                    byte[] outBytes         = blCompression.Compress(buffer, ECompressionType.ZLib);

                    // Update the file header.
                    fileHeader.fileSize     = outBytes.Length;
                    fileHeader.fileFlag     = 1;

                    // Write the header to the buffer.
                    fileHeader.Write(pBuffer);
                    pBuffer.AppendValue(buffer.Size);
                    pBuffer.AppendData(outBytes);
                }
                else
                {
                    // Write the header to the buffer.
                    fileHeader.Write(pBuffer);
                    // Copies only the first Size bytes of the backing array, matching the fileSize
                    // recorded in the header.
                    pBuffer.AppendData(buffer.Data, 0, buffer.Size);
                }

                gtPlayerPrefs.SaveBytes(saveKey, pBuffer.Data);
            }
            catch(Exception ex)
            {
                gtLogger.LogException(ex);
                errorCode               = gtLogger.LogError("serialization", BlErrorCode.kBadOperation);
            }

            if(pBuffer != null)
            {
                gtBufferManager.FreeBuffer(pBuffer);
            }

            return errorCode;
        }

        public static BlErrorCode ReadWebSaveFile(string filePath, int dataCode, int version, gtBuffer buffer)
        {
            return ReadWebSaveFile(filePath, dataCode, version, 0, buffer);
        }

        /// <summary>
        /// Web saves are read from the slot 0 PlayerPref key, so filePath plays no part in the
        /// lookup.
        /// </summary>
        public static BlErrorCode ReadWebSaveFile(string filePath, int dataCode, int version, int timestamp, gtBuffer buffer)
        {
            // Currently, the web save file has been replaced with a PlayerPref.
            return ReadPlayerPrefSave(0, dataCode, version, timestamp, buffer);
        }

        /// <summary>
        /// Write save data to PlayerPref. THIS METHOD HAS BEEN MADE OBSOLETE AND MIL USE MORE MEMORY.
        /// </summary>
        /// <param name="path"></param>
        /// <param name="data"></param>
        /// <param name="dataCode"></param>
        /// <param name="version"></param>
        /// <param name="compress"></param>
        /// <returns></returns>
        [System.Obsolete("Write save methods using byte[] have been replaced with gtBuffer. These function would provide larger save files than required.")]
        public static BlErrorCode WriteWebSaveFile(string path, byte[] data, int dataCode, int version, bool compress = true)
        {
            return WritePlayerPrefSave(0, data, dataCode, version, compress);
        }

        /// <summary>
        /// Web writes go to the slot 0 PlayerPref key and are compressed by default, matching the
        /// read side.
        /// </summary>
        public static BlErrorCode WriteWebSaveFile(string path, gtBuffer buffer, int dataCode, int version, bool compress = true)
        {
            return WritePlayerPrefSave(0, buffer, dataCode, version, compress);
        }

        public static BlErrorCode ReadLocalSaveFile(string filePath, int dataCode, int version, gtBuffer buffer)
        {
            return ReadLocalSaveFile(filePath, dataCode, version, 0, buffer);
        }

        public static BlErrorCode ReadLocalSaveFile(string filePath, int dataCode, int version, int timestamp, gtBuffer buffer)
        {
            FileInfo fileInfo               = new FileInfo(filePath);
            // A missing file returns kFileNotFound without logging, which lets a first run with no
            // save be told apart from a damaged file.
            if(fileInfo == null || !fileInfo.Exists)
            {
                return BlErrorCode.kFileNotFound;
            }

            if(!File.Exists(filePath))
            {
                gtLogger.LogWarning("serialization", BlErrorCode.kFileNotFound);
            }

            // Read a buffer from a file.
            gtFileStream fileStream         = new gtFileStream(filePath, FileMode.Open);

            if(!fileStream.CanRead)
            {
                return gtLogger.LogError("serialization", BlErrorCode.kReadFailed);
            }

            // Unlike the PlayerPref reader there is no catch here: a truncated file or a failed
            // inflate throws out to the caller, and finally only closes the stream.
            try
            {
                // Get a binary reader to easily read the file
                BinaryReader reader             = new BinaryReader(fileStream);

                // Read the fileHeader
                SFileHeader fileHeader          = new SFileHeader();
                // Either header tag is accepted, so files tagged kBlFileHeaderTag also load,
                // although the writers in this class only produce kBlUnityFileHeaderTag.
                fileHeader.Read(reader);

                // Sanity Checks.
                if(fileHeader.headerTag != gtFileManager.kBlUnityFileHeaderTag && fileHeader.headerTag != gtFileManager.kBlFileHeaderTag)
                {
                    fileStream.Close();
                    return gtLogger.LogError("serialization", BlErrorCode.kBadDataCode);
                }

                if (fileHeader.dataCode != dataCode)
                {
                    gtLogger.LogError("serialization", "Bad Data Code");
                    fileStream.Close();
                    return gtLogger.LogError("serialization", BlErrorCode.kBadDataCode);
                }

                if(fileHeader.version != version)
                {
                    gtLogger.LogError("serialization", "Bad Version");
                    fileStream.Close();

                    return gtLogger.LogError("serialization", BlErrorCode.kBadVersion);
                }

                // As in the PlayerPref reader, a timestamp of 0 turns this check off.
                if (timestamp > 0 && fileHeader.timestamp != timestamp)
                {
                    gtLogger.LogError("serialization", "Bad Timestamp");
                    fileStream.Close();
                    return gtLogger.LogError("serialization", BlErrorCode.kBadTimestamp);
                }

                // Reads the same compressed and raw body layouts as the PlayerPref reader,
                // straight from the file stream.
                if (gtHelpers.GetBitState(fileHeader.fileFlag, 1))
                {
                    int uncompressedSize        = reader.ReadInt32();
                    byte[] saveData             = reader.ReadBytes(fileHeader.fileSize);

                    buffer.AppendData(blCompression.Uncompress(saveData, fileHeader.fileSize, uncompressedSize, ECompressionType.ZLib));
                }
                else
                {
                    buffer.EnsureCapacity(fileHeader.fileSize);
                    byte[] saveData             = reader.ReadBytes(fileHeader.fileSize);
                    buffer.AppendData(saveData, 0, fileHeader.fileSize);
                }

                fileStream.Close();
                return BlErrorCode.kSuccess;
            }
            finally
            {
                fileStream.Close();
            }
        }

        /// <summary>
        /// Write save data to a local file. THIS METHOD HAS BEEN MADE OBSOLETE AND MIL USE MORE MEMORY.
        /// </summary>
        /// <param name="path">File path to output to.</param>
        /// <param name="data">Save file data in bytes.</param>
        /// <param name="dataCode">gtDataCode for save file.</param>
        /// <param name="version">Version of the save file being written.</param>
        /// <param name="compress">Compress the save data being written.</param>
        /// <returns><see cref="BlErrorCode"/> describing success or failure.</returns>
        [System.Obsolete("Write save methods using byte[] have been replaced with gtBuffer. These function would provide larger save files than required.")]
        public static BlErrorCode WriteLocalSaveFile(string path, byte[] data, int dataCode, int version, bool compress = true)
        {
            // A null path fails early with kFileNotFound, before a pooled buffer is taken.
            if (path == null)
            {
                return BlErrorCode.kFileNotFound;
            }

            BlErrorCode errorCode           = BlErrorCode.kSuccess;
            gtBuffer pBuffer                = null;
            try
            {
                pBuffer                     = gtBufferManager.GetBufferFromPool();
                pBuffer.AppendData(data);
                errorCode                   = WriteLocalSaveFile(path, pBuffer, dataCode, version, compress);
            }
            catch (Exception ex)
            {
                gtLogger.LogException(ex);
                errorCode                   = gtLogger.LogError("serialization", BlErrorCode.kBadOperation);
            }

            if(pBuffer != null)
            {
                gtBufferManager.FreeBuffer(pBuffer);
            }

            return errorCode;
        }

        /// <summary>
        /// Write save data to a local file.
        /// </summary>
        /// <param name="path">File path to output to.</param>
        /// <param name="buffer">Save file data in bytes.</param>
        /// <param name="dataCode">gtDataCode for save file.</param>
        /// <param name="version">Version of the save file being written.</param>
        /// <param name="compress">Compress the save data being written.</param>
        /// <returns><see cref="BlErrorCode" /> describing success or failure.</returns>
        public static BlErrorCode WriteLocalSaveFile(string path, gtBuffer buffer, int dataCode, int version, bool compress = true)
        {
            if (path == null)
            {
                return BlErrorCode.kFileNotFound;
            }       

            // Open a writter to write to 
            gtFileStream fileStream         = new gtFileStream(path, FileMode.Create);

            // FileMode.Create has already truncated any existing file at this point. There is no
            // catch, so write or compression exceptions reach the caller and finally only closes
            // the stream.
            try
            {
                // Go ahead a get a BinaryWriter to easily write binary data
                BinaryWriter writer             = new BinaryWriter(fileStream);

                // Fill out the save file header.
                SFileHeader fileHeader          = new SFileHeader();
                fileHeader.headerTag            = gtFileManager.kBlUnityFileHeaderTag;
                fileHeader.dataCode             = dataCode;
                fileHeader.version              = version;
                fileHeader.timestamp            = 0;
                fileHeader.fileFlag             = 0;
                fileHeader.fileSize             = buffer.Size;

                // Compress data;
                if (compress)
                {
                    // The compressed layout mirrors the PlayerPref writer: a header with flag 1
                    // and the compressed length, then an int32 with the original size, then the
                    // compressed bytes.
                    byte[] outBytes             = blCompression.Compress(buffer, ECompressionType.ZLib);

                    fileHeader.fileFlag         = 1;
                    fileHeader.fileSize         = outBytes.Length;

                    fileHeader.Write(writer);

                    writer.Write(buffer.Size);
                    writer.Write(outBytes, 0, outBytes.Length);
                }
                else
                {
                    fileHeader.Write(writer);
                    writer.Write(buffer.Data, 0, buffer.Size);
                }

                fileStream.Close();
                return BlErrorCode.kSuccess;
            }
            finally
            {
                fileStream.Close();
            }
        }

        /// <summary>
        /// Starts a new record with an empty section list, so anything registered before a repeated
        /// Init is dropped until Load or RegisterSerializedData fills the list again. New reader
        /// and writer instances replace any earlier ones.
        /// </summary>
        public override void Init(string saveFile, int maxSerializationSection, int saveSlotIndex = 0, ESaveMethod saveMethod = ESaveMethod.kPlayerPref)
        {
            saveData                        = new gtSaveFile();
            saveData.SaveSlotIndex          = saveSlotIndex;
            saveData.SaveMethod             = saveMethod;
            ChangeSaveFile(saveFile);

            saveData.SerializedList         = new List<gtSerializeSection>();

            writer                          = new gtBinarySerializeWriter();
            reader                          = new gtBinarySerializeReader();

            this.maxSerializationSection    = maxSerializationSection;
        }

        /// <summary>
        /// Changing the file also recomputes SavePath. The slot and method setters below need no
        /// path update and take effect on the next Load, Save or wipe.
        /// </summary>
        public void ChangeSaveFile(string newSaveFile)
        {
            saveData.SaveFile               = newSaveFile;
            SetSavePath();
        }

        public void ChangeSaveSlot(int newSaveIndex)
        {
            saveData.SaveSlotIndex          = newSaveIndex;
        }

        public void ChangeSaveMethod(ESaveMethod newSaveMethod)
        {
            saveData.SaveMethod             = newSaveMethod;
        }

        /// <summary>
        /// Create the SaveData and load.
        /// </summary>
        /// <returns></returns>
        public override BlErrorCode Load()
        {
            // Without Init the reader is null, and Load fails with kBadData.
            if(reader == null)
            {
                return gtLogger.LogError("serialization", BlErrorCode.kBadData);
            }

            // On failure the reader has already released its buffer, and the current section list
            // is left untouched.
            BlErrorCode errorCode           = reader.Load(saveData);

            // After a successful read the reader's buffer is released and a copy of its string
            // table is kept for RegisterSerializedData, even when a section error stops the loop
            // below.
            if (errorCode == BlErrorCode.kSuccess)
            {
                if (saveData.SerializedList == null)
                {
                    saveData.SerializedList = new List<gtSerializeSection>();
                }

                // A successful load replaces all current sections, including registered objects
                // that have not been saved yet.
                saveData.SerializedList.Clear();

                // Go through the sections.
                while (reader.CurrSection < reader.NumSections)
                {
                    // Sections are read in file order. The first failing section stops the loop,
                    // the sections read before it are kept, and its error becomes the return
                    // value.
                    gtSerializeSection pSection = null;
                    errorCode               = reader.NextSection(out pSection);
                    if(errorCode != BlErrorCode.kSuccess)
                    {
                        if(pSection == null)
                        {
                            // NextSection has already advanced CurrSection, so the index of the
                            // failed section is CurrSection - 1.
                            gtLogger.LogError("serialization", "Failed to read serialization section {0} | Error: {1}", (reader.CurrSection - 1), errorCode);
                        }
                        else
                        {
                            gtLogger.LogError("serialization", "Failed to process Section {0} | type: {1} | Error: {2}", (reader.CurrSection - 1), pSection.TypeId, errorCode);
                        }
                        break;
                    }
                    gtLogger.Log("serialization", "Adding section {0} | {1} bytes", pSection.TypeId, pSection.DataSz);
                    saveData.SerializedList.Add(pSection);   
                }

                // Clean Up.
                (reader as gtBinarySerializeReader).Destroy(out stringTable);
            }

            return errorCode;
        }

        public override BlErrorCode Save(bool forceMainThread = false)
        {
            // Without Init the writer is null, and Save fails with kBadData.
            if(writer == null)
            {
                return gtLogger.LogError("serialization", BlErrorCode.kBadData);
            }

            if(enableSaveLogging)
            {
                gtLogger.Log("serialization", "Starting Save");
            }

            // If the shared serialization buffer is in use, the request is dropped and kSuccess is
            // returned, so the return value alone does not show whether a save was written.
            if(gtBufferManager.IsSerializationBufferBusy())
            {
                if(enableSaveLogging)
                {
                    gtLogger.Log("serialization", "Serialization busy");
                }

                // If we already have another save going then finish that one first.
                return BlErrorCode.kSuccess;
            }
            // BeginWrite refuses to start while the writer has no SaveFile, so it is assigned here
            // before DoSave.
            writer.SaveFile                 = SaveFile;
            BlErrorCode errorCode           = DoSave();

            gtLogger.Log("serialization", "Save Complete with {0}", errorCode);
            return errorCode;
        }

        /// <summary>
        /// Hands out the object for a typeID and name pair. An existing section is reused, so
        /// registering the same pair twice returns that section's object without adding a
        /// duplicate; otherwise a new section holding a fresh T is appended and written on the next
        /// Save.
        /// </summary>
        public override void RegisterSerializedData<T>(string typeID, string name, int version, out T outObject, VersionConflict<T> versionCb)
        {
            gtSerializeSection section      = FindSection(typeID, name);
            if(section != null)
            {
                // FindSection matches on hashes only, so the section takes the caller's strings.
                section.TypeId              = typeID;
                section.Name                = name;

                // Need to handle this because the user gives us a version from the code's perspective
                // and the save defines the version of the save at save time.
                if (section.Version != version)
                {
                    // On a version mismatch, a callback receives a VersionConflict event for the
                    // section, and whatever it outputs becomes the section's object; a null output
                    // makes DoSave skip the section. Without a callback a fresh T replaces the
                    // stored data. In both cases the section takes the caller's version, so the
                    // next save records it.
                    outObject               = null;
                    if (versionCb != null)
                    {
                        gtSerializationEvent sEvent  = new gtSerializationEvent(ESerializationEvent_Type.VersionConflict, section, null);

                        versionCb(sEvent, out outObject);

                        // Pull it to the section so we can serialize it in
                        section.ObjectData      = outObject;
                    }
                    else
                    {
                        outObject= (T)(section.ObjectData = new T());
                    }
                    section.Version             = version;
                }
                else
                {
                    // Make sure the object being handed to the user matches the type.
                    Type tType                  = typeof(T);
                    // With matching versions, an object that is already exactly of type T is
                    // handed out as is.
                    if(tType == section.ObjectData.GetType())
                    {
                        outObject               = (T)section.ObjectData;
                    }
                    else 
                    if (tType.IsAssignableFrom(typeof(IGtSerializable)) ||
                        typeof(IGtSerializable).IsAssignableFrom(tType))
                    {
                        // IGtSerializable is a complicated type. We are going to grab a temporary
                        // buffer here and serialize from it to make the properly typed object.
                        gtBuffer pBuffer        = section.CreateBuffer(stringTable);

                        // When T is related to IGtSerializable, the section's stored bytes are
                        // replayed through a temporary buffer built with the string table kept
                        // from Load, so a fresh T reads itself in through SerializeIn and replaces
                        // the stored object.
                        pBuffer.BeginRead();
                        section.ObjectData      = new T();
                        ((IGtSerializable)section.ObjectData).SerializeIn(pBuffer);
                        pBuffer.EndRead();

                        gtBufferManager.FreeBuffer(pBuffer);
                        outObject               = (T)section.ObjectData;
                    }
                    else
                    {
                        // Any other type is produced by the section's own CreateObject.
                        outObject               = (T)section.CreateObject();
                    }
                }
            }
            else
            {
                // We don't have this section, add it.
                outObject                       = new T();

                // The type id and name are hashed with the same functions FindSection uses, so
                // later lookups for this pair find this section.
                gtSerializeSection pSection     = new gtSerializeSection();

                pSection.TypeId                 = typeID;
                pSection.TypeIdHash             = gtHelpers.FourCC(pSection.TypeId);
                pSection.Name                   = name;
                pSection.NameHash               = gtHelpers.Hash(name);
                pSection.Version                = version;
                pSection.DataSz                 = 0;
                pSection.ObjectData             = outObject;

                saveData.SerializedList.Add(pSection);    
            }
        }

        public override void UnregisterSerializedData(string typeID)
        {
            // Removes every section whose TypeId string equals typeID. The scan restarts after
            // each removal because RemoveAt shifts later entries, and the loop ends after a full
            // pass finds no match. Matching is on the string, not on the hash FindSection uses.
            bool searchCompleted                        = false;
            while(!searchCompleted)
            {
                searchCompleted                         = true;
                for(int serializeIndex = 0; serializeIndex < saveData.SerializedList.Count; serializeIndex ++)
                {
                    if(saveData.SerializedList[serializeIndex].TypeId == typeID)
                    {
                        searchCompleted                 = false;
                        saveData.SerializedList.RemoveAt(serializeIndex);
                        break;
                    }
                }
            }
        }

        public override void UnregisterSerializedData(string typeID, string name)
        {
            // Removes only the first section whose TypeId and Name strings both match.
            for (int serializeIndex = 0; serializeIndex < saveData.SerializedList.Count; serializeIndex++)
            {
                if (saveData.SerializedList[serializeIndex].TypeId == typeID &&
                    saveData.SerializedList[serializeIndex].Name == name)
                {
                    saveData.SerializedList.RemoveAt(serializeIndex);
                    break;
                }
            }
        }

        /// <summary>
        /// With no managerInfo, Init is skipped and must be called explicitly before Load, Save or
        /// registration. Otherwise the save thread option is switched off and the configured
        /// settings are applied.
        /// </summary>
        protected override void OnAwake()
        {
            if(managerInfo == null)
            {
                return;
            }

            useSaveThread                   = false;
            Init(managerInfo.SaveFile, managerInfo.MaxSections, managerInfo.SaveSlot, managerInfo.SaveMethod);
        }

        protected override void WipeSaveLocal()
        {
            // Local files delete SavePath, while PlayerPref and web saves delete the slot key
            // built as in ReadPlayerPrefSave. Any other method deletes nothing.
            switch(saveData.SaveMethod)
            {
                case ESaveMethod.kLocalFile:

                    System.IO.File.Delete(saveData.SavePath);
                    break;
                case ESaveMethod.kPlayerPref:
                case ESaveMethod.kWebServer:

                    if(saveData.SaveSlotIndex <= 0)
                    {
                        PlayerPrefs.DeleteKey("save_data");
                    }
                    else
                    {
                        PlayerPrefs.DeleteKey(string.Format("save_data_{0}", saveData.SaveSlotIndex));
                    }

                    break;
        
            }
        }

        protected override BlErrorCode DoSave()
        {
            // Sections are written in list order through a read-only view.
            ReadOnlyCollection<gtSerializeSection> sections     = saveData.SerializedList.AsReadOnly();
            BlErrorCode errorCode                   = BlErrorCode.kSuccess;

            // Locking on the writer keeps two concurrent DoSave calls from interleaving their
            // sections in one write.
            lock(writer)
            {
                // Start Writer
                errorCode                               = writer.BeginWrite(maxSerializationSection, 0, saveData);
                if(errorCode == BlErrorCode.kSuccess)
                {
                    // Add the desired number of sections.
                    for (int sectionIndex = 0; sectionIndex < sections.Count && sectionIndex < maxSerializationSection; sectionIndex++)
                    {
                        // Only the first maxSerializationSection entries are considered: with 10
                        // allowed and 12 registered, entries 10 and 11 are not written. Null
                        // entries and entries without an object are skipped but still count toward
                        // that limit.
                        if( sections[sectionIndex] == null ||
                            sections[sectionIndex].ObjectData == null)
                        {
                            continue;
                        }

                        try
                        {
                            if(enableSaveLogging)
                            {
                                gtLogger.Log("serialization", "Saving section {0} | {1}", sectionIndex, saveData.SerializedList[sectionIndex].TypeId);
                            }


                            // An exception from one section is logged when logging is enabled,
                            // passed to HandleAddSectionExpection, and the loop moves on to the
                            // next section.
                            writer.AddSection(sections[sectionIndex]);

                            if(enableSaveLogging)
                            {
                                gtLogger.Log("serialization", "Section added | {0}bytes", saveData.SerializedList[sectionIndex].DataSz);
                            }
                        }
                        catch(Exception ex)
                        {
                            if (enableSaveLogging)
                            {
                                gtLogger.LogError("serialization", "Failed to add section with {0}", ex.Message);
                            }

                            HandleAddSectionExpection(ex, sections[sectionIndex]);
                        }
                    }

                    // Finish save writer will close the writer and perform the actual save.
                    errorCode                           = writer.FinishSave();
                }
            }

            return errorCode;
        }

        /// <summary>
        /// Hook for subclasses that want to react to a section that failed to serialize; the base
        /// version does nothing.
        /// </summary>
        protected virtual void HandleAddSectionExpection(Exception ex, gtSerializeSection section)
        {

        }

        /// <summary>
        /// Linear search that returns the first section whose FourCC type hash and name hash both
        /// match, or null when none does.
        /// </summary>
        protected override gtSerializeSection FindSection(string typeID, string name)
        {
            int lhash                       = gtHelpers.FourCC(typeID);
            int nhash                       = gtHelpers.Hash(name);
            for(int i = 0; i < saveData.SerializedList.Count; i ++)
            {
                if(saveData.SerializedList[i].TypeIdHash != lhash)
                {
                    continue;
                }

                if(saveData.SerializedList[i].NameHash != nhash)
                {
                    continue;
                }

                return saveData.SerializedList[i];
            }

            return null;
        }

#region private functions
        /// <summary>
        /// Joins persistentDataPath and the file name, so default.sav becomes
        /// persistentDataPath/default.sav; only the local file method reads this path.
        /// </summary>
        private void SetSavePath()
        {
            saveData.SavePath = string.Format("{0}/{1}", Application.persistentDataPath, saveData.SaveFile);
        }

#endregion private functions
    }
}

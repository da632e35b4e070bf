using UnityEngine;
using System.IO;

using pellaNo.IO;

namespace pellaNo.Manager
{
	/*!
		A class for file handling functions designed to integrate with the game file structure
		and save data system. Any file being opened for usage needs to pass through the management class,
		in which the data is packaged into a <c>gtBuffer</c> that can be accessed by the user and passed to other
		binary read and write functions for unstructured data types.

		Files flagged as compressed in their header are uncompressed while loading.
	*/
	public static class gtFileManager
	{
		/// <summary>
		/// Bit index passed to GetBitState on the header's fileFlag.
		/// </summary>
		public const int kBlFileHeaderFlags_Compressed = 1;

		//! Tag for standard compiled game files, read in bytes are \BLFF\
		public static readonly string kBlFileHeaderTag = "BLFF";
		//! Tag for Unity specific game file that isn't compiled, read in bytes are \BLUF\
		public static readonly string kBlUnityFileHeaderTag = "BLUF";

		/// <summary>
		/// ignoreError is not read. Empty files are rejected here, before the byte-array overload
		/// runs.
		/// </summary>
		public static BlErrorCode LoadFile(string filePath, int dataCode, int version, gtBuffer buffer, bool ignoreError=false)
		{
			if (!File.Exists(filePath)) 
			{ 
				return gtLogger.LogError("managers", BlErrorCode.kFileNotFound, filePath); 
			}

			byte[] file = File.ReadAllBytes(filePath);

			if (file.Length < 1)
			{
				return gtLogger.LogError("managers", BlErrorCode.kEndOfFile, filePath);
			}
			
			return LoadFile(file, dataCode, version, buffer);
		}

		public static BlErrorCode LoadFile(TextAsset textAsset, int dataCode, int version, gtBuffer buffer)
		{
			TextAsset temp = null;
			return LoadFile(textAsset, dataCode, version, buffer, out temp);
		}

		public static BlErrorCode LoadFile(TextAsset textAsset, int dataCode, int version, gtBuffer buffer, out TextAsset output)
		{
			if (textAsset == null) 
			{
				output = null;
				return gtLogger.LogError("managers", BlErrorCode.kFileNotFound, string.Empty);
			}

			// A bundle asset with the same name takes precedence over the TextAsset passed in,
			// which is used only as a fallback.
			output = AssetBundleManager.LoadFile<TextAsset>(textAsset.name);
			if (output == null)
			{
				output = textAsset;
			}
			// Unity's bool conversion also catches an asset that was destroyed but is still
			// referenced.
			if (!output)
			{
				return gtLogger.LogError("managers", BlErrorCode.kFileNotFound, string.Empty);
			}

			return LoadFile(output.bytes, dataCode, version, buffer);
		}

		/// <summary>
		/// Reads a header-framed file into buffer. Data without a recognised header is copied whole
		/// and reported as success. The pooled input buffer must be freed on every return path.
		/// </summary>
		public static BlErrorCode LoadFile(byte[] data, int dataCode, int version, gtBuffer buffer)
		{
			if (data == null || data.Length < 1)
			{
				return gtLogger.LogError("managers", BlErrorCode.kEndOfFile, string.Empty);
			}
			
			gtBuffer inputBuffer = gtBufferManager.GetPrimaryLoadBuffer();
			inputBuffer.AppendData(data);

			BlErrorCode errorCode = BlErrorCode.kSuccess;

			//! Carry over the error from the input buffer.
			if (inputBuffer.lastError != BlErrorCode.kSuccess)
			{
				errorCode = inputBuffer.lastError;
				inputBuffer.Unlock();
				gtBufferManager.FreeBuffer(inputBuffer);
				return errorCode;
			}

			inputBuffer.BeginRead();

			SFileHeader fileHeader = new SFileHeader();
			
			errorCode = fileHeader.Read(inputBuffer);
			// Files without the header are accepted as raw data, so dataCode and version go
			// unchecked for them.
			if (errorCode == BlErrorCode.kNotBlFile)
			{
				gtBuffer.CopyBuffer(inputBuffer, buffer);
				inputBuffer.EndRead();
				gtBufferManager.FreeBuffer(inputBuffer);
				return BlErrorCode.kSuccess;
			}
			
			if (fileHeader.dataCode != dataCode)
			{
				gtLogger.LogError("managers", "Bad Data Code");
				inputBuffer.EndRead();
				gtBufferManager.FreeBuffer(inputBuffer);
				return gtLogger.LogError("managers", BlErrorCode.kBadDataCode, string.Empty);
			}

			if (fileHeader.version != version)
			{
				gtLogger.LogError("managers", "Bad Version");
				inputBuffer.EndRead();
				gtBufferManager.FreeBuffer(inputBuffer);
				return gtLogger.LogError("managers", BlErrorCode.kBadVersion, string.Empty);
			}
			
			if (gtHelpers.GetBitState(fileHeader.fileFlag, kBlFileHeaderFlags_Compressed))
			{
				// Passes fileSize from the header; if Uncompress returns null, nothing is appended
				// and an error is returned.
				byte[] temp = blCompression.Uncompress(inputBuffer, fileHeader.fileSize, ECompressionType.ZLib);
				if (temp == null)
				{
					inputBuffer.EndRead();
					gtBufferManager.FreeBuffer(inputBuffer);
					return gtLogger.LogError("managers", BlErrorCode.kEndOfFile, string.Empty);
				}
				if (temp != null)
				{
					buffer.EnsureCapacity(temp.Length);
					buffer.AppendData(temp, 0, temp.Length);
				}
			}
			else
			{
				buffer.EnsureCapacity(fileHeader.fileSize);
				errorCode = gtBuffer.CopyBuffer(inputBuffer, buffer, fileHeader.fileSize);
				if (errorCode != BlErrorCode.kSuccess)
				{
					inputBuffer.EndRead();
					gtBufferManager.FreeBuffer(inputBuffer);
					return errorCode;
				}
			}

			inputBuffer.EndRead();
			gtBufferManager.FreeBuffer(inputBuffer);
			return BlErrorCode.kSuccess;
		}

		public static BlErrorCode LoadFileFromResource(string directory, string fileName, int dataCode, int version, gtBuffer buffer, bool ignoreErrorOutput=false)
		{
			TextAsset temp = null;
			return LoadFileFromResource(directory, fileName, dataCode, version, buffer, out temp, ignoreErrorOutput);
		}

		public static BlErrorCode LoadFileFromResource(string directory, string fileName, int dataCode, int version, gtBuffer buffer, out TextAsset textAsset, bool ignoreErrorOutput=false)
		{
            string file = null;
			if (directory != null)
			{
				file = directory + "/" + fileName;
            }
			else
			{
				file = fileName;
            }			

			// Look for the file in the asset bundles first.
			textAsset = AssetBundleManager.LoadFile<TextAsset>(fileName);
			if (textAsset == null)
				textAsset = (TextAsset)Resources.Load(file, typeof(TextAsset));

            if (textAsset == null)
            {
				if (ignoreErrorOutput)
				{
					return BlErrorCode.kFileNotFound;
				}
				return gtLogger.LogError("managers", BlErrorCode.kFileNotFound, file);
            }
            
			return LoadFile(textAsset.bytes, dataCode, version, buffer);
		}

        public static BlErrorCode LoadTextFileFromResource(string directory, string fileName, out TextAsset textAsset)
        {
            string file = null;
            if (directory != null)
            {
                file = directory + "/" + fileName;
            }
            else
            {
                file = fileName;
            }
            // Look for the file in the asset bundles first.
            textAsset = AssetBundleManager.LoadFile<TextAsset>(fileName);
            if (textAsset == null)
                textAsset = Resources.Load<TextAsset>(file);

            if (textAsset == null)
            {
                return BlErrorCode.kFileNotFound;
            }
            return BlErrorCode.kSuccess;
        }
                

        public static BlErrorCode LoadAllTextFilesFromResource(string directory, out TextAsset[] textAssets)
        {
            //TextAssets from resources folder
            textAssets = Resources.LoadAll<TextAsset>(directory);

            if (textAssets == null)
            {
                return BlErrorCode.kFileNotFound;
            }

            // Replace TextAssets with asset bundle ones, if asset bundle is enabled.
            for (int i = 0; i < textAssets.Length; ++i)
            {
                // Bundle assets replace the Resources ones by name. Assets that exist only in
                // bundles are not added.
                TextAsset other = AssetBundleManager.LoadFile<TextAsset>(textAssets[i].name);
                if (other != null)
                    textAssets[i] = other;
            }

            return BlErrorCode.kSuccess;
        }
	}
}

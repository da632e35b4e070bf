using System;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;
using pellaNo.Objects;
using pellaNo.Manager;

namespace pellaNo.Serialization
{
	/// <summary>
	/// A section object that holds onto serialization data.
	/// This section can be registered to the SerializationManager 
	/// along with:
	/// - typeId
	/// - Name
	/// - Version
	/// - Object data (gtBuffer, byte array, generic types).
	/// </summary>
	[Serializable]
	[XmlRootAttribute("SerializeSection")]
	public class gtSerializeSection : IXmlSerializable, IGtSerializable
	{
		/// <summary>
		/// Empty Serialize Section constructor
		/// </summary>
		public gtSerializeSection()
		{ }

		/// <summary>
		/// The serialize type we will be serializing.
		/// </summary>
		public string TypeId
		{
			get{ return typeId; }
			set{ typeId = value; }
		}

		/// <summary>
		/// The name of the object we are serializing.
		/// </summary>
		public string Name
		{
			get{ return name; }
			set{ name = value; }
		}

		/// <summary>
		/// The version of the object we are serializing.
		/// </summary>
		public int Version
		{
			get{ return version; }
			set{ version = value; }
		}

		/// <summary>
		/// The datasz of the object we are serializing.
		/// </summary>
		public int DataSz
		{
			get{ return dataSz; }
			set{ dataSz = value; }
		}

		/// <summary>
		/// The actual object to serialize
		/// </summary>
		public object ObjectData
		{
			get{ return objectData; }
			set{ objectData = value; }
		}

		public int TypeIdHash
		{
			get{ return typeIdHash; }
			set{ typeIdHash = value; }
		}

		public int NameHash
		{
			get{ return nameHash; }
			set{ nameHash = value; }
		}

		/// <summary>
		/// [IGtSerializable] Implmeneted serialize method.
		///
		/// Serliazes the BL serialization section object.
		/// </summary>
		/// <returns>The BL error code. BlErrorCode.kSuccess is successful.</returns>
		public BlErrorCode SerializeOut( gtBuffer buffer)
		{
			// Binary layout written by every branch: typeIdHash, nameHash, version, payload size,
			// a zero int, then the payload. That is a 20-byte prefix, so a 100-byte payload takes
			// 120 bytes. SerializeIn reads the fields back in this order.
			if( objectData == null)
			{
				return gtLogger.LogError( "serialization", BlErrorCode.kBadSerializeSection, string.Empty);
			}

			BlErrorCode blError = BlErrorCode.kSuccess;

			//Check to see what object we are serializing.
			//If this is a byte array, then append its data.
			if( objectData.GetType() == typeof(byte[]))
			{
				// A raw byte array is written as-is. The caller must set DataSz, and only the
				// first DataSz bytes are copied.
				if( dataSz < 1)
				{
					return gtLogger.LogError( "serialization", BlErrorCode.kBadSerializeSection, string.Empty);
				}

				//Our data field
				byte []dataBytes = (byte[])objectData;
				//Write our header
				WriteBinaryHeader( buffer);
				//write the size of the data
				buffer.AppendValue( dataSz);
				//Align the buffer
				buffer.AppendValue(0);

				//Our data has not been initialized.
				//Maybe the developer wants some extra
				//time to buffer data writes.
				buffer.AppendData( dataBytes, dataSz);
			}
			//Object data is not of type IGtSerializable,
			//so try it as a generic type.
			else if(
				objectData.GetType().IsAssignableFrom(typeof( IGtSerializable)) == false && 
				typeof(IGtSerializable).IsAssignableFrom( objectData.GetType()) == false )
			{
				//Temp byte array to store the serialized data.
				byte[] tempByteArray = null;
				try
				{
					//Serialize the object - must be marked SerializableAttribute
					//and contain only primitive types.
					tempByteArray = gtBinarySerializeWriter.SerializeObject( objectData);
				}
				catch( Exception e)
				{
					gtLogger.LogError( "serialization", "[Serialize Section] Failed to serialize object using .Net");
					buffer.ClearData( 12);
					throw new gtException( "Failed to serialize object " + objectData.ToString(), e);
				}

				// DataSz is overwritten with the real serialized length so the property matches
				// the size field written below.
				dataSz = tempByteArray.Length;

				//Write our header
				WriteBinaryHeader( buffer);
				//write the size of the data
				buffer.AppendValue( tempByteArray.Length);
				//Align the buffer
				buffer.AppendValue(0);

				//Our data has not been initialized.
				//Maybe the developer wants some extra
				//time to buffer data writes.
				buffer.AppendData( tempByteArray, tempByteArray.Length);
			}
			else //Serialize an object which marks itself as serializable.
			{
				//First we borrow a temp buffer.
				gtBuffer tempBuffer = gtBufferManager.GetBufferFromPool();
				// The nested object writes into a pooled buffer that shares the outer string
				// table, so its string entries land in the same table as the rest of the save.
				tempBuffer.StringTable = buffer.StringTable;

				IGtSerializable tempSerializeObj = (IGtSerializable)objectData;
				try
				{
					//Serialize the custom object.
					blError = tempSerializeObj.SerializeOut( tempBuffer);
				}
				catch( Exception e)
				{
					gtLogger.LogError( "serialization", "[Serialize Section] Failed to serialize IGtSerializable object");
					buffer.ClearData( 12);
					// The pooled buffer is returned before rethrowing; otherwise it never goes
					// back to the pool.
					gtBufferManager.FreeBuffer( tempBuffer);
					throw e;
				}

				dataSz = tempBuffer.Size;

				//Write our header
				WriteBinaryHeader( buffer);
				//write the size of the data
				buffer.AppendValue( tempBuffer.Size);
				//Align the buffer
				buffer.AppendValue(0);

				//Our data has not been initialized.
				//Maybe the developer wants some extra
				//time to buffer data writes.
				buffer.AppendData( tempBuffer.Data, tempBuffer.Size);

				// tempBuffer.Data has already been copied into the outer buffer, so the temp
				// buffer can go back to the pool here.
				gtBufferManager.FreeBuffer( tempBuffer);
			}
			return blError;
		}

		/// <summary>
		/// [IGtSerializable] Implmeneted serialize method.
		///
		/// Serliazes the BL serialization section object.
		/// </summary>
		/// <returns>The BL error code. BlErrorCode.kSuccess is successful.</returns>
		public BlErrorCode SerializeIn( gtBuffer buffer)
		{
			// Only the hashes are stored in binary form, so TypeId and Name stay unset after a
			// binary read.
			typeIdHash = buffer.ReadInt32();
			nameHash = buffer.ReadInt32();
			version = buffer.ReadInt32();
			dataSz = buffer.ReadInt32();

			// Skips the zero int written after the size field.
			buffer.Increment( sizeof(int));

			// The payload stays a raw byte array until CreateObject or CreateBuffer turns it into
			// something usable.
			objectData = buffer.ReadBytes( dataSz);

			if( buffer.lastError != BlErrorCode.kSuccess)
			{
				return buffer.lastError;
			}

			return BlErrorCode.kSuccess;
		}

		/// <summary>
		/// Creates a buffer from the data held by the object.
		///  Make sure to free the buffer returned to the manager.
		/// </summary>
		/// <returns>The buffer.</returns>
		/// <param name="stringTable">String table.</param>
		public gtBuffer CreateBuffer( gtStringTable stringTable = null)
		{
			// Only raw byte data can be wrapped. A null or already-built object gives null, and a
			// non-null result must be freed back to the pool by the caller.
			if( objectData == null || objectData.GetType() != typeof(byte[]))
			{
				return null;
			}

			gtBuffer tempBuffer = gtBufferManager.GetBufferFromPool();
			if( tempBuffer == null)
			{
				return null;
			}

			tempBuffer.AppendData( (byte[])objectData);
			tempBuffer.BeginRead();
			tempBuffer.StringTable = stringTable;
			return tempBuffer;
		}

		/// <summary>
		/// Creates the object if necessary.
		///  If the data object is a byte array, read the data as the type and return it.
		/// </summary>
		/// <returns>The object.</returns>
		public object CreateObject()
		{
			if( this.objectData == null)
			{
				return null;
			}

			if( objectData.GetType() != typeof(byte[]))
			{
				return this.objectData;
			}

			// The deserialized object replaces the bytes, so later calls return it directly.
			// DataSz must equal the byte count read.
			objectData = gtBinarySerializeReader.DeserializeObject( (byte[])objectData, 0, dataSz);

			return objectData;
		}

    public XmlSchema GetSchema()
    {
      return null;
    }

    /// <summary>
    /// [Xml] Reads the BL Section from Xml.
    /// </summary>
    /// <param name="reader">Xml reader to read data from.</param>
    public void ReadXml( XmlReader reader)
    {
      // Attribute names must match those written by WriteXml. Hashes are not stored in XML; they
      // are recomputed here the same way RegisterSerializedData and FindSection compute them.
      typeId = reader.GetAttribute( "typeID");
			typeIdHash = gtHelpers.FourCC( typeId);

      name = reader.GetAttribute( "name");
			nameHash = gtHelpers.Hash( name);

      // This parse sits outside the try, so a missing or non-numeric version throws directly
      // instead of as a gtException.
      version = int.Parse( reader.GetAttribute( "version"));
      string typeName = reader.GetAttribute( "type");
      // The type is resolved from the assembly-qualified name written by WriteXml.
      Type type = Type.GetType( typeName);

      //Deserialize the object.
      try
      {
        // Consumes the SerializeSection start tag so the serializer sees the inner object element.
        // ReadEndElement then consumes the closing tag, leaving the reader after this section.
        reader.ReadStartElement();
        XmlSerializer serializer = new XmlSerializer( type);
        objectData = serializer.Deserialize( reader);
        reader.ReadEndElement();
      }
      catch( Exception e)
      {
        throw new gtException( "Failed to deserialize " + (type != null ? type.Name : typeName) + " in gtSerializationSection", e);
      }
    }

    /// <summary>
    /// [Xml] Writes the BL Section to Xml.
    /// </summary>
    /// <param name="writer">Xml writer to write data to.</param>
    public void WriteXml( XmlWriter writer)
    {
			// ObjectData must be non-null here. Its runtime type is written out so ReadXml can
			// build a matching XmlSerializer.
			Type type = objectData.GetType();

			writer.WriteAttributeString( "typeID", typeId);
			writer.WriteAttributeString( "name", name);
			writer.WriteAttributeString( "version", version.ToString());
			writer.WriteAttributeString( "type", type.AssemblyQualifiedName);

			XmlSerializerNamespaces xmlSerializationNamespaces = new XmlSerializerNamespaces();
			// An empty prefix mapped to an empty namespace stops XmlSerializer from adding xsi/xsd
			// declarations to the inner element.
			xmlSerializationNamespaces.Add( string.Empty, string.Empty);

			XmlSerializer serializer = new XmlSerializer( type);
			serializer.Serialize( writer, objectData, xmlSerializationNamespaces);
    }

		/// <summary>
		/// Write the binary header with the 4CC and version.
		/// </summary>
		/// <param name="buffer">Buffer.</param>
		protected void WriteBinaryHeader( gtBuffer buffer)
		{
			// Three 4-byte ints. The order must match the first three reads in SerializeIn.
			buffer.AppendValue( typeIdHash);
			buffer.AppendValue( nameHash);
			buffer.AppendValue( version);
		}

		/// <summary>
		/// The fourCC section type.
		/// </summary>
		private string typeId;
		private int typeIdHash;
		/// <summary>
		/// The name.
		/// </summary>
		private string name;
		private int nameHash;
		/// <summary>
		/// The version.
		/// </summary>
		private int version;
		/// <summary>
		/// The size of the data.
		/// </summary>
		private int dataSz;
		/// <summary>
		/// The object data.
		/// </summary>
		private object objectData;
  }
}

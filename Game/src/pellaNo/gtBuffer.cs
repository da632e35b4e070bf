/*
 * A growable byte buffer that is written by appending to its end and read through a cursor.
 * Appends grow the backing array to exactly the size needed, unless the size is locked; a failed
 * grow is recorded in lastError and the append is dropped. Reads need BeginRead first. Every read
 * goes through CanRead, which records the first error in lastError; after that all reads fail and
 * return 0, false, null or a fixed default. EndRead hands back that error and resets the cursor
 * and state, so callers should check it when they finish reading.
 */
using System;
using System.Text;
using System.IO;

using UnityEngine;

using pellaNo.Serialization;
using pellaNo.Objects;
using pellaNo.Utilities;

namespace pellaNo
{
public class gtBuffer
{
	#region Private
	enum EBufferState
	{
		kRead = 0,
		kWirte,
		kClosed,
	};

	/// <summary>
	/// bufferData holds capacity bytes; only the first bufferSize of them count as written data.
	/// currentIndex is the read cursor into that written part.
	/// </summary>
	byte[] bufferData = null;
	int bufferSize;
	int bufferCapacity;
	int currentIndex;
	EBufferState bufferState;
    string fileName;
    bool isLockedSize = false;
    bool isBusy = false;
	gtStringTable stringTable = null;

    //status error variable
    public BlErrorCode lastError;

	#endregion

	public gtBuffer()
	{
		bufferData = null;
		bufferCapacity = 0;
		bufferSize = 0;
		currentIndex = 0;
		bufferState = EBufferState.kClosed;
	}

	/// <summary>
	/// Wraps the caller's array itself, not a copy, and treats all of it as written. Once an append
	/// grows the buffer, a new array is allocated and the caller's array is no longer shared.
	/// </summary>
	public gtBuffer( byte[] data )
	{
		this.bufferData = data;
		this.bufferCapacity = data.Length;
		this.bufferSize = data.Length;
		this.currentIndex = 0;
		this.bufferState = EBufferState.kClosed;
	}

	/// <summary>
	/// On a 2x device the requested capacity is doubled, so 100 becomes 200. Any result below 1 is
	/// raised to 1, so the array is never empty.
	/// </summary>
	public gtBuffer( int capacity, bool lockedSize = false )
	{
        if (gtHelpers.GetIs2xDevice())
            capacity *= 2;

		this.bufferCapacity = capacity < 1 ? 1 : capacity;
		this.bufferData = new byte[this.bufferCapacity];
		this.bufferSize = 0;
		this.currentIndex = 0;
        this.bufferState = EBufferState.kClosed;
        this.isLockedSize = lockedSize;

	}

    #region Properties
    public bool IsBusy
    {
        get { return isBusy; }
        set { isBusy = value; }
    }

	public gtStringTable StringTable
	{
		get { return stringTable; }
		set { stringTable = value; }
	}

	public byte[] Data
	{
		get { return bufferData; }
	}

	public int Size
	{
		get { return bufferSize; }
	}

	public int Index
	{
		get { return currentIndex; }
	}

    public String FileName
    {
        get { return fileName; }
        set { fileName = value; }
    }
    #endregion
    

    #region Static Functions
    /// <summary>
    /// Buffer.BlockCopy counts offsets and sizes in bytes and accepts any primitive array. That is
    /// why the string readers can copy raw bytes straight into a char[].
    /// </summary>
    public static void MemoryCopy(System.Array src, int srcOffset, System.Array dst, int dstOffset, int size)
    {
        Buffer.BlockCopy(src, srcOffset, dst, dstOffset, size);
        return;
    }

    /// <summary>
    /// With size &lt; 1 the whole of src is copied from index 0. Otherwise copying starts at src's
    /// read cursor, which is not advanced. For example, with Size 10, cursor 6 and size 5, 6+5 &gt;
    /// 10 gives kEndOfFile and nothing is copied.
    /// </summary>
    public static BlErrorCode CopyBuffer(gtBuffer src, gtBuffer dst, int size = 0)
    {
        int readIndex = src.currentIndex;

        if (size < 1)
        {
            size = src.bufferSize;
            readIndex = 0;
        }

        if (readIndex + size > src.bufferSize)
        {
            return gtLogger.LogError("pellaNo", BlErrorCode.kEndOfFile);
        }

        dst.AppendData(src.bufferData, readIndex, size);

        return BlErrorCode.kSuccess;
    }

	public static int ReadInt(byte[] data, int index)
	{
		return BitConverter.ToInt32( data, index );
	}

	/// <summary>
	/// Matches AppendValue(bool) with useBlBool: 4 bytes, where any nonzero value is true.
	/// </summary>
	public static bool ReadBlBool(byte[] data, int index)
	{
		bool result = false;
		int resultData = BitConverter.ToInt32( data, index );

		if( resultData != 0 )
		{
			result = true;
		}

		return result;
	}

	public static float ReadFloat(byte[] data, int index)
	{
		return BitConverter.ToSingle( data, index );
	}

	public static Color ReadBlColour(byte[] data, int index)
	{
		uint blColour = BitConverter.ToUInt32( data, index );
		return gtHelpers.blColourToUnityColour( blColour );
	}

	public static System.Object ReadAsObject( byte[] data, int startIndex, int size )
	{
		if( size <= 0 ) { return null; }

		return ( gtBinarySerializeReader.DeserializeObject( data, startIndex, size ));
	}
    #endregion

	#region Public
	/// <summary>
	/// Allocates only when no array exists yet; Size and the cursor are left as they are.
	/// </summary>
	public void Init(int size)
	{
		if( this.bufferData != null ) { return; }

		this.bufferData = new byte[size];
		this.bufferCapacity = size;
	}

	/// <summary>
	/// Grows to exactly newSize with no spare room, so many small appends reallocate many times.
	/// The old contents are copied over, and the new bytes are zero.
	/// </summary>
	public BlErrorCode EnsureCapacity(int newSize)
	{
        if (this.bufferCapacity >= newSize) {
            return BlErrorCode.kSuccess;
        }

		if( isLockedSize ) {
            return gtLogger.LogError("pellaNo", BlErrorCode.kOutOfSpace);
        }

        int capacity = newSize;
		byte[] newData = new byte[capacity];

		if (this.bufferData != null)
		{
			gtBuffer.MemoryCopy (this.bufferData, 0, newData, 0, this.bufferCapacity);
		}

		this.bufferData = newData;
		this.bufferCapacity = capacity;

        return BlErrorCode.kSuccess;
	}

	/// <summary>
	/// Drops the last size bytes by keeping the first Size-size of them. For example, Size 10 with
	/// size 4 keeps bytes 0..5. Clear also resets the read state, the string table and lastError,
	/// so a read in progress is ended.
	/// </summary>
	public void ClearData(int size)
	{
		int newSize = bufferSize - size;
		if(newSize < 1)
		{
			Clear();
			return;
		}

		byte[] tempData = new byte[newSize];
		gtBuffer.MemoryCopy( this.bufferData, 0, tempData, 0, tempData.Length );
		this.Clear();
		this.AppendData(tempData);
		return;
	}

	/// <summary>
	/// Zeroes the whole capacity, not just the written part; the array itself is kept.
	/// </summary>
	public void Clear()
	{
        if (this.bufferData != null)
        {
            Array.Clear(this.bufferData, 0, this.bufferCapacity);
        }
		this.bufferSize = 0;
		this.currentIndex = 0;
		this.bufferState = EBufferState.kClosed;
		this.stringTable = null;
        this.lastError = BlErrorCode.kSuccess;
	}

	/// <summary>
	/// Only flips the busy flag; nothing else in this class checks it, though EndRead also clears
	/// it.
	/// </summary>
	public void Unlock()
	{
		this.isBusy = false;
	}

	public void Lock()
	{
		this.isBusy = true;
	}

	public void AppendBuffer(gtBuffer source)
	{
		this.AppendData( source.Data, 0, source.Size );
	}	

	public void AppendData(byte[] data)
	{
		if(data == null)
		{
			return;
		}
		this.AppendData( data, 0, data.Length );
	}

    public void AppendData(byte[] data, int size)
    {
        this.AppendData(data, 0, size);
    }

	/// <summary>
	/// If EnsureCapacity fails, for example on a locked size, the error goes to lastError and
	/// nothing is written. Callers that ignore lastError will not notice.
	/// </summary>
	public void AppendData(byte[] data, int startIndex, int size)
	{
		if(data == null || size <= 0)
		{
			return;
		}
		
		BlErrorCode err = this.EnsureCapacity( bufferSize + size) ;
		
		if (err != BlErrorCode.kSuccess)
		{
			this.lastError = err;
			return;
		}

		gtBuffer.MemoryCopy( data, startIndex, bufferData, bufferSize, size );
		bufferSize += size;
	}

    /// <summary>
    /// The bytes go to destIndex and the size grows only as far as the end of the written bytes,
    /// so overwriting inside the written range keeps Size.
    /// </summary>
    public void AppendData(byte[] data, int startIndex, int destIndex, int size)
    {
		if(data == null || size <= 0)
		{
			return;
		}

		// Size becomes the larger of the current Size and destIndex+size. For example, Size 10
		// with destIndex 12 and size 4 makes Size 16, and bytes 10..11 count as written even
		// though this call never wrote them.
		int endIndex = Math.Max( bufferSize, destIndex + size );
		BlErrorCode err = this.EnsureCapacity( endIndex ) ;
		
		if (err != BlErrorCode.kSuccess)
		{
			this.lastError = err;
			return;
		}

		gtBuffer.MemoryCopy( data, startIndex, bufferData, destIndex, size );
		bufferSize = endIndex;
    }

	public void AppendValue( int value )
	{
		byte[] newData = BitConverter.GetBytes( value );
		this.AppendData( newData );
	}

	public void AppendValue( uint value )
	{
		byte[] newData = BitConverter.GetBytes( value );
		this.AppendData( newData );
	}

	public void AppendValue( double value )
	{
		byte[] newData = BitConverter.GetBytes( value );
		this.AppendData( newData );
	}

	public void AppendValue( float value )
	{
		byte[] newData = BitConverter.GetBytes( value );
		this.AppendData( newData );
	}

	/// <summary>
	/// With useBlBool the value is written as a 4-byte int 1/0 for ReadBlBool; otherwise as the
	/// 1-byte value that ReadBool expects.
	/// </summary>
	public void AppendValue( bool value, bool useBlBool = true )
	{
		byte[] newData = null;

		if( useBlBool == true )
		{
			newData = BitConverter.GetBytes(value == true ? 1 : 0 );
		}
		else
		{
			newData = BitConverter.GetBytes( value );
		}

		this.AppendData( newData );
	}

	/// <summary>
	/// Padding only lengthens: "ab" with requiredSize 4 writes 'a','b',0,0, while a longer string
	/// is written in full. A null with requiredSize writes requiredSize zero bytes, and a null
	/// without it writes nothing.
	/// </summary>
	public void AppendValue( string value, int requiredSize = -1 )
	{
		if( value == null )
		{
			if( requiredSize != -1 )
			{
				AppendValue( new string( new char[requiredSize] ), -1 );
			}
			return;
		}

		if( requiredSize != -1 )
		{
			if(value.Length < requiredSize)
			{
				int indexAfterString = value.Length;
				for(int i = indexAfterString; i < requiredSize; ++i )
				{
					value += '\0';
				}
			}
		}

		// UTF-16 bytes are converted to ASCII, so each char becomes one byte. Characters outside
		// ASCII are replaced by the encoder's fallback "?".
		Encoding anEncoding = System.Text.Encoding.ASCII;
		Encoding asciiEncoding = System.Text.Encoding.Unicode;
		byte[] newValue = asciiEncoding.GetBytes( value );
		byte[] resultValue = System.Text.Encoding.Convert( asciiEncoding, anEncoding, newValue );

		this.AppendData( resultValue );
	}


	/// <summary>
	/// Reserving the total up front means one grow instead of one per component. The packed form is
	/// 4 bytes for ReadBlColour; the other form is four floats, r,g,b,a, for ReadColour.
	/// </summary>
	public void AppendValue( Color value, bool useBlColour = true )
	{
		if( useBlColour == true )
		{
			this.EnsureCapacity( bufferSize + 4 );
			byte[] newData = BitConverter.GetBytes( gtHelpers.UnityColourToBlColour( value ) );
			this.AppendData( newData );
		}
		else
		{
			this.EnsureCapacity( bufferSize + 16 );
			this.AppendData( BitConverter.GetBytes( value.r ) );
			this.AppendData( BitConverter.GetBytes( value.g ) );
			this.AppendData( BitConverter.GetBytes( value.b ) );
			this.AppendData( BitConverter.GetBytes( value.a ) );
		}
	}

	public void AppendValue( Vector2 value )
	{
		this.EnsureCapacity( bufferSize + 8 );
		this.AppendData(BitConverter.GetBytes( value.x ) );
		this.AppendData(BitConverter.GetBytes( value.y ) );
	}

	public void AppendValue( char[] value )
	{
		Encoding anEncoding = System.Text.Encoding.ASCII;
		Encoding asciiEncoding = System.Text.Encoding.Unicode;
		byte[] newValue = asciiEncoding.GetBytes( value );
		byte[] resultValue = System.Text.Encoding.Convert( asciiEncoding, anEncoding, newValue );

		this.AppendData( resultValue );
	}

	/// <summary>
	/// BitConverter writes a char as 2 UTF-16 bytes, unlike the char[] and string overloads, which
	/// write 1 ASCII byte per char.
	/// </summary>
	public void AppendValue( char value )
	{
		byte[] newData = BitConverter.GetBytes( value );
		this.AppendData( newData );
	}

	public void AppendValue( pellaNo.Serialization.IGtSerializable value )
	{
		try
		{
			value.SerializeOut( this );
		}
		catch(System.Exception e)
		{
			gtLogger.LogError( "pellaNo", "Failed to append IGtSerializable object" );
			throw e;
		}
	}

	/// <summary>
	/// Writes a 4-byte length prefix and then the serialized bytes, the layout ReadToObject() reads
	/// back. The return value is the payload length without the 4-byte prefix.
	/// </summary>
	public int AppendObject(object obj)
	{
		byte[] objectData = null;
		try
		{
			objectData = pellaNo.Serialization.gtBinarySerializeWriter.SerializeObject( obj );
		}
		catch( System.Exception e )
		{
			gtLogger.LogError( "pellaNo", "Failed to append object using .Net" );
			throw new gtException("Failed to serialize object " + obj.ToString(), e);
		}

		int objectSize = objectData.Length;
		
		this.AppendData( System.BitConverter.GetBytes( objectSize ) );
		this.AppendData( objectData, objectSize );

		return objectData.Length;
	}

	/// <summary>
	/// A second call while already reading does nothing, so its startIndex is ignored and the
	/// cursor keeps its place.
	/// </summary>
	public void BeginRead( int startIndex )
	{
		if( this.bufferState == EBufferState.kRead ) { return; }

		this.currentIndex = startIndex;
		this.bufferState = EBufferState.kRead;
	}

	public void BeginRead() { BeginRead( 0 ); }

	/// <summary>
	/// Returns the first error seen since the last reset, then clears it, closes reading, rewinds
	/// the cursor and clears the busy flag.
	/// </summary>
	public BlErrorCode EndRead()
	{
        BlErrorCode lastestErr = lastError;
        lastError = BlErrorCode.kSuccess;
		this.currentIndex = 0;
		this.bufferState = EBufferState.kClosed;
		this.Unlock();
		return lastestErr;
	}
	
	/// <summary>
	/// Skips bytes only when they are all within Size; otherwise the cursor stays put and lastError
	/// is set.
	/// </summary>
	public void Increment(int amount)
	{
		if(this.CanRead(amount))
		{
			this.MoveReadCursor( amount );
		}
	}

	/// <summary>
	/// Reads a 4-byte length and then that many UTF-8 bytes. If the bytes can't be read, null is
	/// returned; a length of 0 gives "".
	/// </summary>
	public virtual string ReadUnityString()
	{
		int dataSize = this.ReadInt32();
		byte[] data = this.ReadBytes( dataSize);
		if( data == null ) { return null; }

		return System.Text.Encoding.UTF8.GetString( data );
	}

	/// <summary>
	/// size ASCII bytes are widened to size*2 UTF-16 bytes, which BlockCopy places into size chars.
	/// For example, 3 bytes become 6 bytes and then 3 chars.
	/// </summary>
	public virtual string ReadString(int size)
	{
		if(this.CanRead(size))
		{
			byte[] tempBytes = new byte[size];
			char[] retString = new char[size];
			gtBuffer.MemoryCopy (this.bufferData, currentIndex, tempBytes, 0, size);

			int newSize = size*2;
			byte[] asciiString = new byte[newSize];
			asciiString = System.Text.Encoding.Convert( System.Text.Encoding.ASCII, System.Text.Encoding.Unicode, tempBytes );
			gtBuffer.MemoryCopy( asciiString, 0, retString, 0, newSize );
			this.MoveReadCursor( size );
			return new string( retString );
		}
		return null;
	}

	public virtual char[] ReadCharArray(int size)
	{
		if(this.CanRead(size))
		{
			byte[] tempBytes = new byte[size];
			char[] retString = new char[size];
			gtBuffer.MemoryCopy (this.bufferData, currentIndex, tempBytes, 0, size);
			
			int sizeofNewString = size*2;
			byte[] asciiString = new byte[sizeofNewString];
			asciiString = System.Text.Encoding.Convert( System.Text.Encoding.ASCII, System.Text.Encoding.Unicode, tempBytes );
			gtBuffer.MemoryCopy( asciiString, 0, retString, 0, sizeofNewString );
			this.MoveReadCursor( size );

			return retString;
		}
		return null;
	}

	/// <summary>
	/// Returns null without consuming the 4-byte id when no table is set; otherwise the id is read
	/// and mapped through the table.
	/// </summary>
	public string GetStringFromTable()
	{
		if( this.stringTable == null )
		{
			return null;
		}

		int id = this.ReadInt32();
		return this.stringTable.RemapString( id );
	}

	/// <summary>
	/// As with every primitive reader below, a failed read leaves the cursor in place and returns
	/// 0. That result can only be told apart from a real 0 through lastError or EndRead.
	/// </summary>
	public virtual short ReadInt16()
	{
		if(this.CanRead(2))
		{
			short intValue = BitConverter.ToInt16( this.bufferData, currentIndex );
			this.MoveReadCursor( 2 );
			return intValue;
		}
		return 0;
	}

	public virtual int ReadInt32()
	{
		if( this.CanRead( 4 ) )
		{
			int intValue = BitConverter.ToInt32( this.bufferData, currentIndex );
			this.MoveReadCursor( 4 );
			return intValue;
		}
		return 0;
	}

	public virtual long ReadInt64()
	{
		if(this.CanRead(8))
		{
			long intValue = BitConverter.ToInt64( this.bufferData, currentIndex );
			this.MoveReadCursor( 8 );
			return intValue;
		}
		return 0;
	}

	public virtual ushort ReadUInt16()
	{
		if(this.CanRead(2))
		{
			ushort intValue = BitConverter.ToUInt16( this.bufferData, currentIndex );
			this.MoveReadCursor( 2 );
			return intValue;
		}
		return 0;
	}

	public virtual uint ReadUInt32()
	{
		if(this.CanRead(4))
		{
			uint intValue = BitConverter.ToUInt32( this.bufferData, currentIndex );
			this.MoveReadCursor( 4 );
			return intValue;
		}
		return 0;
	}
	
	public virtual ulong ReadUInt64()
	{
		if(this.CanRead(8))
		{
			ulong intValue = BitConverter.ToUInt64( this.bufferData, currentIndex );
			this.MoveReadCursor( 8 );
			return intValue;
		}
		return 0;
	}

	public virtual float ReadFloat()
	{
		if( this.CanRead(4) ) 
		{
			float floatValue = BitConverter.ToSingle( this.bufferData, currentIndex );
			MoveReadCursor(4);
			return floatValue;
		}
		return 0;
	}

	public virtual double ReadDouble()
	{
		if( this.CanRead(8) ) 
		{
			double doubleValue = BitConverter.ToDouble( this.bufferData, currentIndex );
			MoveReadCursor(8);
			return doubleValue;
		}
		return 0;
	}

	public virtual bool ReadBlBool()
	{
		if( this.CanRead( 4 ) == false )
			return false;
		
		bool result = false;
		int resultData = BitConverter.ToInt32( this.bufferData, currentIndex );
		
		MoveReadCursor( 4 );
		
		if( resultData != 0 )
		{
			result = true;
		}
	
		return result;
	}

	public virtual bool ReadBool()
	{
		if( this.CanRead( 1 ) == false )
			return false;

		bool result = BitConverter.ToBoolean( this.bufferData, currentIndex );
		MoveReadCursor( 1 );

		return result;
	}

	public virtual byte[] ReadBytes(int size)
	{
		if(this.CanRead(size))
		{
			byte[] newData = new byte[size];
			gtBuffer.MemoryCopy( bufferData, currentIndex, newData, 0, size);
			this.MoveReadCursor( size );
			return newData;
		}
		return null;
	}

	public virtual byte ReadByte()
	{
		if(this.CanRead(1))
		{
			byte returnValue = this.bufferData[currentIndex];
			this.MoveReadCursor( 1 );
			return returnValue;
		}
		return 0;
	}	
    
    /// <summary>
    /// The stream wraps the buffer's own array without copying, so it sees any later change to
    /// those bytes.
    /// </summary>
    public System.IO.MemoryStream ReadToMemoryStream(int size)
    {
        if (this.CanRead(size))
        {
            MemoryStream stream = new MemoryStream(this.bufferData, currentIndex, size);
            this.MoveReadCursor(size);
            return stream;
        }
        return null;
    }
    /// <summary>
    /// Value types start from default(T) and reference types from new T(); SerializeIn then reads
    /// its fields from this buffer.
    /// </summary>
    public void ReadSerializedObject<T>(out T value) where T : pellaNo.Serialization.IGtSerializable, new()
	{
        value = typeof(T).IsValueType ? default(T) : new T();
        try
		{
			value.SerializeIn( this );
		}
		catch(System.Exception e)
		{
			throw e;
		}
	}

	public virtual T ReadObject<T>()
	{
		object value = this.ReadToObject();
		return (T)value;
	}
	
	public virtual object ReadToObject()
	{
		int dataSize = this.ReadInt32();
		return this.ReadToObject ( dataSize );
	}

	/// <summary>
	/// size &lt;= 0 returns null without setting lastError. The cursor moves only after
	/// deserializing succeeds, so an exception leaves it where it was.
	/// </summary>
	public virtual object ReadToObject( int size )
	{
        if (size <= 0 || !CanRead(size))
        {
            return null;
        }

        try
        {
            object value = gtBinarySerializeReader.DeserializeObject(this.bufferData, currentIndex, size);
            MoveReadCursor(size);
            return (value);
        }
        catch (System.Exception e)
        {
            throw e;
        }
	}

	public virtual Vector2 ReadVector2()
	{
		if(this.CanRead(8))
		{
			Vector2 temp = new Vector2();
			temp.x = BitConverter.ToSingle( this.bufferData, currentIndex );
			MoveReadCursor(4);
			temp.y = BitConverter.ToSingle( this.bufferData, currentIndex );
			MoveReadCursor(4);

			return temp;
		}

		return Vector2.zero;
	}

	public virtual Vector3 ReadVector3()
	{
		if(this.CanRead(12))
		{
			Vector3 temp = new Vector3();

			temp.x = BitConverter.ToSingle( this.bufferData, currentIndex );
			MoveReadCursor(4);
			temp.y = BitConverter.ToSingle( this.bufferData, currentIndex );
			MoveReadCursor(4);
			temp.z = BitConverter.ToSingle( this.bufferData, currentIndex );
			MoveReadCursor(4);
			
			return temp;
		}

		return Vector3.zero;
	}

	/// <summary>
	/// Reads four floats in r,g,b,a order. On failure it returns white, not black.
	/// </summary>
	public virtual Color ReadColour()
	{
		if(this.CanRead(16))
		{
			Color retColour = new Color();

			retColour.r = BitConverter.ToSingle( this.bufferData, currentIndex );
			MoveReadCursor(4);
			retColour.g = BitConverter.ToSingle( this.bufferData, currentIndex );
			MoveReadCursor(4);
			retColour.b = BitConverter.ToSingle( this.bufferData, currentIndex );
			MoveReadCursor(4);
			retColour.a = BitConverter.ToSingle( this.bufferData, currentIndex );
			MoveReadCursor(4);

			return retColour;
		}

		return Color.white;
	}

	public virtual Color ReadBlColour()			//blColour is packed in 4 bytes
	{
		if(this.CanRead(4)) {
			uint colourData = this.ReadUInt32();
			return (gtHelpers.blColourToUnityColour( colourData ));
		}
		return Color.white;
	}
	/// <summary>
	/// Checks all 24 bytes at once, so the three Vector2 reads cannot fail halfway through.
	/// </summary>
	public virtual Matrix2x3 ReadMatrix2x3()
	{
		if(this.CanRead(24))
		{
			Matrix2x3 temp = new Matrix2x3();
			temp.Cx = ReadVector2();
			temp.Cy = ReadVector2();
			temp.Cw = ReadVector2();
			return temp;
		}
		return Matrix2x3.identity;
	}
		

	#endregion
	#region Private

	private void	MoveReadCursor(int size)	{ currentIndex += size; }

	/// <summary>
	/// The checks run in order: a sticky error first, so only the first failure is logged; then the
	/// read state; then a negative size; then bounds. For example, with cursor 8 and Size 10, a
	/// 4-byte read gives 12 &gt; 10, which is kEndOfFile.
	/// </summary>
	private bool CanRead(int size)
	{
        if (this.lastError != BlErrorCode.kSuccess)
            return false;
		if(bufferState != EBufferState.kRead){
			gtLogger.LogError( "pellaNo", "BeginRead() was never called." );
            lastError = gtLogger.LogError("pellaNo", BlErrorCode.kBadOperation);
			return false;
		}

		if(size < 0){
            lastError = gtLogger.LogError("pellaNo", BlErrorCode.kIndexOutOfBounds);
			return false;
		}

		if(currentIndex + size > bufferSize){
			lastError = gtLogger.LogError( "pellaNo", BlErrorCode.kEndOfFile );
			return false;
		}
		return true;
	}
	#endregion
}

}

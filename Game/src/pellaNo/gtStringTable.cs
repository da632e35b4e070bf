/*
 * Stores many strings in one char array, each followed by a '\0', and uses the start offset of
 * each string as its handle. AddString appends a string and grows the array when needed, while
 * RemapString and the indexer read from an offset up to the next '\0'. After construction, Init or
 * Reset, offset 0 holds a '\0', so it maps to an empty string. SerializeOut writes a
 * four-character tag, the used length and the array, and SerializeIn checks the tag and reads them
 * back, optionally from another position in the buffer.
 */
using System;

namespace pellaNo {

	/*===========================================================================

	CLASS		:	gtStringTable
	DESCRIPTION	:	A manager class to handle the application string table. 
					Responsible for processing data from the file, and returning
					strings to the user.

	============================================================================*/
	public sealed class gtStringTable {

		/// <summary>
		/// Returns the whole backing array as one string, including the '\0' separators and any
		/// unused capacity.
		/// </summary>
		public string Data { get { return new string(stringList); } }
		public string this[int index] { get { return RemapString(index); } }

		public gtStringTable() {
			tableDataCapacity	= 0;
			tableDataLen		= 1; // null escape character
			stringList			= new char[tableDataLen];
		}

		public gtStringTable(gtStringTable stringTable) {
			tableDataCapacity	= stringTable.tableDataCapacity;
			tableDataLen		= stringTable.tableDataLen;
			// The copy gets an array as long as the source's, but only the used tableDataLen
			// characters are copied, so the rest stays '\0'.
			stringList			= new char[stringTable.stringList.Length];

			Array.Copy(stringTable.stringList, stringList, tableDataLen);
		}

		public void Init(int initialStringCapacity) {
			tableDataCapacity	= initialStringCapacity + 1; // for null character
			tableDataLen		= 1;
			stringList			= new char[tableDataCapacity];

			stringList[0] = '\0'; 
		}

		public BlErrorCode SerializeIn(gtBuffer buffer) {
			if (buffer == null) {
				return gtLogger.LogError("pellaNo", BlErrorCode.kBadData, string.Empty); 
			}

			int dataCode = buffer.ReadInt32();

			// check we are pointing at the right place in the buffer 
			if (dataCode != kStringTableDataCode) {
				return gtLogger.LogError("pellaNo", BlErrorCode.kBadDataCode, string.Empty); 
			}

			tableDataLen		= buffer.ReadInt32();
			// Capacity equals the loaded length, so the next AddString always reallocates.
			tableDataCapacity	= tableDataLen;
			stringList			= buffer.ReadCharArray(tableDataLen);

			return BlErrorCode.kSuccess;
		}
		
		public BlErrorCode SerializeIn(gtBuffer buffer, int dataOffset) {
			if (buffer == null)
			{
				gtLogger.LogError("pellaNo", "{0} occurred", BlErrorCode.kBadData);
				return BlErrorCode.kBadData; 
			}

			// An offset below 1 means the table is read from the buffer's current position.
			if (dataOffset < 1) 
			{
				return SerializeIn(buffer);
			}

			// The buffer position is saved, the table is read at dataOffset, and the saved
			// position is restored on both success and failure, so the caller's reading continues
			// where it left off.
			int originalBufferIndex = buffer.Index;
			
			buffer.EndRead();
			buffer.BeginRead(dataOffset);
			BlErrorCode errCode = SerializeIn(buffer);

			if (errCode != BlErrorCode.kSuccess) 
			{
				buffer.EndRead();
				buffer.BeginRead(originalBufferIndex);
				return errCode;
			}
			
			buffer.EndRead();
			buffer.BeginRead(originalBufferIndex);
			return BlErrorCode.kSuccess;
		}

		public BlErrorCode SerializeOut(gtBuffer outBuffer) {
			outBuffer.AppendValue(kStringTableDataCode);
			outBuffer.AppendValue(tableDataLen);
			outBuffer.AppendValue(stringList);

			return BlErrorCode.kSuccess;
		}

		public void Reset() {
			if (tableDataLen > 0) {
				Array.Clear(stringList, 0, tableDataLen);
			}

			// Only the used part is cleared and the capacity is kept. Slot 0 is set back to the
			// '\0' that offset 0 resolves to.
			tableDataLen	= 1;
			stringList[0]	= '\0'; // null escape character
		}

		public int AddString(string str) {
			// Null maps to offset 0, the shared empty string.
			if (str == null) {
				return 0;
			}

			// The extra slot is for the '\0' after the string. Example: on an empty table (length
			// 1), AddString("ab") gives curPos 1 and newLen 4, puts the characters at 1 and 2 and
			// the separator at 3, and returns 1.
			int newLen	= tableDataLen + str.Length + 1;
			int curPos	= tableDataLen;

			// Growth is exact: capacity becomes newLen + 1, so each add that does not fit
			// reallocates the array and copies the used part.
			if (newLen >= tableDataCapacity) {
				tableDataCapacity	= newLen + 1;
				char[] copiedTableData = new char[tableDataCapacity];

				Array.Copy(stringList, 0, copiedTableData, 0, tableDataLen);
				stringList			= copiedTableData;
			}

			// The separator slot newLen - 1 is not written here. It is '\0' because new arrays are
			// zero-filled and Reset clears the used slots.
			Array.Copy(str.ToCharArray(), 0, stringList, tableDataLen, str.Length);

			tableDataLen		= newLen;

			return curPos;
		}

		public string RemapString(int index) {
			int curPos = index;

			if (index >= stringList.Length || index < 0) {
				return null;
			}

			// The length runs from the offset to the next '\0'. In the example above,
			// RemapString(1) finds '\0' at 3, so size is 2 and the result is "ab". An offset in
			// the middle of a string returns its tail.
			int size = Array.IndexOf<char>(stringList, '\0', index) - curPos;
			char[] copiedTableData = new char[size];
			
			Array.Copy(stringList, curPos, copiedTableData, 0, size);
            
			return new string(copiedTableData);
		}
        
		/// <summary>
		/// This tag is written before the table and checked on read to confirm the buffer is at the
		/// right position.
		/// </summary>
		static int kStringTableDataCode = gtHelpers.FourCC('B','L','S','T');

		int tableDataLen, tableDataCapacity;

		char[] stringList;
	}
}

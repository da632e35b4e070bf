/// <summary>
/// Result of a framework operation. kSuccess, also named kNone (no error), is zero, so a cleared
/// error field reads as success.
/// </summary>
public enum BlErrorCode
{
	kSuccess = 0,
	kNone = kSuccess,
	kBadOperation,
	kBadData,
	kBadDataCode,
	kBadVersion,
	kBadTimestamp,
	kBadHash,
	kBadHandle,
	kBadSerializeSection,
	kNotBlFile,
	kFileNotFound,
	kReadFailed,
	kEndOfFile,
	kIndexOutOfBounds,
	kItemNotFound,
	kParameterNotFound,
	kDuplicate,
	kOutOfSpace,
	kOutOfMemory,
	kBufferBusy,
	kMalformedUrl
}

/*
 * Friend sources: GC (0) and Facebook (1). Count (2) gives the number of sources.
 */
namespace pellaNo.Social {
	public enum EFriendType {
		GC = 0,
		Facebook,
		Count
	}
}

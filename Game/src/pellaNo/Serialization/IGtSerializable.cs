/*
 * Contract for objects that write themselves to and read themselves back from a gtBuffer, each
 * direction returning a BlErrorCode.
 */
using pellaNo.Serialization;
using pellaNo.IO;


namespace pellaNo.Serialization {
	public interface IGtSerializable {
		BlErrorCode SerializeOut (gtBuffer buffer);
		BlErrorCode SerializeIn (gtBuffer buffer);
	}

}

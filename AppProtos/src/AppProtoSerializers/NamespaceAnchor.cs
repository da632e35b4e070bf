/*
 * Two game files import AppProtoSerializers, the namespace that one slice of the serializer was cut
 * into. MySerializer is now one class in the global namespace, so nothing else is left here.
 */
namespace AppProtoSerializers
{
	/// <summary>
	/// Keeps the imported namespace in the AppProtos assembly.
	/// </summary>
	internal static class NamespaceAnchor
	{
	}
}

// Stands in for the SilentOrbit ProtocolBuffers runtime: the wire types of a protobuf key.
namespace SilentOrbit.ProtocolBuffers
{
	public enum Wire
	{
		Varint = 0,
		Fixed64 = 1,
		LengthDelimited = 2,
		Start = 3,
		End = 4,
		Fixed32 = 5,
	}
}

// Stands in for the SilentOrbit ProtocolBuffers runtime: a field key, field number and wire type.
namespace SilentOrbit.ProtocolBuffers
{
	public class Key
	{
		public uint Field { get; private set; }
		public Wire WireType { get; private set; }

		public Key(uint field, Wire wireType)
		{
			Field = field;
			WireType = wireType;
		}
	}
}

/*
 * Wraps an int in a public token whose value only this assembly can create or read.
 */
namespace ProtoBuf
{
	public struct SubItemToken
	{
		internal readonly int value;

		internal SubItemToken(int value)
		{
			this.value = value;
		}
	}
}

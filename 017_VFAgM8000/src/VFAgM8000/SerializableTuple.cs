namespace TelbeRen.DormeDor.Base.Serialization
{
	/// <summary>
	/// A pair of values that serializers can write and read (public settable items, a parameterless constructor);
	/// it prints as a Tuple does: (Item1, Item2).
	/// </summary>
	public class SerializableTuple<T1, T2>
	{
		public SerializableTuple()
		{
		}

		public SerializableTuple( T1 item1, T2 item2 )
		{
			Item1 = item1;
			Item2 = item2;
		}

		public T1 Item1 { get; set; }

		public T2 Item2 { get; set; }

		public override string ToString()
		{
			return "(" + Item1 + ", " + Item2 + ")";
		}
	}
}

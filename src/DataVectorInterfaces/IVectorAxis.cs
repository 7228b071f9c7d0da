namespace DataVectorInterfaces
{
	/// <summary>
	/// One axis of a data vector; the application hands it in
	/// </summary>
	public interface IVectorAxis
	{
		/// <summary>
		/// the unit of the axis, an AxisTypes value
		/// </summary>
		int AxisUnit { get; }
	}
}

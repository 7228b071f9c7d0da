namespace DataVectorInterfaces
{
	/// <summary>
	/// The dimensions of a data vector
	/// </summary>
	public enum DimensionTypes
	{
		Xdim,
		Ydim
	}
}

namespace DataVectorInterfaces
{
	/// <summary>
	/// A data vector with its axes; the application hands it in
	/// </summary>
	public interface IDataVector
	{
		/// <summary>
		/// sets axis to the vector's axis for the dimension, or leaves it null when there is none
		/// </summary>
		/// <param name="DimType"></param>
		/// <param name="axis"></param>
		void GetAxisByType(DimensionTypes DimType, ref IVectorAxis axis);
	}
}

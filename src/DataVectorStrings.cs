using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DataVectorInterfaces;
using System.Resources;
using System.Reflection;

namespace DataVectorResources
{
	// This class provides access to user visible strings.
	// It is CULTURE aware and will use the correct sub-resource file
	//        if it is available

	/// <summary>
	/// This class provides strings for DataVector Apps and library
	/// </summary>
	public class DataVectorStrings
	{
		/// <summary>
		/// the Dictionary to look up the resource name for an axis unit
		/// </summary>
		static SortedList<AxisTypes, String> m_AxisResourceLabel = null;

		public DataVectorStrings()
		{
		}
		#region AXIS LABELING STUFF

		/// <summary>
		/// this returns the short axis title; it loads the resource
		///  from its own assembly
		/// </summary>
		/// <param name="AxisUnit"></param>
		/// <returns></returns>
		public static string GetShortAxisTitle(AxisTypes AxisUnit)
		{
			return GetAxisTitle(AxisUnit, 
				"DataVectorResources.Properties.AxisShort");
		}

		/// <summary>
		/// this returns the long axis title; it loads the resource
		///  from its own assembly
		/// </summary>
		/// <param name="AxisUnit"></param>
		/// <returns></returns>
		public static string GetLongAxisTitle(AxisTypes AxisUnit)
		{
			return GetAxisTitle(AxisUnit, 
				"DataVectorResources.Properties.AxisLong");
		}

		/// <summary>
		/// Returns the Axis Title for the Unit being used
		/// </summary>
		/// <param name="AxisUnit"></param>
		/// <returns></returns>
		static String GetAxisTitle(AxisTypes AxisUnit, String Source)
		{
			// the path to the common resource is built above, giving us
			// resource folder "like" path like the the program's Properties.Resource file
			// in that it uses its own namespace.

			String strLabelResourceName;
			String rString = "";
			// When the unit has no entry in the label table, no resource lookup is made and the
			// empty string is returned.
			if (GetResourceLabelFromUnitID(AxisUnit, out strLabelResourceName))
			{
				try
				{
					// The base name must match the embedded resource's namespace-qualified name.
					// ResourceManager then picks a satellite assembly for the current UI culture,
					// when one exists, and otherwise falls back to the neutral resources.
					ResourceManager rm = new ResourceManager(Source,
						typeof(DataVectorStrings).Assembly);
					// GetString returns null when the resource has no entry for this label. In
					// that case the caller receives null, not the empty string.
					rString = rm.GetString(strLabelResourceName);

				}
				catch (System.Exception)
				{
					// A missing resource file or a lookup failure is logged and swallowed, so the
					// caller gets the empty string instead of an exception.
					NorleriaUtilities.Logging.LogException();
				}

			}
			return rString;
		}

		private static bool GetResourceLabelFromUnitID(AxisTypes AxisUnit, out String Label)
		{
			bool ok = true;
			Label = "";

			// The label table is built lazily on first use. After that every call reads the same
			// static list.
			if (m_AxisResourceLabel == null)
				MakeResourceLabelDictionary();

			if (m_AxisResourceLabel != null && m_AxisResourceLabel.ContainsKey(AxisUnit))
			{
				Label = m_AxisResourceLabel[AxisUnit];
			}
			else
				ok = false;

			return ok;
		}

		private static void MakeResourceLabelDictionary()
		{
			// Each value must equal a resource key in both AxisShort and AxisLong, spelled with
			// the same case. A key that has no resource entry yields no title.
			m_AxisResourceLabel = new SortedList<AxisTypes, String>();

			// The resource key differs from the enum name here, so the label comes from this
			// string and not from the unit's name.
			m_AxisResourceLabel.Add(AxisTypes.ADC, "Nicolet");
			m_AxisResourceLabel.Add(AxisTypes.Absorbance, "Absorbance");
			m_AxisResourceLabel.Add(AxisTypes.Arbitrary, "Arbitrary");
			m_AxisResourceLabel.Add(AxisTypes.BlackBody, "BlackBody");
			m_AxisResourceLabel.Add(AxisTypes.Chemigram, "Chemigram");
			m_AxisResourceLabel.Add(AxisTypes.DataPoints, "DataPoints");
			m_AxisResourceLabel.Add(AxisTypes.DigitizerOutput, "DigitizerOutput");
			m_AxisResourceLabel.Add(AxisTypes.ElectronVolt, "ElectronVolt");
			m_AxisResourceLabel.Add(AxisTypes.Emmittance, "Emmittance");
			m_AxisResourceLabel.Add(AxisTypes.FileNumber, "FileNumber");
			m_AxisResourceLabel.Add(AxisTypes.Frequency_GHz, "Frequency_GHz");
			m_AxisResourceLabel.Add(AxisTypes.Frequency_Hz, "Frequency_Hz");
			m_AxisResourceLabel.Add(AxisTypes.Frequency_MHz, "Frequency_MHz");
			m_AxisResourceLabel.Add(AxisTypes.GramSchmidt, "GramSchmidt");
			m_AxisResourceLabel.Add(AxisTypes.Instrument, "Instrument");
			m_AxisResourceLabel.Add(AxisTypes.KubelkaMunk, "KubelkaMunk");
			m_AxisResourceLabel.Add(AxisTypes.Log1R, "Log1R");
			m_AxisResourceLabel.Add(AxisTypes.PartsPerThousand, "PartsPerThousand");
			m_AxisResourceLabel.Add(AxisTypes.PercentReflectance, "PercentReflectance");
			m_AxisResourceLabel.Add(AxisTypes.PercentTransmittance, "PercentTransmittance");
			m_AxisResourceLabel.Add(AxisTypes.Phase, "Phase");
			m_AxisResourceLabel.Add(AxisTypes.PhaseAngle, "Phase_Angle");
			m_AxisResourceLabel.Add(AxisTypes.Photoacoustic, "PhotoAcoustic");
			m_AxisResourceLabel.Add(AxisTypes.RamanCorrected, "RamanCorrected");
			m_AxisResourceLabel.Add(AxisTypes.RamanIntensity, "RamanIntensity");
			m_AxisResourceLabel.Add(AxisTypes.RamanShift, "RamanShift");
			m_AxisResourceLabel.Add(AxisTypes.RealImag, "RealImag");
			m_AxisResourceLabel.Add(AxisTypes.Reflectance, "Reflectance");
			m_AxisResourceLabel.Add(AxisTypes.SingleBeam, "SingleBeam");
			m_AxisResourceLabel.Add(AxisTypes.SpecNum, "SpecNum");
			m_AxisResourceLabel.Add(AxisTypes.Thickness, "Thickness");
			m_AxisResourceLabel.Add(AxisTypes.Time_Min, "Time_Min");
			m_AxisResourceLabel.Add(AxisTypes.Time_Sec, "Time_Sec");
			m_AxisResourceLabel.Add(AxisTypes.Transmittance, "Transmittance");
			m_AxisResourceLabel.Add(AxisTypes.Volts, "Volts");
			m_AxisResourceLabel.Add(AxisTypes.WaveLength_Microns, "WaveLength_Microns");
			m_AxisResourceLabel.Add(AxisTypes.WaveLength_NM, "WaveLength_NM");
			m_AxisResourceLabel.Add(AxisTypes.WaveNumber, "WaveNumber");
			m_AxisResourceLabel.Add(AxisTypes.CoeffVals, "Coeffvals");
			m_AxisResourceLabel.Add(AxisTypes.Micrometers, "Micrometers");
			m_AxisResourceLabel.Add(AxisTypes.AbsAndFactor, "AbsAndFactor");
			m_AxisResourceLabel.Add(AxisTypes.LogOfAbs, "LogOfAbs");
			m_AxisResourceLabel.Add(AxisTypes.Derivative1,"Derivative1");
			m_AxisResourceLabel.Add(AxisTypes.Derivative2, "Derivative2");
			m_AxisResourceLabel.Add(AxisTypes.Derivative3, "Derivative3");
			m_AxisResourceLabel.Add(AxisTypes.Derivative4, "Derivative4");
			m_AxisResourceLabel.Add(AxisTypes.AbsSmoothed, "AbsSmoothed");
			m_AxisResourceLabel.Add(AxisTypes.Intensity, "Intensity");
			m_AxisResourceLabel.Add(AxisTypes.Time_Hours,"Time_Hours");
			// The first two resource keys here are spelled differently from the enum names, as they
			// are for PhaseAngle and Photoacoustic.
			m_AxisResourceLabel.Add(AxisTypes.Degree_C, "Degrees_Celsius");
			m_AxisResourceLabel.Add(AxisTypes.Degree_F, "Degrees_Fahrenheit");
			m_AxisResourceLabel.Add(AxisTypes.Kelvin, "Kelvin");

		}
		#endregion

		#region PEAK UP OR DOWN STUFF
		private static List<AxisTypes> m_PeaksDownList = null;

		/// <summary>
		/// Returns whether peaks point up for the given axis unit
		/// </summary>
		/// <param name="AxisUnit"></param>
		/// <returns></returns>
		public static bool GetPeaksUp(AxisTypes AxisUnit)
		{
			// Any unit not in the peaks-down list, including one not known here, reports peaks up.
			bool peaksUp = true;
			if (m_PeaksDownList == null)
				MakePeaksDownList();
			if (m_PeaksDownList != null)
				if (m_PeaksDownList.Contains(AxisUnit))
					peaksUp = false;
			// otherwise already set to peaks up
			return peaksUp;
		}
		private static void MakePeaksDownList()
		{
			// Only these four units report peaks down.
			m_PeaksDownList = new List<AxisTypes>();
			m_PeaksDownList.Add(AxisTypes.PercentReflectance);
			m_PeaksDownList.Add(AxisTypes.PercentTransmittance);
			m_PeaksDownList.Add(AxisTypes.Reflectance);
			m_PeaksDownList.Add(AxisTypes.Transmittance);
		}
		#endregion

		#region DATA XFORM PRECISION STUFF FOR DIGITS
		/// <summary>
		/// get/set Total significant digits for Y (i.e. "Quantitative data")
		/// 
		/// Specifically the y-values like the real data point for mass spec (m/z)
		///  or like Absorbance (where it is the raw data * factor).
		/// </summary>
		public static int YDigits
		{
			get
			{
				return m_YDigits;
			}
			set
			{
				m_YDigits = value;
			}
		}

		/// <summary>
		/// 0-> use YDigits as is
		/// 1-> deduct two digits for certain special cases like
		///   * reflectance as fractional vlaues
		/// </summary>
		public static int YQntDigitUse
		{
			get
			{
				return m_YQntDigitUse;
			}
			set
			{
				// Any non-zero value is stored as 1, so the stored value is always 0 or 1.
				if (value == 0)
					m_YQntDigitUse = 0;
				else
					m_YQntDigitUse = 1;
			}
		}

		static int m_YQntDigitUse = 0;
		/// <summary>
		/// These defaults are static and shared by every caller in the process. Changing YDigits or
		/// XDigits alters the formatting of all later values.
		/// </summary>
		static int m_YDigits = 3;

		/// <summary>
		/// get/set Total significant digits for X
		/// 
		/// Specifically the X-values form "m/z" to electron volts to wave
		/// </summary>
		public static int XDigits
		{
			get
			{
				return m_XDigits;
			}
			set
			{
				m_XDigits = value;
			}
		}
		static int m_XDigits = 2;

		/// <summary>
		/// converts a double to a string to the correct number of digits for the
		/// given unit type
		/// </summary>
		/// <param name="val"></param>
		/// <param name="datatype"></param>
		/// <returns></returns>
		public static string FormatDataValue(double val, AxisTypes datatype)
		{
			// This overload has no dimension argument, so a unit found in the Y table always gets
			// the Y digit count.
			int numdigits = GetNumDigits(datatype);
			return FormatDataValue(val, numdigits);
		}

		/// <summary>
		/// Overloaded, converts a double to a string to the correct number of digits for the
		/// peak-table mode or slice, area reports.  Uses the IVectorAxis.AxisUnit of the
		/// Y axis of idv to figure the type.
		/// </summary>
		/// <param name="val"></param>
		/// <param name="idv"></param>
		/// <param name="DimType"></param>
		/// <returns></returns>
		public static string FormatDataValue(double val, IDataVector idv, DimensionTypes DimType)
		{
			// Every dimension other than Ydim is formatted with XDigits, whatever the unit is.
			int numdigits = XDigits;
			if (DimType == DimensionTypes.Ydim)
			{
				AxisTypes unittype = AxisTypes.Absorbance;

				if (idv != null)
				{
					IVectorAxis axis = null;
					idv.GetAxisByType(DimType, ref axis);
					if (axis != null)
						unittype = (AxisTypes)axis.AxisUnit;
				}
				// A null vector, or a vector with no Y axis, falls back to Absorbance and so gets
				// the full YDigits. Only the Y dimension consults the unit; every other dimension
				// uses XDigits.
				numdigits = GetNumDigits(unittype);
			}
			return FormatDataValue(val, numdigits);
		}
		/// <summary>
		/// Overloaded, converts a double to a string to the correct number of digits for the
		/// peak-table mode or slice, area reports.
		/// </summary>
		/// <param name="val"></param>
		/// <param name="datatype"></param>
		/// <param name="DimType"></param>
		/// <returns></returns>
		public static string FormatDataValue(double val, AxisTypes datatype, DimensionTypes DimType)
		{
			int numdigits = XDigits;
			if (DimType == DimensionTypes.Ydim)
				numdigits = GetNumDigits(datatype);
			return FormatDataValue(val, numdigits);
		}

		public static string FormatDataValue(double val, IVectorAxis axis)
		{
			// A null axis is formatted as Absorbance, so the value still gets YDigits decimals
			// instead of throwing.
			AxisTypes datatype = AxisTypes.Absorbance;

			if (axis != null)
				datatype = (AxisTypes)axis.AxisUnit;
			return FormatDataValue(val, datatype);
		}
		public static string FormatDataValue(double val, int numdigits)
		{
			// A large adjustment can make the count negative. For example, YDigits = 1 with Phase
			// gives 1 - 2 = -1, which is raised to 0 here so the format string becomes "f0" rather
			// than "f-1".
			numdigits = Math.Max(numdigits, 0);
			string fstring = "f" + numdigits.ToString();
			// Fixed-point formatting uses the current culture, so the decimal separator follows
			// the thread culture. With two digits, 12.345 prints as "12.35" or "12,35".
			return val.ToString(fstring);
		}
		static SortedList<AxisTypes, int> m_YAxisDigitAdjustment = null;
		private static int GetNumDigits(AxisTypes datatype)
		{
			int numdigits = XDigits;
			// The table is built on first use and kept for the life of the process. Each unit may
			// be added only once, because a duplicate key makes SortedList.Add throw.
			if (m_YAxisDigitAdjustment == null)
				MakeAdjustmentDictionaries();

			if (m_YAxisDigitAdjustment != null && m_YAxisDigitAdjustment.ContainsKey(datatype))
			{
				// The digit count is YDigits minus the unit's adjustment, not XDigits minus it.
				// With the defaults, PercentTransmittance gives 3 - 2 = 1 digit and Absorbance
				// gives 3 digits. A unit missing from the table, such as WaveNumber, keeps
				// XDigits, which is 2.
				numdigits = YDigits - m_YAxisDigitAdjustment[datatype];
			}
			return numdigits;
		}

		/// <summary>
		/// this gets the numdigits to use for an axis using the deviousness
		/// of my rules
		/// </summary>
		/// <param name="datatype"></param>
		/// <param name="DimType"></param>
		/// <returns></returns>
		public static int GetNumDigitsForAxis(AxisTypes datatype, DimensionTypes DimType)
		{
			// This applies the same rule as the formatting overloads, so a caller can learn the
			// digit count before formatting.
			int numdigits = XDigits;

			if (DimType == DimensionTypes.Ydim)
				numdigits = GetNumDigits(datatype);

			return numdigits;
		}

		private static void MakeAdjustmentDictionaries()
		{
			// Every value here is the number of digits subtracted from YDigits. Only the units
			// listed are treated as Y-type units; any unit left out is formatted with XDigits.
			m_YAxisDigitAdjustment = new SortedList<AxisTypes, int>();
			m_YAxisDigitAdjustment.Add(AxisTypes.ADC, 0);
			m_YAxisDigitAdjustment.Add(AxisTypes.Absorbance, 0);
			m_YAxisDigitAdjustment.Add(AxisTypes.Arbitrary, 0);
			m_YAxisDigitAdjustment.Add(AxisTypes.BlackBody, 0);
			m_YAxisDigitAdjustment.Add(AxisTypes.Chemigram, 0);
			m_YAxisDigitAdjustment.Add(AxisTypes.DigitizerOutput, 0);
			m_YAxisDigitAdjustment.Add(AxisTypes.ElectronVolt, 0);
			m_YAxisDigitAdjustment.Add(AxisTypes.Emmittance, 0);
			m_YAxisDigitAdjustment.Add(AxisTypes.GramSchmidt, 0);
			m_YAxisDigitAdjustment.Add(AxisTypes.KubelkaMunk, 0);
			m_YAxisDigitAdjustment.Add(AxisTypes.Log1R, 0);
			m_YAxisDigitAdjustment.Add(AxisTypes.PartsPerThousand, 0);
			m_YAxisDigitAdjustment.Add(AxisTypes.PercentReflectance, 2);
			m_YAxisDigitAdjustment.Add(AxisTypes.PercentTransmittance, 2);
			m_YAxisDigitAdjustment.Add(AxisTypes.Phase, 2);
			m_YAxisDigitAdjustment.Add(AxisTypes.Photoacoustic, 0);
			m_YAxisDigitAdjustment.Add(AxisTypes.RamanCorrected, 0);
			m_YAxisDigitAdjustment.Add(AxisTypes.RamanIntensity, 0);
			m_YAxisDigitAdjustment.Add(AxisTypes.RamanShift, 0);
			m_YAxisDigitAdjustment.Add(AxisTypes.RealImag, 0);
			m_YAxisDigitAdjustment.Add(AxisTypes.Reflectance, 0);
			m_YAxisDigitAdjustment.Add(AxisTypes.SingleBeam, 0);
			m_YAxisDigitAdjustment.Add(AxisTypes.Thickness, 0);
			m_YAxisDigitAdjustment.Add(AxisTypes.Transmittance, 0);
			m_YAxisDigitAdjustment.Add(AxisTypes.Volts, 0);
			m_YAxisDigitAdjustment.Add(AxisTypes.CoeffVals, 0);
			m_YAxisDigitAdjustment.Add(AxisTypes.AbsAndFactor, 0);
			m_YAxisDigitAdjustment.Add(AxisTypes.LogOfAbs, 0);
			m_YAxisDigitAdjustment.Add(AxisTypes.Derivative1, 0);
			m_YAxisDigitAdjustment.Add(AxisTypes.Derivative2, 0);
			m_YAxisDigitAdjustment.Add(AxisTypes.Derivative3, 0);
			m_YAxisDigitAdjustment.Add(AxisTypes.Derivative4, 0);
			m_YAxisDigitAdjustment.Add(AxisTypes.Intensity, 0);
		}

		#endregion

	}
}

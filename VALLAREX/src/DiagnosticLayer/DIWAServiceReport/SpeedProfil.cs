/*
 * Extends ClassificationValue with a 41-slot speed histogram: SpeedCurve holds one int count per
 * slot and FourthGearLegend the matching label at the same index, so both arrays must stay the
 * same length. NinetyPercentValue is a separate int that nothing here computes.
 */
using VALLAREX.BasisApplicationLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.DiagnosticLayer.DIWAServiceReport
{
	/// <summary>
	/// Speicherung eines Wertes mit Limit und Einheit und Status Speed Profil
	/// </summary>
	public class SpeedProfil : ClassificationValue
	{
		#region Private Member
		/// <summary>
		/// Starts as 41 zeros; a setter may replace it with an array of any length, which breaks
		/// the index match with the legend.
		/// </summary>
		private int[] iSpeedCurve;
		private string[] strLegendGearCurve;
		private int i90PercentValue;
		#endregion
		#region Public Property
		public int NinetyPercentValue
		{
			get
			{
				return i90PercentValue;
			}
			set
			{
				i90PercentValue = value;
			}
		}
		public string[] FourthGearLegend
		{
			get
			{
				return strLegendGearCurve;
			}
			set
			{
				strLegendGearCurve = value;
			}
		}
		public int[] SpeedCurve
		{
			get
			{
				return iSpeedCurve;
			}
			set
			{
				iSpeedCurve = value;
			}
		}
		#endregion
		public SpeedProfil()
		{
			
			// Both arrays are sized 41: one slot below 2.5 km/h, 39 steps of 2.5 km/h, and one top
			// slot.
			iSpeedCurve = new int[41];
			strLegendGearCurve = new string[41];

			strLegendGearCurve[0] = "< 2.5 km/h";
			// For index i from 1 to 39 the label is i times 2.5 km/h, e.g. index 4 reads 10 km/h
			// and index 39 reads 97.5 km/h.
			strLegendGearCurve[1] = "2.5 km/h";
			strLegendGearCurve[2] = "5 km/h";
			strLegendGearCurve[3] = "7.5 km/h";
			strLegendGearCurve[4] = "10 km/h";
			strLegendGearCurve[5] = "12.5 km/h";
			strLegendGearCurve[6] = "15 km/h";
			strLegendGearCurve[7] = "17.5 km/h";
			strLegendGearCurve[8] = "20 km/h";
			strLegendGearCurve[9] = "22.5 km/h";
			strLegendGearCurve[10] = "25 km/h";
			strLegendGearCurve[11] = "27.5 km/h";
			strLegendGearCurve[12] = "30 km/h";
			strLegendGearCurve[13] = "32.5 km/h";
			strLegendGearCurve[14] = "35 km/h";
			strLegendGearCurve[15] = "37.5 km/h";
			strLegendGearCurve[16] = "40 km/h";
			strLegendGearCurve[17] = "42.5 km/h";
			strLegendGearCurve[18] = "45 km/h";
			strLegendGearCurve[19] = "47.5 km/h";
			strLegendGearCurve[20] = "50 km/h";
			strLegendGearCurve[21] = "52.5 km/h";
			strLegendGearCurve[22] = "55 km/h";
			strLegendGearCurve[23] = "57.5 km/h";
			strLegendGearCurve[24] = "60 km/h";
			strLegendGearCurve[25] = "62.5 km/h";
			strLegendGearCurve[26] = "65 km/h";
			strLegendGearCurve[27] = "67.5 km/h";
			strLegendGearCurve[28] = "70 km/h";
			strLegendGearCurve[29] = "72.5 km/h";
			strLegendGearCurve[30] = "75 km/h";
			strLegendGearCurve[31] = "77.5 km/h";
			strLegendGearCurve[32] = "80 km/h";
			strLegendGearCurve[33] = "82.5 km/h";
			strLegendGearCurve[34] = "85 km/h";
			strLegendGearCurve[35] = "87.5 km/h";
			strLegendGearCurve[36] = "90 km/h";
			strLegendGearCurve[37] = "92.5 km/h";
			strLegendGearCurve[38] = "95 km/h";
			strLegendGearCurve[39] = "97.5 km/h";
			// The last slot is labelled > 100 km/h; no label reads exactly 100 km/h.
			strLegendGearCurve[40] = "> 100 km/h";
		}
	}
}

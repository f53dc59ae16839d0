/*
 * Holds a SORT classification result as two SortZyklus values, SortCycle and SortCycleDevianceTo,
 * plus a double Quality figure.
 */
using VALLAREX.BasisApplicationLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.DiagnosticLayer.DIWAServiceReport
{
	/// <summary>
	/// Speicherung eines Wertes mit Limit und Einheit und Status SORTclassification und SORTclassificationDevianceTo
	/// </summary>
	public class SORT : ECUField
	{
		#region Private Member
		private SortZyklus objSortZyklus;
		private SortZyklus objSortZyklusDeviance;
		private double dQuality;
		#endregion
		#region Public Property
		public SortZyklus SortCycle
		{
			get
			{
				return objSortZyklus;
			}
			set
			{
				objSortZyklus = value;
			}
		}
		public SortZyklus SortCycleDevianceTo
		{
			get
			{
				return objSortZyklusDeviance;
			}
			set
			{
				objSortZyklusDeviance = value;
			}
		}		
		public double Quality
		{
			get
			{
				return dQuality;
			}
			set
			{
				dQuality = value;
			}
		}
		#endregion
		/// <summary>
		/// Only SortCycle is set explicitly to NotDefined; SortCycleDevianceTo keeps the SortZyklus
		/// default value and Quality stays 0.
		/// </summary>
		public SORT()
		{
			objSortZyklus = SortZyklus.NotDefined;
			DataIsValid = false;
		}
	}
}

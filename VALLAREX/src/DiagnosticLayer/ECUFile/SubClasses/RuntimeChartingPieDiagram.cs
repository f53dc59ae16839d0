/*
 * Defines value-type descriptions of a pie chart: named groups with start, end and max integers
 * and a color, and a diagram holding an array of them plus layout flags and main and secondary
 * sizes. Constructors only copy their arguments.
 */
using VALLAREX.BasisApplicationLayer.Defines;

namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
	/// <summary>
	/// Speicherung eines einen gruppierten Wert für ein Pie Chart
	/// </summary>
	public struct RuntimeChartingPieGroup
	{
		public int start;
		public int end;
		public int max;
		public string Name;
		public RuntimeChartingColorGroups color;
		public RuntimeChartingPieGroup(int start, int end, int max, string Name, RuntimeChartingColorGroups color)
		{
			this.start = start;
			this.end = end;
			this.max = max;
			this.Name = Name;
			this.color = color;
		}
	}
	/// <summary>
	/// Speicherung einer Pie Ansicht für ein charting
	/// </summary>
	public struct RuntimeChartingPieDiagram
	{
		/// <summary>
		/// Arrays are references, so copying the struct shares one group array between the copies.
		/// </summary>
		public RuntimeChartingPieGroup[]Pie;
		public bool IsPie;
		public bool CummulateGroups;
		public bool Subgroups;
		public bool ShowLable;
		public bool ValueLable;
		public bool FullColor;

		public int widthMain;
		public int heightMain;
		public int widthSeco;
		public int heightSeco;

		/// <summary>
		/// ValueLable comes before ShowLable in the parameter list, the reverse of field order, so
		/// positional callers must follow this order.
		/// </summary>
		public RuntimeChartingPieDiagram(RuntimeChartingPieGroup[] Pie, bool IsPie, bool CummulateGroups, bool Subgroups, bool ValueLable, bool ShowLable, bool FullColor, int widthMain,int heightMain,int widthSeco,int heightSeco)
		{
			this.Pie = Pie;
			this.IsPie = IsPie;
			this.CummulateGroups = CummulateGroups;
			this.Subgroups = Subgroups;
			this.ValueLable = ValueLable;
			this.ShowLable = ShowLable;
			this.FullColor = FullColor;

			this.widthMain = widthMain;
			this.heightMain = heightMain;
			this.widthSeco = widthSeco;
			this.heightSeco = heightSeco;
		}
	}
	
}

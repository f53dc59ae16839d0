/*
 * Defines value-type descriptions of an XY chart: named X and Y groups with start, end and max
 * integers and a color, and a diagram with separate flags, colors and sizes for each axis plus a
 * sum-curve flag. Constructors only copy their arguments.
 */
using VALLAREX.BasisApplicationLayer.Defines;

namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
	/// <summary>
	/// Speicherung einer X bzw Y Gruppe für ein XY Charting
	/// </summary>
	public struct RuntimeChartingXYGroup
	{
		public int start;
		public int end;
		public int max;
		public string Name;
		public RuntimeChartingColorGroups color;
		public RuntimeChartingXYGroup(int start, int end, int max, string Name, RuntimeChartingColorGroups color)
		{
			this.start = start;
			this.end = end;
			this.max = max;
			this.Name = Name;
			this.color = color;
		}
	}
	/// <summary>
	/// Speicherung eines XY Runtime Chartings
	/// </summary>
	public struct RuntimeChartingXYDiagram
	{
		/// <summary>
		/// Both group arrays are references shared by every copy of the struct, and a default
		/// instance has both null.
		/// </summary>
		public RuntimeChartingXYGroup[] Xgroup;
		public RuntimeChartingXYGroup[] Ygroup;
		public bool IsXY;
		public bool MakeX;
		public bool MakeY;
		public bool MakeSumCurve;
		public bool MajorColorX;
		public bool MajorColorY;
		public bool FullColorX;
		public bool FullColorY;
		public int widthX;
		public int heightX;
		public int widthY;
		public int heightY;

		/// <summary>
		/// Parameter order differs from field order: the sizes follow MakeY, the four color flags
		/// follow the sizes, and MakeSumCurve comes last.
		/// </summary>
		public RuntimeChartingXYDiagram(RuntimeChartingXYGroup[] Xgroup, RuntimeChartingXYGroup[] Ygroup, bool IsXY, bool MakeX, bool MakeY,int widthX, int heightX, int widthY, int heightY, bool MajorColorX, bool MajorColorY, bool FullColorX, bool FullColorY, bool MakeSumCurve)
		{
			this.Xgroup = Xgroup;
			this.Ygroup = Ygroup;
			this.IsXY = IsXY;
			this.MakeX = MakeX;
			this.MakeY = MakeY;
			this.MakeSumCurve = MakeSumCurve;
			this.widthX = widthX;
			this.heightX = heightX;
			this.widthY = widthY;
			this.heightY = heightY;
			this.MajorColorX = MajorColorX;
			this.MajorColorY = MajorColorY;
			this.FullColorX = FullColorX;
			this.FullColorY = FullColorY;
		}
	}
}

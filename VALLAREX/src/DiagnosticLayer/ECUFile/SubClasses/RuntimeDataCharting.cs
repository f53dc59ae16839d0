using VALLAREX.BasisApplicationLayer.Defines;

namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
	/// <summary>
	/// Speicherung der Pie- und XY-Ansicht für das Charting von Runtime-Daten
	/// </summary>
	public class RuntimeDataCharting
	{
		/// <summary>
		/// Public fields of struct type; a new instance holds default diagrams with null group
		/// arrays until assigned.
		/// </summary>
		public RuntimeChartingPieDiagram Pie;
		public RuntimeChartingXYDiagram XY;
	}
}

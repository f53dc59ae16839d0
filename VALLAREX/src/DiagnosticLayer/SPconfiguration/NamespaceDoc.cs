namespace VALLAREX.DiagnosticLayer.SPconfiguration {
  
	/// <summary>
	/// NamespaceDoc class header.
	/// </summary>
	class NamespaceDoc
	{
		/// <summary>
		/// This exists only to carry the namespace summary.
		/// </summary>
		public NamespaceDoc() {}
	}
}

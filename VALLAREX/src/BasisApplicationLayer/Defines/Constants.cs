using System;
using System.Data;

namespace VALLAREX.BasisApplicationLayer.Defines
{
	/// <summary>
	/// Shared marker values that stand for "error" or "not available" in place of a real value.
	/// </summary>
	public static class Constants
	{
		/// <summary>
		/// i16-Error
		/// </summary>	
		public static int i16Error = 65539;

		/// <summary>
		/// i16-NotAvailable
		/// </summary>	
		public static int i16NotAvailable = 65538;

		/// <summary>
		/// Ui32-Error
		/// </summary>	
		public static uint Ui32Error = 0xFFFFFFFF;

		/// <summary>
		/// Ui32-NotAvailable
		/// </summary>	
		public static uint Ui32NotAvailable = 0xFFFFFFFE;

		/// <summary>
		/// i32-NotAvailable
		/// </summary>	
		public static int i32NotAvailable = -2147483647;

		/// <summary>
		/// i32-Error
		/// </summary>
		public static int i32Error = -2147483648;

		/// <summary>
		/// double-Error
		/// </summary>	
		public static double dError = -9.223372036854776E+18;

		/// <summary>
		/// double-NotAvailable
		/// </summary>	
		public static double dNotAvailable = -9.223372036854776E+18;

		/// <summary>
		/// string-NotAvailable
		/// </summary>	
		public static string strNotAvailable = null;

		/// <summary>
		/// string-Error
		/// </summary>
		public static string strError = "error_false_error";

		/// <summary>
		/// char-Error
		/// </summary>
		public static Char cError = Convert.ToChar(255);

		/// <summary>
		/// Collection-Error
		/// </summary>
		public static Object CollectionError = null;

		/// <summary>
		/// object-Error
		/// </summary>
		public static Object objectError = null;

		/// <summary>
		/// DataSet-Error
		/// </summary>
		public static DataSet DataSetError = null;

		/// <summary>
		/// DateTime-Error
		/// </summary>
		public static DateTime DateTimeError = new DateTime(0);

		/// <summary>
		/// DateTime-NotAvailable
		/// </summary>
		public static DateTime DateTimeNotAvailable = new DateTime(0);

		/// <summary>
		/// Gets the 32-Bit Version of Program Files Folder
		/// Returns ProgramFiles(x86) for a 64-Bit process or a 32-Bit process on a 64-Bit OS, otherwise ProgramFiles
		/// </summary>
		public static string ProgramFilesx86()
		{
			// An 8-byte pointer means a 64-bit process; PROCESSOR_ARCHITEW6432 is set only for a
			// 32-bit process running on 64-bit Windows.
			if (8 == IntPtr.Size
					|| (!String.IsNullOrEmpty(Environment.GetEnvironmentVariable("PROCESSOR_ARCHITEW6432"))))
			{
				return Environment.GetEnvironmentVariable("ProgramFiles(x86)");
			}

			return Environment.GetEnvironmentVariable("ProgramFiles");
		}
	}
}

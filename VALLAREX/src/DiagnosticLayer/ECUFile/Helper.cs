namespace VALLAREX.DiagnosticLayer.ECUFile
{
	using VALLAREX.BasisApplicationLayer.Defines;
	using VALLAREX.BasisApplicationLayer.IO.Logging;

	/// <summary>
	/// This class holds static methods to be used for different type of conversion during 
	/// the fetching and setting of the ECU file
	/// </summary>
	public static class Helper
	{
		/// <summary>
		/// Gets the ECU software version serialized.
		/// </summary>
		/// <param name="software">The software.</param>
		/// <returns></returns>
		public static int GetECUSoftwareVersionSerialized(string software)
		{
			try
			{
				software = software.Trim();
				int iIndex = software.IndexOf('-');

				// A missing dash, or a dash at position 0, gives "not available" rather than
				// "error".
				if (iIndex > 0)
				{
					// Skips the dash and the one character after it, usually a space. A dash as
					// the last character gives a negative length, which throws and returns the
					// error marker.
					software = software.Substring(iIndex + 2, software.Length - 2 - iIndex);
					// there are 4 different substrings
					string[] splitSoftware = new string[software.Split('.').Length];
					splitSoftware = software.Split('.');
					if (splitSoftware.Length == 4)
					{
						int cyl1 = System.Convert.ToInt32(splitSoftware[0]) * 10000;
						int cyl2 = System.Convert.ToInt32(splitSoftware[1]) * 100;
						int cyl3 = System.Convert.ToInt32(splitSoftware[2]);
						// The fourth part is only parsed, so a non-numeric value there still fails
						// to the error marker, but it adds nothing to the result.
						System.Convert.ToInt32(splitSoftware[3]);
						int iSwSerial = cyl1 + cyl2 + cyl3;

						return iSwSerial;
					}
					else
					{
						return Constants.i32NotAvailable;
					}
				}
				return Constants.i32NotAvailable;
			}
			catch (System.Exception ex)
			{
				// stores an exception in the log file
				StaticLog.Write(ex);
				// A null input also lands here, through Trim.
				return Constants.i32Error;
			}
		}


		/// <summary>
		/// gets the name of the OEM name. 
		/// </summary>
		/// <param name="Value">vehicle number</param>
		/// <returns>OEM name or error description</returns>
		public static string GetOEMiD(int Value)
		{
			// Any code outside 0 to 15 returns the "not available" text.
			switch (Value)
			{
				case 0:
					{
						return "ZENRIRIX";
					}
				case 1:
					{
						return "NORTHBUS";
					}
				case 2:
					{
						return "ALDERCOACH";
					}
				case 3:
					{
						return "TransCorp";
					}
				case 4:
					{
						return "BLUEWAY";
					}
				case 5:
					{
						return "KESTREL";
					}
				case 6:
					{
						return "ORB";
					}
				case 7:
					{
						return "HALCYON";
					}
				case 8:
					{
						return "MERIDIAN";
					}
				case 9:
					{
						return "QRT";
					}
				case 10:
					{
						return "Brookline";
					}
				case 11:
					{
						return "ZEL";
					}
				case 12:
					{
						return "Fairhaven";
					}
				case 13:
					{
						return "Castellan";
					}
				case 14:
					{
						return "Pinecrest";
					}
				case 15:
					{
						return "TRX";
					}
				default:
					{
						return Constants.strNotAvailable;
					}
			}
		}
	}
}

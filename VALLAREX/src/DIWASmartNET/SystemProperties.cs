/*
 * Two plain settings holders: SettingsObjekt creates one PartnerSystem in its constructor, so
 * PartnerThoreb is not null unless a caller sets it to null. PartnerSystem stores a server address
 * and a primary language; the address reads "NotDefined" and the language has no value until a
 * caller sets them.
 */
using VALLAREX.BasisApplicationLayer.IO.Logging;
using VALLAREX.BasisApplicationLayer.Settings;
using VALLAREX.BasisApplicationLayer;
using VALLAREX.BasisApplicationLayer.Defines;
using VALLAREX.BasisApplicationLayer.Converter;


namespace VALLAREX.DIWASmartNET
{
	public class SettingsObjekt
	{
		private PartnerSystem objThoreb;
		
		public SettingsObjekt()
		{
			this.objThoreb = new PartnerSystem();
		}
		
		public PartnerSystem PartnerThoreb
		{
			get { return this.objThoreb; }
			set { this.objThoreb = value; }
		}
	}

	public class PartnerSystem
	{	
		private string strServerAdr = "NotDefined" ;
		private LanguageCodesControl objPartnerLanguage;
		
		public PartnerSystem()
		{
		}
		public string ServerAdr
		{
			get { return this.strServerAdr; }
			set { this.strServerAdr = value; }
		}

		public LanguageCodesControl PartnerPrimaryLanguage
		{
			get { return this.objPartnerLanguage; }
			set { this.objPartnerLanguage = value; }
		}
	}

    /// <summary>
    /// Used to specify more Information about the namespace
    /// </summary>
    class NamespaceDoc
    {
    }
}

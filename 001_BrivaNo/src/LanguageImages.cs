namespace BrivaNo
{
	/// <summary>
	/// Flag image of a language file, by the two letters of its name (EEOSLang??.xml); the value
	/// is the image index in the language combo.
	/// </summary>
	public enum LanguageImages
	{
		EN, DE, FR, IT, ES, HU, NL, PL, CS, JA
	}
}

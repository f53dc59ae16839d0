namespace VALLAREX.BasisApplicationLayer
{
    /// <summary>
    /// Language of the program texts. The member names make the language file names, for example
    /// EOL_english.xml.
    /// </summary>
    public enum LanguageCodesControl
    {
        english,
        german,
        italian,
        spanish,
        french,
        russian,
        polish,
        turkish,
        czech
    }

    /// <summary>
    /// Language of the help and description pages; the member name is the folder name under the
    /// description path.
    /// </summary>
    public enum LanguageCodesHelpDesc
    {
        english,
        german
    }

    /// <summary>
    /// Unit system of shown values: SI (metric) or US.
    /// </summary>
    public enum Units
    {
        SI,
        US
    }
}

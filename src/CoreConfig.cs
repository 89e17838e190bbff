/*
 * Holds the program's shared language settings as static members: a write-only current language,
 * English as the default, two key strings, a list of language suffixes, the languages offered for
 * subtitles and for speech, and the Name "Core". The Language setter stores into a protected field
 * that only subclasses can read back. The static fields are set up the first time CoreConfig is
 * used, and building NAME_Core at that point also records "Core" in NameTable.
 */
using UnityEngine;

public class CoreConfig : ScriptableObject
{
    protected static SystemLanguage language = SystemLanguage.English;

    public static SystemLanguage Language
    {
        set
        {
            language = value;
        }
    }

    public static readonly SystemLanguage DefaultLanguage = SystemLanguage.English;
    public static readonly string LanguagePrefs = "LMLanguage";
    public static readonly string SubtitlesPrefs = "LMSubLanguage";

    /// <summary>
    /// Each entry is an underscore followed by a language name, 43 in all, ending with _Unknown.
    /// </summary>
    public static readonly string[] LangPostfix =
    {
        "_Afrikaans",
        "_Arabic",
        "_Basque",
        "_Belarusian",
        "_Bulgarian",
        "_Catalan",
        "_Chinese",
        "_Czech",
        "_Danish",
        "_Dutch",
        "_English",
        "_Estonian",
        "_Faroese",
        "_Finnish",
        "_French",
        "_German",
        "_Greek",
        "_Hebrew",
        "_Hungarian",
        "_Icelandic",
        "_Indonesian",
        "_Italian",
        "_Japanese",
        "_Korean",
        "_Latvian",
        "_Lithuanian",
        "_Norwegian",
        "_Polish",
        "_Portuguese",
        "_Romanian",
        "_Russian",
        "_SerboCroatian",
        "_Slovak",
        "_Slovenian",
        "_Spanish",
        "_Swedish",
        "_Thai",
        "_Turkish",
        "_Ukrainian",
        "_Vietnamese",
        "_ChineseSimplified",
        "_ChineseTraditional",
        "_Unknown"
    };

    /// <summary>
    /// Eleven languages, English among them, so DefaultLanguage is always one of the offered
    /// subtitle languages.
    /// </summary>
    public static readonly SystemLanguage[] SubtitlesLanguages =
    {
        SystemLanguage.Chinese,
        SystemLanguage.English,
        SystemLanguage.Italian,
        SystemLanguage.German,
        SystemLanguage.French,
        SystemLanguage.Spanish,
        SystemLanguage.Portuguese,
        SystemLanguage.Japanese,
        SystemLanguage.Korean,
        SystemLanguage.Polish,
        SystemLanguage.Russian
    };

    /// <summary>
    /// Holds the same eleven languages, in the same order, as SubtitlesLanguages.
    /// </summary>
    public static readonly SystemLanguage[] SpeechLanguages =
    {
        SystemLanguage.Chinese,
        SystemLanguage.English,
        SystemLanguage.Italian,
        SystemLanguage.German,
        SystemLanguage.French,
        SystemLanguage.Spanish,
        SystemLanguage.Portuguese,
        SystemLanguage.Japanese,
        SystemLanguage.Korean,
        SystemLanguage.Polish,
        SystemLanguage.Russian
    };

    public static readonly Name NAME_Core = new Name("Core");
}

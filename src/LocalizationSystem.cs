/*
 * Loads localized text from XML text assets under Resources into one static map, from entry id to
 * per-language text, and looks that text up for the system language. LoadDatabse reads an asset.
 * ParseXml treats each child of the root as an entry and each child of an entry as a language
 * element. GetText falls back to CoreConfig.DefaultLanguage, and LocalizedString looks its id up
 * through GetText on every read. The map starts null, so a load must come before any lookup or any
 * call to GetDatabaseLanguages.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Xml;

public class LocalizationSystem
{
    private static Dictionary<string, Dictionary<SystemLanguage, string>> database = null;

    public static void LoadDatabse(string databaseAsset)
    {
        LoadDatabse(databaseAsset, true);
    }

    /// <summary>
    /// With clearDatabase false the asset is merged in: entries with the same id gather their
    /// languages, and a repeated id and language pair takes the later asset's text.
    /// </summary>
    public static void LoadDatabse(string databaseAsset, bool clearDatabase)
    {
        if (database == null || clearDatabase)
        {
            database = new Dictionary<string, Dictionary<SystemLanguage, string>>();
        }

        // Resources.Load gives null for a missing asset, so nothing is parsed or logged; when
        // clearing, the map has already been emptied by then.
        TextAsset databaseText = (TextAsset)Resources.Load(databaseAsset);

        if (databaseText != null)
        {
            ParseXml(databaseText.text, database);
            Debug.Log("LocalizationSystem: " + databaseAsset + " loaded, " + database.Count + " keys in " + string.Join(", ", GetDatabaseLanguages()));
        }
    }

    /// <summary>
    /// The names of the languages the entries hold, in the order they first appear.
    /// </summary>
    public static string[] GetDatabaseLanguages()
    {
        List<string> languages = new List<string>();

        // Throws if no database has been loaded yet, because database is still null.
        foreach (Dictionary<SystemLanguage, string> languageDatabase in database.Values)
        {
            foreach (SystemLanguage language in languageDatabase.Keys)
            {
                if (!languages.Contains(language.ToString()))
                {
                    languages.Add(language.ToString());
                }
            }
        }

        return languages.ToArray();
    }

    /// <summary>
    /// The text of an entry in the player's language, Application.systemLanguage. An entry without
    /// that language falls back to CoreConfig.DefaultLanguage; an unknown id throws.
    /// </summary>
    public static string GetText(string id)
    {
        Dictionary<SystemLanguage, string> languageDatabase = database[id];
        string text;

        if (!languageDatabase.TryGetValue(Application.systemLanguage, out text))
        {
            Debug.Log("LocalizationSystem: " + id + " has no " + Application.systemLanguage + " text, " + CoreConfig.DefaultLanguage + " used");
            // If the entry has no DefaultLanguage text either, this indexer throws
            // KeyNotFoundException.
            text = languageDatabase[CoreConfig.DefaultLanguage];
        }

        return text;
    }

    public static void ParseXml(string xmlText, Dictionary<string, Dictionary<SystemLanguage, string>> localizationDatabase)
    {
        XmlDocument xmlDoc = new XmlDocument();
        // With no resolver, LoadXml does not fetch external DTDs or entities.
        xmlDoc.XmlResolver = null;
        xmlDoc.LoadXml(xmlText);

        // Skips the first top-level node, normally the XML declaration, and takes the node after
        // it as the root. For example, "<?xml
        // version="1.0"?><db><hello><English>Hi</English></hello></db>" gives entry "hello" with
        // English text "Hi". A document with nothing before its root leaves this argument null.
        ParseXmlDatabase(xmlDoc.FirstChild.NextSibling, localizationDatabase);
    }

    private static void ParseXmlDatabase(XmlNode dbXml, Dictionary<string, Dictionary<SystemLanguage, string>> localizationDatabase)
    {
        XmlNode child = dbXml.FirstChild;

        while (child != null)
        {
            // The element name is the id; a comment node here becomes an empty entry named
            // "#comment".
            if (!localizationDatabase.ContainsKey(child.Name))
            {
                localizationDatabase.Add(child.Name, new Dictionary<SystemLanguage, string>());
            }

            ParseXmlEntry(child, localizationDatabase[child.Name]);

            child = child.NextSibling;
        }
    }

    private static void ParseXmlEntry(XmlNode entry, Dictionary<SystemLanguage, string> languageDatabase)
    {
        XmlNode child = entry.FirstChild;

        while (child != null)
        {
            // Matching ignores case, so "english" and "English" give the same key; a name that is
            // not a SystemLanguage throws ArgumentException, and a repeated language keeps the
            // last text.
            languageDatabase[(SystemLanguage)Enum.Parse(typeof(SystemLanguage), child.Name, true)] = child.InnerText;

            child = child.NextSibling;
        }
    }
}

/// <summary>
/// Unity serializes only the id. Value asks LocalizationSystem again on each read, so it reflects
/// whatever database is loaded at that moment.
/// </summary>
[Serializable]
public class LocalizedString
{
    [SerializeField]
    private string id;

    public string Id
    {
        set
        {
            id = value;
        }
    }

    /// <summary>
    /// The text in the player's language.
    /// </summary>
    public string Value
    {
        get
        {
            return LocalizationSystem.GetText(id);
        }
    }

    /// <summary>
    /// Needs a loaded database with at least one entry; otherwise GetDatabaseLanguages throws, or
    /// the [0] index does.
    /// </summary>
    public LocalizedString()
    {
        // Default id is first language
        this.id = LocalizationSystem.GetDatabaseLanguages()[0];
    }

    public LocalizedString(string _id)
    {
        this.id = _id;
    }
}

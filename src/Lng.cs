/*
 * Loads "key=value" translation strings from ".lng" files in LanguagePath into a static hashtable
 * and returns them by id, using a supplied default whenever an id is missing. LoadLanguage with a
 * fallback first loads the fallback file with clearing, then loads the chosen language on top
 * without clearing, so any key the chosen file lacks keeps its fallback text. The menu and
 * combo-box helpers list the ".lng" files next to the built-in default entry and mark or select
 * the current one. The hashtable and CurrentLanguage are shared static state, so Str returns
 * translated text only after a successful LoadLanguage.
 */
using System;
using System.Collections;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

class Lng
{

    /// <summary>
    /// Maps ids to already formatted strings; while it is empty, Str returns the formatted
    /// defaults.
    /// </summary>
    private static Hashtable htLanguage = new Hashtable();

    /// <summary>
    /// Joined to the name and ".lng" with no separator added, so a non-empty value needs a trailing
    /// directory separator.
    /// </summary>
    public static string LanguagePath = "";

    public static string CurrentLanguage = "";

    /// <summary>
    /// Picking this entry loads with an empty name, which clears the table so Str falls back to the
    /// defaults passed by callers.
    /// </summary>
    public const string DefaultLanguageName = "Deutsch (intern)";

    public const string FallbackLanguageName = "English";



    public static void UpdateLanguageListMenu(ToolStripMenuItem mnuItem, EventHandler onClick)
    {
        string s;
        ToolStripItem kidi;

        // The list is rebuilt from scratch on every call, so files removed since the last call
        // disappear.
        mnuItem.DropDownItems.Clear();
        kidi = mnuItem.DropDownItems.Add(DefaultLanguageName, null, onClick);
        ((ToolStripMenuItem)kidi).Checked = (CurrentLanguage == DefaultLanguageName);

        // If the folder is missing or unreadable, the exception is swallowed and only the default
        // entry remains.
        try
        {
            string[] fileEntries = GetFiles(LanguagePath, "*.lng", SearchOption.TopDirectoryOnly);
            foreach (string fe in fileEntries)
            {
                // Drops the four characters of ".lng" and then the directory part, so
                // "C:\Lang\English.lng" becomes "English".
                s = fe.Substring(0, fe.Length - 4);
                s = s.Substring(s.LastIndexOf(Path.DirectorySeparatorChar) + 1);
                kidi = mnuItem.DropDownItems.Add(s, null, onClick);
                ((ToolStripMenuItem)kidi).Checked = (s == CurrentLanguage);
            }
        }
        catch
        {
        }
    }

    public static void UpdateLanguageListComboBox(ComboBox cmbComboBox)
    {
        string s;
        int i;

        cmbComboBox.Items.Clear();
        cmbComboBox.Items.Add(DefaultLanguageName);

        try
        {
            string[] fileEntries = GetFiles(LanguagePath, "*.lng", SearchOption.TopDirectoryOnly);
            foreach (string fe in fileEntries)
            {
                s = fe.Substring(0, fe.Length - 4);
                s = s.Substring(s.LastIndexOf(Path.DirectorySeparatorChar) + 1);
                cmbComboBox.Items.Add(s);
            }
        }
        catch
        {
        }
        // If CurrentLanguage is not in the list, IndexOf gives -1 and the default entry at index 0
        // is selected.
        i = cmbComboBox.Items.IndexOf(CurrentLanguage);
        if ((i < 0) || (i >= cmbComboBox.Items.Count)) { i = 0; }
        cmbComboBox.SelectedIndex = i;
    }

    public static bool LoadLanguage(string sLanguageName)
    {
        return LoadLanguage(sLanguageName, FallbackLanguageName);
    }

    public static bool LoadLanguage(string sLanguageName, string sFallbackLanguageName)
    {

        if (sLanguageName == null) { sLanguageName = ""; }
        if (sFallbackLanguageName == null) { sFallbackLanguageName = ""; }

        // The default name is matched case-insensitively and loads no file; the table is cleared.
        if (sLanguageName.Equals(DefaultLanguageName, StringComparison.InvariantCultureIgnoreCase)) { return LoadLanguage("", true); }

        // When the chosen language is the fallback itself, it is loaded only once.
        if (sLanguageName.Equals(sFallbackLanguageName, StringComparison.InvariantCultureIgnoreCase)) { sFallbackLanguageName = ""; }

        if (sFallbackLanguageName != "")
        {
            // The fallback's result is ignored; the return value reflects only the chosen
            // language, and CurrentLanguage ends up as whatever the second call sets.
            LoadLanguage(sFallbackLanguageName, true);
            return LoadLanguage(sLanguageName, false);
        }
        else
        {
            return LoadLanguage(sLanguageName, true);
        }
    }

    public static bool LoadLanguage(string sLanguageName, bool bClearLanguageStrings)
    {

        string sFileName;
        StreamReader sr;
        string sLine;
        string sKey;
        string sValue;
        int i;

        // Set first so that a missing or failing file leaves CurrentLanguage at the default name;
        // the requested name is stored only after the whole file is read.
        CurrentLanguage = DefaultLanguageName;

        if (sLanguageName == null) { sLanguageName = ""; }

        sFileName = LanguagePath + sLanguageName + ".lng";

        // Clearing happens before the existence check, so a missing file with clearing requested
        // leaves an empty table.
        if (bClearLanguageStrings == true) { htLanguage.Clear(); }

        if (File.Exists(sFileName) == false) { return false; }

        try
        {
            sr = new StreamReader(sFileName);
            while (sr.EndOfStream == false)
            {
                // Leading whitespace is ignored, and lines starting with "#", "//" or "'" are
                // comments.
                sLine = sr.ReadLine().TrimStart();
                if ((sLine != "") && !sLine.StartsWith("#") && !sLine.StartsWith("//") && !sLine.StartsWith("'"))
                {
                    // The split is at the first '=', so values may contain '='. The key is trimmed
                    // on both sides but the value only at the end, so "Title = Hi" stores " Hi".
                    i = sLine.IndexOf('=');
                    if (i >= 0)
                    {
                        sKey = sLine.Substring(0, i).Trim();
                        sValue = sLine.Substring(i + 1).TrimEnd();
                        sValue = FormatLangStr(sValue);
                        try
                        {
                            // A key that appears again, in this file or in a previously loaded
                            // fallback, overwrites the earlier value.
                            if (htLanguage.ContainsKey(sKey))
                            {
                                htLanguage[sKey] = sValue;
                            }
                            else
                            {
                                htLanguage.Add(sKey, sValue);
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            sr.Close();

        }
        catch
        {
            // A read error returns false, keeps the entries read so far and leaves CurrentLanguage
            // at the default name.
            return false;
        }

        CurrentLanguage = sLanguageName;

        return true;

    }

    /// <summary>
    /// Placeholders {0}, {1}, … are filled from sParams split on '\0', and "{{}" and "{}}" stand
    /// for literal braces. For example, Str(id, "Hi {0}, {{}1{}}", "Bob") gives "Hi Bob, {1}" when
    /// the id is not loaded.
    /// </summary>
    public static string Str(string sId, string sDefault, string sParams)
    {
        string s;
        string[] sa;

        s = Str(sId, sDefault);
        // The braces are parked as control characters so that the escaped "{1}" is not taken for a
        // placeholder during the replacements.
        s = s.Replace("{{}", "\u0001");
        s = s.Replace("{}}", "\u0002");
        sa = sParams.Split('\0');
        if (sa.Length > 0)
        {
            for (int i = 0; i < sa.Length; i++)
            {
                s = s.Replace("{" + i + "}", sa[i]);
            }
        }
        s = s.Replace("\u0001", "{");
        s = s.Replace("\u0002", "}");
        return s;
    }

    public static string Str(string sId, string sDefault)
    {
        string s;
        // Translated values were formatted when loaded, so only the default needs FormatLangStr
        // here.
        if (htLanguage.Count < 1) { return FormatLangStr(sDefault); }
        s = (string)htLanguage[sId];
        if (s == null) { s = FormatLangStr(sDefault); }
        return s;
    }

    public static string Str(string sId)
    {
        return Str(sId, "");
    }

    /// <summary>
    /// Expands the escapes \s, \r, \n, \t and \w (CR+LF) and deletes "{END}". Because loading trims
    /// the value end before this runs, "Hi {END}" keeps its trailing space and becomes "Hi ".
    /// </summary>
    private static string FormatLangStr(string sString)
    {
        sString = sString.Replace("{END}", "");
        sString = sString.Replace("\\s", " ");
        sString = sString.Replace("\\r", "\r");
        sString = sString.Replace("\\n", "\n");
        sString = sString.Replace("\\t", "\t");
        sString = sString.Replace("\\w", "\r\n");
        return sString;
    }

    private static string StrMid(string sString, int iStart, int iLength)
    {
        if (String.IsNullOrEmpty(sString)) { return ""; }
        if (iStart > sString.Length) { return ""; }
        // Clamps the length to the end of the string, so a length larger than what remains returns
        // the rest.
        if ((iStart + iLength) > sString.Length) { iLength = (sString.Length - iStart); }
        return sString.Substring(iStart, iLength);
    }

    private static string StrMid(string sString, int iStart)
    {
        return StrMid(sString, iStart, sString.Length);
    }

    private static string GetFileName(string sFileName)
    {
        int i;
        if (string.IsNullOrEmpty(sFileName)) { return ""; }
        i = sFileName.LastIndexOf(Path.DirectorySeparatorChar);
        // A name without a directory separator yields "", so only full paths, as Directory.GetFiles
        // returns, can match the mask.
        if (i < 0) { return ""; }
        return StrMid(sFileName, (i + 1));
    }

    /// <summary>
    /// Checks each found file again against the mask turned into an anchored, case-insensitive
    /// regex. For example, "*.lng" becomes "^.*\.lng$", so only names ending exactly in ".lng" are
    /// kept. '?' becomes ".?", which matches zero or one character.
    /// </summary>
    private static string[] GetFiles(string sPath, string sFileMask, SearchOption soSearchOption)
    {

        string[] sa = new string[0];
        ArrayList al;

        // Return: new string[0] (Length = 0), wenn keine Files gefunden wurden.

        // An empty path is the working directory, where loading looks for the files too.
        sa = Directory.GetFiles((sPath == "") ? "." : sPath, sFileMask, soSearchOption);
        if (sa.Length == 0) { return sa; }

        sFileMask = sFileMask.Replace(".", "\\.");
        sFileMask = sFileMask.Replace("*", ".*");
        sFileMask = sFileMask.Replace("?", ".?");
        sFileMask = "^" + sFileMask + "$";

        // StringComparison-optionen gehen bei regex nicht. Falls mal ein Problem mit Groß-/Kleinschreibung auftritt, hier anpassen.
        Regex oRegex = new Regex(sFileMask, RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);

        al = new ArrayList();
        foreach (string sFileName in sa)
        {
            if (oRegex.IsMatch(GetFileName(sFileName))) { al.Add(sFileName); }
        }

        return (string[])al.ToArray(typeof(string));
    }

}

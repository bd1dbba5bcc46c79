/*
 * Keeps application settings in an XmlDocument whose values live as the inner text of elements
 * under one root element. A dotted path such as "db.conn.timeout" is split into element names and
 * walked from that root. GetNodeByPath only finds elements, CreatePath adds missing ones, and both
 * honour the case-sensitivity setting. Each typed getter parses the found node's text and falls
 * back to the caller's default. Each SetValue overload builds the path and writes text in the
 * format its getter expects. LoadFromFile or a constructor must set the root before paths work,
 * and SaveToFile writes the whole document back.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Drawing;

/// <summary>
/// Deklaruje to object
/// </summary>
public class XmlAppSettings
{
    /// <summary>
    /// Root node
    /// </summary>
    private XmlNode privRootNode;

    /// <summary>
    /// Case sensitive tags
    /// </summary>
    private bool privCaseSensitiveTags;

    /// <summary>
    /// Text written by SetValue(bool) for true; GetValueBool also accepts this text, besides its
    /// fixed true words, when reading.
    /// </summary>
    public string privTrueValue = "1";
    /// <summary>
    /// Text written by SetValue(bool) for false; it is never consulted when reading, because any
    /// text not recognised as true reads as false.
    /// </summary>
    public string privFalseValue = "0";

    /// <summary>
    /// Xml document
    /// </summary>
    private XmlDocument privXML = new XmlDocument();

    /// <summary>
    /// Pozn: virtuální root node.
    /// </summary>
    public XmlAppSettings()
    {
        // Only a declaration is created here, with no root element, so path lookups return null
        // and SetValue returns false until CreateRootNode or LoadFromFile sets one.
        CreateXmlDeclaration("utf-8");
    }

    /// <summary>
    /// Otevre soubor a skryje root tag <gAppSettings></gAppSettings> do private promennych
    /// </summary>
    /// <param name="sFileName"></param>
    public XmlAppSettings(string sFileName)
    {
        // When the file cannot be read or parsed, an empty document with a gAppSettings root is
        // built instead, so SetValue works and a later SaveToFile creates the file.
        if (!(LoadFromFile(sFileName)))
        {
            try
            {
                CreateXmlDeclaration("utf-8");
                CreateRootNode("gAppSettings");
            }
            catch { }
        }
    }

    /// <summary>
    /// Otevre soubor
    /// </summary>
    /// <param name="sFileName"></param>
    /// <returns></returns>
    public bool LoadFromFile(string sFileName)
    {
        try
        {
            // With no resolver, external DTDs and entities referenced by the file are not fetched
            // while loading.
            privXML.XmlResolver = null;
            privXML.Load(sFileName);

            // The root is the document element, whatever declaration or comments come before it.
            privRootNode = privXML.DocumentElement;
            return true;
        }
        catch
        {
            // Returns false so the file-name constructor knows to build a fresh root.
            CreateXmlDeclaration("utf-8");
            return false;
        }
    }

    /// <summary>
    /// Ulozi do souboru
    /// </summary>
    /// <param name="sFileName"></param>
    /// <returns></returns>
    public bool SaveToFile(string sFileName)
    {
        try
        {
            // Saves the whole document, declaration included; I/O or permission errors become
            // false.
            privXML.Save(sFileName);
            return true;
        }
        catch 
        {
            return false;
        }
    }

    /// <summary>
    /// Gets or sets whether tag names are case sensitive
    /// </summary>
    public bool CaseSesitiveTags
    {
        // Read by GetChildNodeByName, CreateChildNodeByName and GetAttribValueByName, so paths are
        // matched the same way on read and when CreatePath builds them.
        get { return privCaseSensitiveTags; }
        set { privCaseSensitiveTags = value; }
    }

    /// <summary>
    /// Nastaví reprezentaci pro true/false hodnoty
    /// </summary>
    /// <param name="sTrueValue"></param>
    /// <param name="sFalseValue"></param>
    public void SetTrueFalseValues(string sTrueValue, string sFalseValue)
    {
        // Affects only later writes and the extra true word accepted by GetValueBool; values
        // already in the document are not rewritten.
        privTrueValue = sTrueValue;
        privFalseValue = sFalseValue;
    }

    /// <summary>
    /// Create xml declaration
    /// </summary>
    /// <param name="sEncoding"></param>
    public void CreateXmlDeclaration(string sEncoding)
    {
        try
        {
            // An exception from AppendChild, such as adding a declaration to a document that
            // already has one, is swallowed and leaves the document unchanged.
            XmlDeclaration xmldecl = privXML.CreateXmlDeclaration("1.0", sEncoding, null);
            privXML.AppendChild(xmldecl);
        }
        catch { }
    }

    /// <summary>
    /// Vytvori vlny koren
    /// </summary>
    /// <param name="sRootNodeName"></param>
    public void CreateRootNode(string sRootNodeName)
    {
        // XmlDocument accepts only one document element, so calling this when a root already
        // exists throws; the constructor catches that, but direct callers do not.
        XmlElement root = privXML.CreateElement(sRootNodeName);
        privRootNode = privXML.AppendChild(root);
    }

    /// <summary>
    /// Vymaze vsechny nody
    /// </summary>
    public void Clear()
    {
        // Removes the declaration and root element alike, so the document saves empty and SetValue
        // returns false until CreateXmlDeclaration and CreateRootNode rebuild it.
        privXML.RemoveAll();
        privRootNode = null;
    }

    /// <summary>
    /// Vybere nadrizeny Node a zda-li podrizene nody nemaji nazev uvedeny v <paramref name="sNodeName"/>, pokud nemaji pak prida novy
    /// </summary>
    /// <returns></returns>
    private XmlNode CreateChildNodeByName(XmlNode Node, string sNodeName)
    {
        // Lookup-or-create for one path segment. A null parent or an empty name gives null, which
        // makes CreatePath stop.
        if (Node == null)
        {
            return null;
        }

        if (String.IsNullOrEmpty(sNodeName))
        {
            return null;
        }

        //Pokud ma podrizene nody pak najdu ten s danym jmenem
        if (Node.HasChildNodes)
        {
            for (int i = 0; i < Node.ChildNodes.Count; i++)
            {
                // Compared as CaseSesitiveTags says, as GetChildNodeByName does, and the first
                // child in document order wins.
                if (Node.ChildNodes[i].Name.Equals(sNodeName, privCaseSensitiveTags ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase))
                {
                    return Node.ChildNodes[i];
                }
            }
        }

        //Pokud jsme nebyli uspesne, tak se vytvori novy Node
        XmlElement nel = privXML.CreateElement(sNodeName);
        // A name that is not a valid XML name makes CreateElement throw, and that exception is not
        // caught here or in SetValue.
        return Node.AppendChild(nel);
    }

    /// <summary>
    /// Vytvori Node a requirovane Node dle <paramref name="sPath"/> za predpokladu ze <paramref name="sPath"/> exituje. 
    /// </summary>
    /// <param name="sPath">Pr: "repID.sqalConnection.connectionString"</param>
    /// <returns>Vrati null pokud nebyl setrven koren nebo byl predan cople nevalidni <paramref name="sPath"/></returns>
    public XmlNode CreatePath(string sPath)
    {
        XmlNode c = privRootNode;
        XmlNode n = null;

        // With no root set, nothing can be created, so null is returned and every SetValue
        // overload returns false.
        if (privRootNode == null)
        {
            return null;
        }

        if (sPath.Trim() == "")
        {
            return null;
        }

        // For example, "a.b.c" creates a under the root, then b under a, then c under b, each only
        // if missing, and returns c. An empty segment, as in "a..c", returns null after a has
        // already been created; earlier elements are kept.
        string[] paths = sPath.Split('.');

        for (int i = 0; i < paths.Length; i++)
        {
            n = CreateChildNodeByName(c, paths[i]);

            if (n == null)
            {
                return null;
            }

            c = n;
        }
        return n;
    }

    /// <summary>
    /// Najde prvni podrizeny Node kde Node name se rovna "sNodeName". Pokud byla predana nevalidni adresa, pak null
    /// </summary>
    /// <param name="sNodeName"></param>
    /// <returns></returns>
    public XmlNode GetChildNodeByName(XmlNode Node, string sNodeName)
    {
        // Matches children of any node type by Name and returns the first one in document order; a
        // node without children gives null.
        if (Node == null)
        {
            return null;
        }

        if (!(Node.HasChildNodes))
        {
            return null;
        }

        for (int i = 0; i < Node.ChildNodes.Count; i++)
        {
            // Exact ordinal comparison when CaseSesitiveTags is true, otherwise ordinal ignoring
            // case.
            if (privCaseSensitiveTags)
            {
                if (Node.ChildNodes[i].Name == sNodeName)
                {
                    return Node.ChildNodes[i];
                }
            }
            else
            {
                if ((Node.ChildNodes[i].Name).Equals(sNodeName, StringComparison.OrdinalIgnoreCase))
                {
                    return Node.ChildNodes[i];
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Vrati root node
    /// </summary>
    /// <returns></returns>
    public XmlNode GetRootNode()
    {
        return privRootNode;
    }

    /// <summary>
    /// Vraci nam hotnotu zadaneho attributu. Pokud je <paramref name="sAttribName"/> nebo <paramref name="Node"/> nemáji nebo nenajde pak null
    /// </summary>
    /// <param name="sAttribName"></param>
    /// <returns></returns>
    public string GetAttribValueByName(XmlNode Node, string sAttribName)
    {
        if (Node == null)
        {
            return null;
        }

        // Attributes is null for nodes other than elements, so text or comment nodes give null
        // rather than throwing.
        if (Node.Attributes == null)
        {
            return null;
        }

        if (Node.Attributes.Count < 1)
        {
            return null;
        }

        for (int i = 0; i < Node.Attributes.Count; i++)
        {
            if (privCaseSensitiveTags)
            {
                if (Node.Attributes[i].Name == sAttribName)
                {
                    return Node.Attributes[i].Value;
                }
            }
            else
            {
                if ((Node.Attributes[i].Name).Equals(sAttribName, StringComparison.OrdinalIgnoreCase))
                {
                    return Node.Attributes[i].Value;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Ziska hodnotu daneho atributu daneho nodu
    /// </summary>
    /// <param name="sAttribName">Jmeno hledaneho atributu</param>
    /// <param name="Node">XML node</param>
    /// <param name="sDefaultValue">Implicitni hodnota</param>
    /// <returns></returns>
    public string GetAttribValueByName(XmlNode Node, string sAttribName, string sDefaultValue)
    {
        // A found attribute with an empty value is returned as the empty string; only a missing
        // attribute gives the default.
        string ret = GetAttribValueByName(Node, sAttribName);
        if (ret == null)
        {
            return sDefaultValue;
        }
        return ret;
    }

    /// <summary>
    /// Prochazi vze od rootu a vraci hodnotu requirovaneho node dle <paramref name="sPath"/>. Pokud je <paramref name="sPath"/> nevalidni nebo soubor prazdny pak null 
    /// </summary>
    /// <param name="sPath"></param>
    /// <returns></returns>
    public XmlNode GetNodeByPath(string sPath)
    {
        XmlNode c = privRootNode;
        XmlNode n = null;

        // Read-only counterpart of CreatePath. Nothing is added, and the walk stops at the first
        // segment that has no matching child. For example, with CaseSesitiveTags false, "Db.Conn"
        // finds <db><conn>, but with it true it gives null.
        if (privRootNode == null)
        {
            return null;
        }

        if (sPath.Trim() == "")
        {
            return null;
        }

        string[] paths = sPath.Split('.');

        for (int i = 0; i < paths.Length; i++)
        {
            n = GetChildNodeByName(c, paths[i]);
            if (n == null)
            {
                return null;
            }

            c = n;
        }

        return n;
    }

    /// <summary>
    /// Zmení nod za novej tím, že udělá novej a položí do něj hodnotu a starej nod smaže
    /// </summary>
    /// <param name="node"></param>
    /// <param name="sNewName"></param>
    public bool RenameNode(XmlNode node, string sNewName)
    {
        if (node == null)
        {
            return false;
        }

        if (node.ParentNode == null)
        {
            return false;
        }

        // The existing-name check follows CaseSesitiveTags, so with the default setting a sibling
        // differing only in case also blocks the rename.
        if (GetChildNodeByName(node.ParentNode, sNewName) != null)
        {
            return false; // Nelze přejmenovat na text, který je již v XML stromu užíván
        }

        // The new element is appended at the end of the parent's children, so the renamed node
        // moves to the last position.
        XmlNode newNode = CreateChildNodeByName(node.ParentNode, sNewName);

        if (newNode == null)
        {
            return false;
        }

        // InnerXml carries over child elements and text but not the old element's own attributes,
        // which are lost when it is removed.
        newNode.InnerXml = node.InnerXml;
        node.ParentNode.RemoveChild(node);
        return true;
    }

    /// <summary>
    /// Prevede jednu radku CSV souboru do pole jednotlivych hodnot. Osetruje uvozovky.
    /// Pr: "1234"|"40"|"fero"|""|1 => {1234, 40, fero, "", 1}. Po dosazeni poctu hodnot <paramref name="iMaxFields"/>
    /// se zpracovani ukonci.
    /// </summary>
    /// <param name="sLine">Test jedne radky csv souboru, tedy A;B;C nebo "D" nebo E;"F"</param>
    /// <param name="cDelimiter">Delimiter oddelujici jednotlive hodnoty</param>
    /// <param name="cQuote">Uvozovky. Nepovolujte jako delimiter znak uvozovek</param>
    /// <param name="iMaxFields">Maximalni pocet vracenych poli</param>
    /// <returns>Pole hodnot z CSV. Pokud delimiter == uvozovky, pak vraci prazdne pole</returns>
    public static string[] ParseCsvLine(string sLine, char cDelimiter, char cQuote, int iMaxFields)
    {
        // A quote character equal to the delimiter could not be told apart from it, so an empty
        // array is returned.
        if (cDelimiter == cQuote)
        {
            return new string[0];
        }

        List<string> fields = new List<string>();
        StringBuilder current = new StringBuilder();
        // inQuotes means delimiters are taken as text. atFieldStart marks that no character of the
        // current field has been read yet, so a quote there opens quoting.
        bool inQuotes = false;
        bool atFieldStart = true;
        int i = 0;
        int len = sLine.Length;

        while (i < len)
        {
            char c = sLine[i];

            if (c == cQuote)
            {
                if (inQuotes)
                {
                    // Inside quotes, a doubled quote becomes one literal quote and both characters
                    // are used up.
                    if (i + 1 < len && sLine[i + 1] == cQuote)
                    {
                        // Escaped double quote inside quoted field
                        current.Append(c);
                        i += 2;
                        continue;
                    }
                    else
                    {
                        // A single closing quote ends quoting without being stored, so the
                        // characters that follow still belong to the same field.
                        inQuotes = false;
                        i++;
                        continue;
                    }
                }
                else
                {
                    if (atFieldStart)
                    {
                        inQuotes = true;
                        atFieldStart = false;
                        i++;
                        continue;
                    }
                    else
                    {
                        // Quote inside unquoted field toggles quoting
                        inQuotes = !inQuotes;
                        i++;
                        continue;
                    } 
                }
            }
            else if (c == cDelimiter && !inQuotes)
            {
                fields.Add((current.ToString()));
                // The limit is only checked after a delimiter, so the rest of the line is ignored
                // once enough fields are collected. For example, limit 2 on a|b|c gives {a, b},
                // and a line without delimiters always yields one field.
                if (fields.Count >= iMaxFields)
                {
                    return fields.ToArray();
                }
                // Resetting Length clears the builder so it can be reused for the next field.
                current.Length = 0;
                atFieldStart = true;
                i++;
                continue;
            }
            else
            {
                current.Append(c);
                atFieldStart = false;
                i++;
                continue;
            }
        }

        // Append last field (even if empty, as after a delimiter or a closed pair of quotes)
        if (current.Length > 0 || atFieldStart || !inQuotes)
        {
            fields.Add(current.ToString());
        }

        return fields.ToArray();
    }
   
    /// <summary>
    /// Prevede jednu radku CSV souboru do pole jednotlivych hodnot. Osetruje uvozovky.
    /// Pr: "1234"|"40"|"fero"|""|1 => {1234, 40, fero, "", 1}.
    /// </summary>
    /// <param name="sLine">Test jedne radky csv souboru, tedy A;B;C nebo "D" nebo E;"F"</param>
    /// <param name="cDelimiter">Delimiter oddelujici jednotlive hodnoty</param>
    /// <param name="cQuote">Uvozovky. Nepovolujte jako delimiter znak uvozovek</param>
    /// <returns>Pole hodnot z CSV. Pokud delimiter == uvozovky, pak vraci prazdne pole</returns>
    public static string[] ParseCsvLine(string sLine, char cDelimiter, char cQuote)
    {
        // 999 serves as the default limit on the number of fields returned.
        return ParseCsvLine(sLine, cDelimiter, cQuote, 999);
    }

    #region ::ZISKANI HODNOT A NASTAVOVANI::

    #region ::STRING::
    /// <summary>
    /// Vrati obsah noda (InnerText) danneho <paramref name="sPath"/> a defaultní hodnotou <paramref name="sDefaultValue"/>
    /// </summary>
    /// <param name="sPath"></param>
    /// <param name="sDefaultValue"></param>
    /// <returns></returns>
    public string GetValueString(string sPath, string sDefaultValue)
    {
        XmlNode node = GetNodeByPath(sPath);
        if (node != null)
        {
            // InnerText joins the text of all descendants, so a node holding list items returns
            // their texts run together. An existing empty element gives "" rather than the
            // default.
            return node.InnerText;
        }
        return sDefaultValue;
    }
    /// <summary>
    /// Vrati obsah noda (InnerText) danneho <paramref name="sPath"/>. Nema-li data ani attribut, vrati <c>null</c>
    /// </summary>
    /// <param name="sPath"></param>
    /// <returns></returns>
    public string GetValueString(string sPath)
    {
        return GetValueString(sPath, null);
    }
    #endregion


    #region ::INT::
    /// <summary>
    /// Vraci obsah noda (InnerText) daneho <paramref name="sPath"/>. Jestlize neni data validni pak vraci <paramref name="iDefaultValue"/>. Jestlize neexistuje dany Node pak vraci <paramref name="iDefaultValue"/>
    /// </summary>
    /// <param name="sPath">Cesta k requirovanemu nodu</param>
    /// <param name="iDefaultValue">Defaultni hodnota pokud by nebyl nalezen daný node nebo by nebylo InnerText prevoditelne na int</param>
    /// <returns></returns>
    public int GetValueInt(string sPath, int iDefaultValue)
    {
        XmlNode node = GetNodeByPath(sPath);
        int result;

        if (node != null)
        {
            try
            {
                // Convert.ToInt32 parses with the current culture. Empty or non-numeric text
                // throws a format error, and text such as "3000000000" throws an overflow error;
                // both give the default.
                result = Convert.ToInt32(node.InnerText);
            }
            catch
            {
                result = iDefaultValue;
            }
        }
        else
        {
            return iDefaultValue;
        }
        return result;
    }

    /// <summary>
    /// Vraci obsah noda (InnerText) daneho <paramref name="sPath"/>. Jestlize neni data validni pak vraci <paramref name="iDefaultValue"/>. Jestlize neexistuje dany Node pak vraci <paramref name="iDefaultValue"/>
    /// </summary>
    /// <param name="sPath">Cesta k requirovanemu nodu</param>
    /// <param name="iDefaultValue">Defaultni hodnota pokud by nebyl nalezen daný node nebo by nebylo InnerText prevoditelne na long</param>
    /// <returns></returns>
    public long GetValueLong(string sPath, long iDefaultValue)
    {
        XmlNode node = GetNodeByPath(sPath);
        long result;

        if (node != null)
        {
            try
            {
                // Same pattern as GetValueInt, with a 64-bit range, so values written by
                // SetValue(string, long) read back exactly.
                result = Convert.ToInt64(node.InnerText);
            }
            catch
            {
                result = iDefaultValue;
            }
        }
        else
        {
            return iDefaultValue;
        }
        return result;
    }

    /// <summary>
    /// Vraci obsah noda (InnerText) daneho <paramref name="sPath"/>. Jestlize neni data validni pak vraci <paramref name="iDefaultValue"/>. Jestlize neexistuje dany Node pak vraci <paramref name="iDefaultValue"/>
    /// </summary>
    /// <param name="sPath">Cesta k requirovanemu nodu</param>
    /// <param name="iDefaultValue">Defaultni hodnota pokud by nebyl nalezen daný node nebo by nebylo InnerText prevoditelne na uint</param>
    /// <returns></returns>
    public uint GetValueUInt(string sPath, uint iDefaultValue)
    {
        XmlNode node = GetNodeByPath(sPath);
        uint result;

        if (node != null)
        {
            try
            {
                // Negative text such as "-1" is out of range for uint, throws an overflow error,
                // and gives the default.
                result = Convert.ToUInt32(node.InnerText);
            }
            catch
            {
                result = iDefaultValue;
            }
        }
        else
        {
            return iDefaultValue;
        }
        return result;
    }

    /// <summary>
    /// Vraci obsah noda (InnerText) daneho <paramref name="sPath"/>. Jestlize neni data validni pak vraci <paramref name="iDefaultValue"/>. Jestlize neexistuje dany Node pak vraci <paramref name="iDefaultValue"/>
    /// </summary>
    /// <param name="sPath">Cesta k requirovanemu nodu</param>
    /// <param name="iDefaultValue">Defaultni hodnota pokud by nebyl nalezen daný node nebo by nebylo InnerText prevoditelne na ulong</param>
    /// <returns></returns>
    public ulong GetValueULong(string sPath, ulong iDefaultValue)
    {
        XmlNode node = GetNodeByPath(sPath);
        ulong result;

        if (node != null)
        {
            try
            {
                // Same pattern as GetValueUInt, with the unsigned 64-bit range.
                result = Convert.ToUInt64(node.InnerText);
            }
            catch
            {
                result = iDefaultValue;
            }
        }
        else
        {
            return iDefaultValue;
        }
        return result;
    }

    #endregion


    #region ::BOOL::
    /// <summary>
    /// Vraci obsah noda (InnerText) daneho <paramref name="sPath"/>. Jestlize neni data validni pak vraci <paramref name="bDefaultValue"/>. Jestlize neexistuje dany Node pak vraci <paramref name="bDefaultValue"/>
    /// </summary>
    /// <param name="sPath">Cesta k requirovanemu nodu</param>
    /// <param name="bDefaultValue">Defaultni hodnota pokud by nebyl nalezen daný node nebo by nebylo InnerText prevoditelne na bool</param>
    /// <returns></returns>
    public bool GetValueBool(string sPath, bool bDefaultValue)
    {
        XmlNode node = GetNodeByPath(sPath);
        bool result;
        string sValue;
        if (node != null)
        {
            try
            {
                // Surrounding whitespace and letter case are ignored. "1", "true", "yes", "y" or
                // the configured true text read as true. Any other text, including "0", "" and
                // unknown words, reads as false rather than the default, which is used only when
                // the node is missing.
                sValue = node.InnerText.Trim().ToLowerInvariant();

                result = ((sValue == "1") || (sValue == "true") || (sValue == "yes") || (sValue == "y") || (sValue == this.privTrueValue.ToLowerInvariant()));
            }
            catch
            {
                result = bDefaultValue;
            }
        }
        else
        {
            return bDefaultValue;
        }
        return result;
    }
    #endregion


    #region ::DATETIME::
    /// <summary>
    /// Vraci obsah noda (InnerText) daneho <paramref name="sPath"/>. Jestlize neni data validni pak vraci <paramref name="dtDefaultValue"/>. Jestlize neexistuje dany Node pak vraci <paramref name="dtDefaultValue"/>
    /// </summary>
    /// <param name="sPath">Cesta k requirovanemu nodu</param>
    /// <param name="dtDefaultValue">Defaultni hodnota pokud by nebyl nalezen daný node nebo by nebylo InnerText prevoditelne na DateTime</param>
    /// <returns></returns>
    public DateTime GetValueDateTime(string sPath, DateTime dtDefaultValue)
    {
        XmlNode node = GetNodeByPath(sPath);
        DateTime result;

        if (node != null)
        {
            try
            {
                // The text must be the Int64 written by SetValue(string, DateTime) through
                // ToBinary, which also keeps the DateTimeKind. Ordinary date text fails to convert
                // and gives the default.
                result = DateTime.FromBinary(Convert.ToInt64(node.InnerText));
            }
            catch
            {
                result = dtDefaultValue;
            }
        }
        else
        {
            return dtDefaultValue;
        }
        return result;
    }
    #endregion


    #region ::COLOR::
    /// <summary>
    /// Vraci obsah noda (InnerText) daneho <paramref name="sPath"/>. Jestlize neni data validni pak vraci <paramref name="clDefaultValue"/>. Jestlize neexistuje dany Node pak vraci <paramref name="clDefaultValue"/>
    /// </summary>
    /// <param name="sPath">Cesta k requirovanemu nodu</param>
    /// <param name="clDefaultValue">Defaultni hodnota pokud by nebyl nalezen daný node nebo by nebylo InnerText prevoditelne na Color</param>
    /// <returns></returns>
    public Color GetValueColor(string sPath, Color clDefaultValue)
    {
        XmlNode node = GetNodeByPath(sPath);
        Color result;

        if (node != null)
        {
            try
            {
                // Expects the signed 32-bit ARGB integer written by SetValue(string, Color); for
                // example, Color.Red is stored as -65536 and read back as an opaque red.
                result = Color.FromArgb(Convert.ToInt32(node.InnerText));
            }
            catch
            {
                result = clDefaultValue;
            }
        }
        else
        {
            return clDefaultValue;
        }
        return result;
    }
    #endregion


    #region ::FONT::
    /// <summary>
    /// Vraci obsah noda (InnerText) daneho <paramref name="sPath"/>. Jestlize neni data validni pak vraci <paramref name="fontDefaultFont"/>. Jestlize neexistuje dany Node pak vraci <paramref name="fontDefaultFont"/>
    /// </summary>
    /// <param name="sPath">Cesta k requirovanemu nodu</param>
    /// <param name="fontDefaultFont">Defaultni hodnota pokud by nebyl nalezen daný node nebo by nebylo InnerText prevoditelne na Font</param>
    /// <returns></returns>
    public Font GetValueFont(string sPath, Font fontDefaultFont)
    {
        XmlNode node = GetNodeByPath(sPath);
        Font result;

        if (node != null)
        {
            try
            {
                // Splits name|size|style|unit|charset|vertical into at most six fields, undoing
                // the quoting SetValue applies to names that contain a quote or a pipe.
                string[] parts = ParseCsvLine(node.InnerText, '|', '"', 6);
                // Every property starts from the default font, so text with fewer than six fields
                // replaces only the leading ones. For example, "Arial|12" keeps the default's
                // style, unit, charset and vertical flag.
                string fontName = fontDefaultFont.Name;
                float size = fontDefaultFont.SizeInPoints;
                FontStyle style = fontDefaultFont.Style;
                GraphicsUnit unit = fontDefaultFont.Unit;
                byte charSet = fontDefaultFont.GdiCharSet;
                bool vertical = fontDefaultFont.GdiVerticalFont;

                if (parts.Length > 0) fontName = parts[0];
                // Size is parsed with the current culture, just as SetValue formats it, so a saved
                // value is read back under the same culture.
                if (parts.Length > 1) size = (float)Convert.ToDouble(parts[1]);
                if (parts.Length > 2) style = (FontStyle)Convert.ToInt32(parts[2]);
                if (parts.Length > 3) unit = (GraphicsUnit)Convert.ToInt32(parts[3]);
                if (parts.Length > 4) charSet = Convert.ToByte(parts[4]);
                // Convert.ToBoolean accepts the "True" and "False" text that SetValue writes for
                // the vertical flag.
                if (parts.Length > 5) vertical = Convert.ToBoolean(parts[5]);

                result = new Font(fontName, size, style, unit, charSet, vertical);
            }
            catch
            {
                // A failed conversion or a Font constructor error returns the caller's default
                // instance itself, not a copy.
                result = fontDefaultFont;
            }
        }
        else
        {
            return fontDefaultFont;
        }
        return result;
    }
    #endregion


    #region ::List of STRING::
    /// <summary>
    /// Prevede prislusny node danou cestou <paramref name="sPath"/> do generickeho listu Strings (List of String). Pokud interni hodnota InnerTex neexistuje 
    /// nebo neni platna pak vraci prazdny list
    /// </summary>
    /// <param name="sPath">Cesta k dannemu nodu</param>
    /// <returns></returns>
    public List<string> GetValueListOfStrings(string sPath)
    {
        XmlNode node = GetNodeByPath(sPath);
        List<string> result = new List<string>();

        if (node != null)
        {
            // Each child node gives one entry, text nodes included. A node written by
            // SetValue(string, string) therefore yields a one-element list with its text, and a
            // missing node yields an empty list, never null.
            for (int i = 0; i < node.ChildNodes.Count; i++)
            {
                result.Add(node.ChildNodes[i].InnerText);
            }

            return result;
        }
        return result;
    }
    #endregion


    #region ::Aray of INT::
    /// <summary>
    /// Vraci obsah noda (InnerText) daneho <paramref name="sPath"/>. Jestlize neni data validni pak vraci <paramref name="iaDefaultValue"/>. Jestlize neexistuje dany Node pak vraci <paramref name="iaDefaultValue"/>
    /// </summary>
    /// <param name="sPath">Cesta k requirovanemu nodu</param>
    /// <param name="iaDefaultValue">Defaultni hodnota pokud by nebyl nalezen daný node nebo by nebylo InnerText prevoditelne na pole hodnot Integeru</param>
    /// <returns></returns>
    public int[] GetValueArrayOfInt(string sPath, int[] iaDefaultValue)
    {
        XmlNode node = GetNodeByPath(sPath);

        if (node != null)
        {
            int i;
            string txt = node.InnerText;
            // Empty entries are dropped, so "1||2" gives {1, 2} and empty text gives an empty
            // array rather than the default.
            string[] values = txt.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
            int[] res = new int[values.Length];

            try
            {
                for (i = 0; i < values.Length; i++)
                {
                    // One item that fails to convert discards the whole array and returns the
                    // default.
                    res[i] = Convert.ToInt32(values[i]);
                }
            }
            catch
            {
                return iaDefaultValue;
            }
            return res;
        }
        return iaDefaultValue;
    }
    #endregion

    /// <summary>
    /// Pokusi se vytvorit potrebne sekce a priradi z hodnotu <paramref name="sValue"/>
    /// </summary>
    /// <param name="sPath"></param>
    /// <param name="sValue"></param>
    /// <returns></returns>
    public bool SetValue(string sPath, string sValue)
    {
        XmlNode node = CreatePath(sPath);

        if (node != null)
        {
            // Setting InnerText replaces all existing children of the node with one text node, so
            // list items stored there are removed.
            node.InnerText = sValue;
            return true;
        }
        return false;
    }

    /// <summary>
    /// Pokusi se vytvorit potrebne sekce a priradi z hodnotu <paramref name="iValue"/>
    /// </summary>
    /// <param name="sPath"></param>
    /// <param name="iValue"></param>
    /// <returns></returns>
    public bool SetValue(string sPath, int iValue)
    {
        XmlNode node = CreatePath(sPath);

        if (node != null)
        {
            // ToString uses the current culture, matching the culture-aware parse in GetValueInt.
            node.InnerText = iValue.ToString();
            return true;
        }
        return false;
    }

    /// <summary>
    /// Pokusi se vytvorit potrebne sekce a priradi z hodnotu <paramref name="iValue"/>
    /// </summary>
    /// <param name="sPath"></param>
    /// <param name="iValue"></param>
    /// <returns></returns>
    public bool SetValue(string sPath, long iValue)
    {
        XmlNode node = CreatePath(sPath);

        if (node != null)
        {
            node.InnerText = iValue.ToString();
            return true;
        }
        return false;
    }

    /// <summary>
    /// Pokusi se vytvorit potrebne sekce a priradi z hodnotu <paramref name="iValue"/>
    /// </summary>
    /// <param name="sPath"></param>
    /// <param name="iValue"></param>
    /// <returns></returns>
    public bool SetValue(string sPath, uint iValue)
    {
        XmlNode node = CreatePath(sPath);

        if (node != null)
        {
            node.InnerText = iValue.ToString();
            return true;
        }
        return false;
    }

    /// <summary>
    /// Pokusi se vytvorit potrebne sekce a priradi z hodnotu <paramref name="iValue"/>
    /// </summary>
    /// <param name="sPath"></param>
    /// <param name="iValue"></param>
    /// <returns></returns>
    public bool SetValue(string sPath, ulong iValue)
    {
        XmlNode node = CreatePath(sPath);

        if (node != null)
        {
            node.InnerText = iValue.ToString();
            return true;
        }
        return false;
    }

    /// <summary>
    /// Pokusi se vytvorit potrebne sekce a priradi z hodnotu <paramref name="dtValue"/>
    /// </summary>
    /// <param name="sPath"></param>
    /// <param name="dtValue"></param>
    /// <returns></returns>
    public bool SetValue(string sPath, DateTime dtValue)
    {
        XmlNode node = CreatePath(sPath);

        if (node != null)
        {
            // ToBinary packs ticks and DateTimeKind into one Int64 that GetValueDateTime turns
            // back with FromBinary.
            node.InnerText = dtValue.ToBinary().ToString();
            return true;
        }
        return false;
    }

    /// <summary>
    /// Pokusi se vytvorit potrebne sekce a priradi z hodnotu <paramref name="clValue"/>
    /// </summary>
    /// <param name="sPath"></param>
    /// <param name="clValue"></param>
    /// <returns></returns>
    public bool SetValue(string sPath, Color clValue)
    {
        XmlNode node = CreatePath(sPath);

        if (node != null)
        {
            // Stores the 32-bit ARGB value as a signed decimal number, the form GetValueColor
            // parses.
            node.InnerText = clValue.ToArgb().ToString();
            return true;
        }
        return false;
    }

    /// <summary>
    /// Pokusi se vytvorit potrebne sekce a priradi z hodnotu <paramref name="fontValue"/>
    /// </summary>
    /// <param name="sPath"></param>
    /// <param name="fontValue"></param>
    /// <returns></returns>
    public bool SetValue(string sPath, Font fontValue)
    {
        XmlNode node = CreatePath(sPath);

        if (node != null)
        {
            // A null font leaves the builder empty, so the node's text becomes "".
            StringBuilder fontData = new StringBuilder();
            if (fontValue != null)
            {
                string name = fontValue.Name;
                // pokud obsahuje uvozovky nebo pipe, uzavreme jej do uvozovek
                if (name.IndexOfAny(new[] { '"', '|' }) > -1)
                {
                    name = "\"" + name.Replace("\"", "\"\"") + "\"";
                }
                fontData.Append(name); 
                fontData.Append("|");
                // Size is written in the font's own unit, which is stored as the fourth field, so
                // reading back rebuilds the same measurement. An example result is
                // Arial|12|1|3|1|False for a bold 12-point Arial.
                fontData.Append(fontValue.Size);
                fontData.Append("|");
                fontData.Append((int)fontValue.Style);
                fontData.Append("|");
                fontData.Append((int)fontValue.Unit);
                fontData.Append("|");
                fontData.Append(fontValue.GdiCharSet);
                fontData.Append("|");
                fontData.Append(fontValue.GdiVerticalFont);
            }
            node.InnerText = fontData.ToString();
            return true;
        }
        return false;
    }

    /// <summary>
    /// Pokusi se vytvorit potrebne sekce a priradi z hodnotu <paramref name="bValue"/>
    /// </summary>
    /// <param name="sPath"></param>
    /// <param name="bValue"></param>
    /// <returns></returns>
    public bool SetValue(string sPath, bool bValue)
    {
        XmlNode node = CreatePath(sPath);

        if (node != null)
        {
            if (bValue)
            {
                // The stored text depends on SetTrueFalseValues at the time of writing.
                // GetValueBool reads it back correctly as long as the true text, or one of the
                // fixed true words, is recognised.
                node.InnerText = this.privTrueValue;
            }
            else
            {
                node.InnerText = this.privFalseValue;
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// Pokusi se vytvorit potrebne sekce a priradi z hodnotu <paramref name="lsValue"/>
    /// </summary>
    /// <param name="sPath"></param>
    /// <param name="lsValue"></param>
    /// <returns></returns>
    public bool SetValue(string sPath, List<string> lsValue)
    {
        XmlNode node = CreatePath(sPath);

        if (node != null)
        {
            XmlNode childNode;
            XmlElement el;

            // The node's earlier children are removed, then each string becomes an Item element.
            node.InnerXml = "";
            foreach (string item in lsValue)
            {
                el = privXML.CreateElement("Item");

                childNode = node.AppendChild(el);
                childNode.InnerText = item;
                node.AppendChild(childNode);
            }
            return true;
        }
        return false;
    }
    /// <summary>
    /// Pokusi se vytvorit potrebne sekce a priradi z hodnotu <paramref name="iaValue"/>
    /// </summary>
    /// <param name="sPath"></param>
    /// <param name="iaValue"></param>
    /// <returns></returns>
    public bool SetValue(string sPath, int[] iaValue)
    {
        int i;
        string[] values;
        XmlNode node = CreatePath(sPath);
        values = new string[iaValue.Length];

        if (node != null)
        {
            // Each integer is written with ToString and joined with pipes, so {3, 0, -7} is stored
            // as "3|0|-7". An empty array writes "", which reads back as an empty array.
            for (i = 0; i < iaValue.Length; i++)
            {
                values[i] = iaValue[i].ToString();
            }
            node.InnerText = String.Join("|", values);
            return true;
        }
        return false;
    }
    #endregion
}

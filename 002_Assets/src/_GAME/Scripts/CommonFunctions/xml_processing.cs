/*
 * Loads localised game text from XML assets in Resources and serves lookups over them through
 * shared static state. LoadXmlDataFiles creates the registration lists and caches one XmlDocument
 * per text category. The map document comes from a common folder and the rest from a folder named
 * after UserDefinedClass.CurLanguage. A lookup takes two steps: ReadTagFromXmlFile stores the
 * matched node in targNode, and the Get methods then read from that node, so each read replaces
 * what the previous one left. SetParamForLocalization registers text objects, and
 * ChangeLocalization reloads every file and rewrites each registered object's TextMesh from its
 * saved tag and attribute.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Xml;
using System.Linq;

public static class xml_processing {

    /// <summary>
    /// Cached documents, one per En_typeXml category. Each stays null until LoadOrReLoadXmlFiles
    /// loads it, and ReadTagFromXmlFile needs the matching document loaded.
    /// </summary>
    private static XmlDocument dialogXml = null;
    private static XmlDocument diaryXml = null;
    private static XmlDocument messagesXml = null;
    private static XmlDocument introVideoXml = null;
    private static XmlDocument inventoryXml = null;
    private static XmlDocument mapXml = null;
    private static XmlDocument hogXml = null;
    private static XmlDocument minigameXml = null;
    private static XmlDocument minigameHelpXml = null;
    private static XmlDocument rejectionXml = null;
    private static XmlDocument scnameXml = null;
    private static XmlDocument interfaceXml = null;
    private static XmlDocument shopXml = null;
    private static XmlDocument notesXml = null;
    private static XmlDocument tutorXml = null;

    /// <summary>
    /// Four parallel lists in which entry i of each describes the same registered object, so
    /// entries are only added and removed together. All four are null until the first
    /// LoadXmlDataFiles call.
    /// </summary>
    private static List<En_typeXml> ListTypeXml = null;
    private static List<string> ListTagNameXml = null;
    private static List<string> ListAttrNameXml = null;
    private static List<GameObject> ListAllTextLangXmlObjs = null; // Основной список объектов, для которых необходимо менять текст при смене языка чтения XML.

    /// <summary>
    /// Found by name the first time ChangeLocalization needs it, then kept.
    /// </summary>
    private static GameObject ObjEmptyPlayerNameEnter = null;

    private static string tagValue; // Основной тег-название файла XML.
    private static string attrValue; // Основной атрибут-название текстовой строки на текущем языке.
    /// <summary>
    /// Written by ReadTagFromXmlFile and read by every Get method. Null means the last lookup found
    /// nothing or used an unhandled type.
    /// </summary>
    private static XmlNode targNode = null; // текущий прочитанный из XML узел.

    /// <summary>
    /// Repeated calls keep the existing lists and, since reload is false, load only documents that
    /// are still null. Calling first with true and later with false loads the map on the first call
    /// and the language files on the second.
    /// </summary>
    public static void LoadXmlDataFiles(bool b_common_xml_only)
    {
        // Считывает текст из XML файлов, которые лежат на диске.

        if (ListAllTextLangXmlObjs == null)
        {
            // The four lists are created together, so checking one of them for null covers all
            // four.
            ListAllTextLangXmlObjs = new List<GameObject>();
            ListTypeXml = new List<En_typeXml>();
            ListTagNameXml = new List<string>();
            ListAttrNameXml = new List<string>();
        }

        LoadOrReLoadXmlFiles(false, b_common_xml_only);
    }

    private static void LoadOrReLoadXmlFiles(bool b_reload, bool b_common_xml_only)
    {
        TextAsset targetFile;
        string path_to_file;

        // Map text is read from a path without the language prefix, so it is loaded even when only
        // common data is requested.
        if (mapXml == null || b_reload)
        {
            path_to_file = @"CommonXmlData/map";
            // Resources.Load takes a path relative to a Resources folder, with no file extension.
            // LoadXml then parses the asset's text.
            targetFile = (TextAsset)Resources.Load(path_to_file, typeof(TextAsset));
            mapXml = new XmlDocument();
            // A new XmlDocument replaces the old one, so a node kept in targNode from an earlier
            // lookup belongs to the discarded document.
            mapXml.LoadXml(targetFile.text);
        }

        // When b_common_xml_only is set, only the map document is handled, whatever b_reload says.
        if (!b_common_xml_only)
        {
            if (dialogXml == null || b_reload)
            {
                // Each language path is CurLanguage followed by a fixed suffix; a language value X
                // gives X/XmlData/dialogs. Changing CurLanguage therefore changes the files used
                // only when the documents are reloaded.
                path_to_file = UserDefinedClass.CurLanguage + @"/XmlData/dialogs";
                targetFile = (TextAsset)Resources.Load(path_to_file, typeof(TextAsset));
                dialogXml = new XmlDocument();
                dialogXml.LoadXml(targetFile.text);
            }

            if (diaryXml == null || b_reload)
            {
                path_to_file = UserDefinedClass.CurLanguage + @"/XmlData/diary";
                targetFile = (TextAsset)Resources.Load(path_to_file, typeof(TextAsset));
                diaryXml = new XmlDocument();
                diaryXml.LoadXml(targetFile.text);
            }

            if (messagesXml == null || b_reload)
            {
                path_to_file = UserDefinedClass.CurLanguage + @"/XmlData/messages";
                targetFile = (TextAsset)Resources.Load(path_to_file, typeof(TextAsset));
                messagesXml = new XmlDocument();
                messagesXml.LoadXml(targetFile.text);
            }

            if (introVideoXml == null || b_reload)
            {
                path_to_file = UserDefinedClass.CurLanguage + @"/XmlData/Video/Intro";
                targetFile = (TextAsset)Resources.Load(path_to_file, typeof(TextAsset));
                introVideoXml = new XmlDocument();
                introVideoXml.LoadXml(targetFile.text);
            }

            if (inventoryXml == null || b_reload)
            {
                path_to_file = UserDefinedClass.CurLanguage + @"/XmlData/inventory";
                targetFile = (TextAsset)Resources.Load(path_to_file, typeof(TextAsset));
                inventoryXml = new XmlDocument();
                inventoryXml.LoadXml(targetFile.text);
            }

            if (hogXml == null || b_reload)
            {
                path_to_file = UserDefinedClass.CurLanguage + @"/XmlData/hogs";
                targetFile = (TextAsset)Resources.Load(path_to_file, typeof(TextAsset));
                hogXml = new XmlDocument();
                hogXml.LoadXml(targetFile.text);
            }

            if (minigameXml == null || b_reload)
            {
                path_to_file = UserDefinedClass.CurLanguage + @"/XmlData/minigame";
                targetFile = (TextAsset)Resources.Load(path_to_file, typeof(TextAsset));
                minigameXml = new XmlDocument();
                minigameXml.LoadXml(targetFile.text);
            }

            if (minigameHelpXml == null || b_reload)
            {
                path_to_file = UserDefinedClass.CurLanguage + @"/XmlData/minigame_help";
                targetFile = (TextAsset)Resources.Load(path_to_file, typeof(TextAsset));
                minigameHelpXml = new XmlDocument();
                minigameHelpXml.LoadXml(targetFile.text);
            }

            if (rejectionXml == null || b_reload)
            {
                path_to_file = UserDefinedClass.CurLanguage + @"/XmlData/rejection";
                targetFile = (TextAsset)Resources.Load(path_to_file, typeof(TextAsset));
                rejectionXml = new XmlDocument();
                rejectionXml.LoadXml(targetFile.text);
            }

            if (scnameXml == null || b_reload)
            {
                path_to_file = UserDefinedClass.CurLanguage + @"/XmlData/scene_names";
                targetFile = (TextAsset)Resources.Load(path_to_file, typeof(TextAsset));
                scnameXml = new XmlDocument();
                scnameXml.LoadXml(targetFile.text);
            }

            if (interfaceXml == null || b_reload)
            {
                path_to_file = UserDefinedClass.CurLanguage + @"/XmlData/interface";
                targetFile = (TextAsset)Resources.Load(path_to_file, typeof(TextAsset));
                interfaceXml = new XmlDocument();
                interfaceXml.LoadXml(targetFile.text);
            }

            if (shopXml == null || b_reload)
            {
                path_to_file = UserDefinedClass.CurLanguage + @"/XmlData/shop";
                targetFile = (TextAsset)Resources.Load(path_to_file, typeof(TextAsset));
                shopXml = new XmlDocument();
                shopXml.LoadXml(targetFile.text);
            }

            if (notesXml == null || b_reload)
            {
                path_to_file = UserDefinedClass.CurLanguage + @"/XmlData/notes";
                targetFile = (TextAsset)Resources.Load(path_to_file, typeof(TextAsset));
                notesXml = new XmlDocument();
                notesXml.LoadXml(targetFile.text);
            }

            if (tutorXml == null || b_reload)
            {
                path_to_file = UserDefinedClass.CurLanguage + @"/XmlData/tutorial";
                targetFile = (TextAsset)Resources.Load(path_to_file, typeof(TextAsset));
                tutorXml = new XmlDocument();
                tutorXml.LoadXml(targetFile.text);
            }
        }
    }

    /// <summary>
    /// The XPath is built from the document's actual root element name, so callers pass only the
    /// part below the root. With root name R and tagName "a/b", the path is /R/a/b, and an empty
    /// tagName selects the root itself. SelectSingleNode keeps the first match, or null if nothing
    /// matches.
    /// </summary>
    public static void ReadTagFromXmlFile(En_typeXml xmlType, string tagName)
    {
        // Получает словарь атрибутов тэга из XML.
        // Предполагается, что корневой тэг известен заранее, кроме того xml фиксирован,
        // так что корневой тэг известен.

        string path_to_tag;

        switch (xmlType)
        {
            case En_typeXml.dialog:
                XmlElement root_node = dialogXml.DocumentElement;
                // tagName must not be null, because its Length is read first.
                if (tagName.Length == 0)
                {
                    // The same root-or-child path rule is repeated for each document type below;
                    // only the document differs.
                    path_to_tag = "/" + root_node.Name;
                }
                else
                {
                    path_to_tag = "/" + root_node.Name + "/" + tagName;
                }
                targNode = dialogXml.SelectSingleNode(path_to_tag);
                break;
            case En_typeXml.diary:
                root_node = diaryXml.DocumentElement;
                if (tagName.Length == 0)
                {
                    path_to_tag = "/" + root_node.Name;
                }
                else
                {
                    path_to_tag = "/" + root_node.Name + "/" + tagName;
                }
                targNode = diaryXml.SelectSingleNode(path_to_tag);
                break;
            case En_typeXml.messages:
                root_node = messagesXml.DocumentElement;
                if (tagName.Length == 0)
                {
                    path_to_tag = "/" + root_node.Name;
                }
                else
                {
                    path_to_tag = "/" + root_node.Name + "/" + tagName;
                }
                targNode = messagesXml.SelectSingleNode(path_to_tag);
                break;
            case En_typeXml.intro_video:
                root_node = introVideoXml.DocumentElement;
                if (tagName.Length == 0)
                {
                    path_to_tag = "/" + root_node.Name;
                }
                else
                {
                    path_to_tag = "/" + root_node.Name + "/" + tagName;
                }
                targNode = introVideoXml.SelectSingleNode(path_to_tag);
                break;
            case En_typeXml.inventory:
                root_node = inventoryXml.DocumentElement;
                if (tagName.Length == 0)
                {
                    path_to_tag = "/" + root_node.Name;
                }
                else
                {
                    path_to_tag = "/" + root_node.Name + "/" + tagName;
                }
                targNode = inventoryXml.SelectSingleNode(path_to_tag);
                break;
            case En_typeXml.map:
                root_node = mapXml.DocumentElement;
                if (tagName.Length == 0)
                {
                    path_to_tag = "/" + root_node.Name;
                }
                else
                {
                    path_to_tag = "/" + root_node.Name + "/" + tagName;
                }
                targNode = mapXml.SelectSingleNode(path_to_tag);
                break;
            case En_typeXml.hogs:
                root_node = hogXml.DocumentElement;
                if (tagName.Length == 0)
                {
                    path_to_tag = "/" + root_node.Name;
                }
                else
                {
                    path_to_tag = "/" + root_node.Name + "/" + tagName;
                }
                targNode = hogXml.SelectSingleNode(path_to_tag);
                break;
            case En_typeXml.minigame:
                root_node = minigameXml.DocumentElement;
                if (tagName.Length == 0)
                {
                    path_to_tag = "/" + root_node.Name;
                }
                else
                {
                    path_to_tag = "/" + root_node.Name + "/" + tagName;
                }
                targNode = minigameXml.SelectSingleNode(path_to_tag);
                break;
            case En_typeXml.minigame_help:
                root_node = minigameHelpXml.DocumentElement;
                if (tagName.Length == 0)
                {
                    path_to_tag = "/" + root_node.Name;
                }
                else
                {
                    path_to_tag = "/" + root_node.Name + "/" + tagName;
                }
                targNode = minigameHelpXml.SelectSingleNode(path_to_tag);
                break;
            case En_typeXml.rejection:
                root_node = rejectionXml.DocumentElement;
                if (tagName.Length == 0)
                {
                    path_to_tag = "/" + root_node.Name;
                }
                else
                {
                    path_to_tag = "/" + root_node.Name + "/" + tagName;
                }
                targNode = rejectionXml.SelectSingleNode(path_to_tag);
                break;
            case En_typeXml.scene_name:
                root_node = scnameXml.DocumentElement;
                if (tagName.Length == 0)
                {
                    path_to_tag = "/" + root_node.Name;
                }
                else
                {
                    path_to_tag = "/" + root_node.Name + "/" + tagName;
                }
                targNode = scnameXml.SelectSingleNode(path_to_tag);
                break;
            case En_typeXml.interfaces:
                root_node = interfaceXml.DocumentElement;
                if (tagName.Length == 0)
                {
                    path_to_tag = "/" + root_node.Name;
                }
                else
                {
                    path_to_tag = "/" + root_node.Name + "/" + tagName;
                }
                targNode = interfaceXml.SelectSingleNode(path_to_tag);
                break;
            case En_typeXml.shop:
                root_node = shopXml.DocumentElement;
                if (tagName.Length == 0)
                {
                    path_to_tag = "/" + root_node.Name;
                }
                else
                {
                    path_to_tag = "/" + root_node.Name + "/" + tagName;
                }
                targNode = shopXml.SelectSingleNode(path_to_tag);
                break;
            case En_typeXml.notes:
                root_node = notesXml.DocumentElement;
                if (tagName.Length == 0)
                {
                    path_to_tag = "/" + root_node.Name;
                }
                else
                {
                    path_to_tag = "/" + root_node.Name + "/" + tagName;
                }
                targNode = notesXml.SelectSingleNode(path_to_tag);
                break;
            case En_typeXml.tutorial:
                root_node = tutorXml.DocumentElement;
                if (tagName.Length == 0)
                {
                    path_to_tag = "/" + root_node.Name;
                }
                else
                {
                    path_to_tag = "/" + root_node.Name + "/" + tagName;
                }
                targNode = tutorXml.SelectSingleNode(path_to_tag);
                break;
            // An unhandled type clears targNode, so the Get methods afterwards report no result
            // instead of returning the previous node.
            default:
                targNode = null;
                break;
        }
    }

    /// <summary>
    /// Call this right after ReadTagFromXmlFile to learn whether the other getters have a node to
    /// read.
    /// </summary>
    public static bool GetLastXmlOperState()
    {
        if (targNode != null)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Returns null, not an empty collection, when the last lookup found nothing.
    /// </summary>
    public static XmlAttributeCollection GetXmlTagAttributes()
    {
        if (targNode != null)
            return targNode.Attributes;
        return null;
    }

    /// <summary>
    /// Returns the current node's Value, or an empty string when the last lookup found nothing.
    /// </summary>
    public static string GetXmlTagValue()
    {
        if (targNode != null)
            return targNode.Value;
        return string.Empty;
    }

    /// <summary>
    /// With no current node this returns an empty string. Otherwise it looks the attribute up by
    /// name on the node found by the last ReadTagFromXmlFile.
    /// </summary>
    public static string GetXmlAttrValue(string AttrName)
    {
        if (targNode != null)
            return targNode.Attributes.GetNamedItem(AttrName).Value;
        return string.Empty;
    }

    /// <summary>
    /// Selects by position. -1 returns the node's own Value, an index below Attributes.Count
    /// returns that attribute's value, and any other index gives an empty string. For a node with
    /// two attributes, 1 reads the second and 2 returns empty.
    /// </summary>
    public static string GetXmlAttrValue(int atrNum)
    {
        string val = string.Empty;
        if (targNode != null)
        {
            if (atrNum == -1)
            {
                val = targNode.Value;
            }
            else if (targNode.Attributes.Count > atrNum)
            {
                val = targNode.Attributes[atrNum].Value;
            }
        }
        return val;
    }

    /// <summary>
    /// Registration only records how to find the object's text and notifies the parent; it does not
    /// set the TextMesh itself. The lists must already exist, which LoadXmlDataFiles ensures. A
    /// null object is ignored. Registering the same object twice adds a second entry, which
    /// ChangeLocalization then updates twice.
    /// </summary>
    public static void SetParamForLocalization(GameObject gObj, En_typeXml xmlType, string TagName, string AttrName)
    {
        // This procedure adds the option for change language of game by current game object.
        if (gObj != null)
        {
            // Throw this gObj to procedure of changing language.
            ListTypeXml.Add(xmlType);
            ListTagNameXml.Add(TagName);
            ListAttrNameXml.Add(AttrName);
            ListAllTextLangXmlObjs.Add(gObj);

            // Raise OnLanguageChange for parent game object.
            if (gObj.transform.parent != null)
            {
                // Only the direct parent is checked for an ILanguageChange component, and it
                // receives the current language value.
                ILanguageChange interfaceObj = gObj.transform.parent.GetComponent<ILanguageChange>();
                if (interfaceObj != null)
                {
                    interfaceObj.OnLanguageChanged(UserDefinedClass.CurLanguage);
                }
            }
        }
    }

    /// <summary>
    /// Every document, common and language, is reloaded with reload forced, so all caches match the
    /// current CurLanguage before any text is read.
    /// </summary>
    public static void ChangeLocalization()
    {
        // Changes text of game objects, who is included in the special list at the time of localization setting.

        // Read language xml files again.
        LoadOrReLoadXmlFiles(true, false);

        // Change all language tied game objects text values.
        int ind = 0;
        // The count is read on each pass because entries are removed inside the loop.
        while (ind < ListAllTextLangXmlObjs.Count)
        {
            // Unity's == null is also true for destroyed objects, so entries whose objects were
            // destroyed are dropped from all four lists. ind is not advanced after a removal,
            // because the next entry shifts into the same slot. For [A, destroyed, B], A is
            // updated, the destroyed entry is removed at index 1, and B is then read at index 1.
            if (ListAllTextLangXmlObjs[ind] == null)
            {
                ListAllTextLangXmlObjs.RemoveAt(ind);
                ListTypeXml.RemoveAt(ind);
                ListTagNameXml.RemoveAt(ind);
                ListAttrNameXml.RemoveAt(ind);
            }
            else
            {
                // Each entry's lookup overwrites targNode, so its text must be read right after
                // it, before the next entry.
                ReadTagFromXmlFile(ListTypeXml[ind], ListTagNameXml[ind]);
                if (GetLastXmlOperState())
                {
                    // The object needs a TextMesh component. If the tag is not found, the old text
                    // is kept and the parent is not notified.
                    ListAllTextLangXmlObjs[ind].GetComponent<TextMesh>().text = GetXmlAttrValue(ListAttrNameXml[ind]);

                    // Raise OnLanguageChange for parent game object.
                    if (ListAllTextLangXmlObjs[ind].transform.parent != null)
                    {
                        ILanguageChange interfaceObj = ListAllTextLangXmlObjs[ind].transform.parent.GetComponent<ILanguageChange>();
                        if (interfaceObj != null)
                        {
                            interfaceObj.OnLanguageChanged(UserDefinedClass.CurLanguage);
                        }
                    }
                }

                // Advanced only for entries that stay in the list, whether or not their tag was
                // found.
                ind++;
            }
        }

        // Шоб тяги не тянуть, обновим отдельно текст на игровом окошке.
        if (ObjEmptyPlayerNameEnter == null)
            ObjEmptyPlayerNameEnter = GameObject.Find("EmptyPlayerNameEnter");

        // The panel is looked up by name only while the cached reference is null. A destroyed
        // panel also compares equal to null, so it is searched for again on the next call.
        if (ObjEmptyPlayerNameEnter != null)
            ObjEmptyPlayerNameEnter.GetComponent<gui_enter_player_name>().UpdateTextOnLocalization();

        // Хреновая реализация перехода на новый диалог, поэтому тупо закроем и откроем его снова.
        ManagerGlobaLFunc.ReOpenHello();
    }
}

/*
 * Runs once at start as a coroutine. In a Windows standalone player it leaves full screen, then
 * sets the game resolution from this camera and reads the language setup from the map XML. It
 * reads the language count, keeps the selected language index within that count, and sets the
 * current language; when there are several languages it also fills the lists of names and
 * directories. The calls LoadXmlDataFiles(true) and LoadXmlDataFiles(false) bracket all of these
 * reads.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class main_camera_splash : MonoBehaviour {

    // Use this for initialization
    IEnumerator Start()
    {
        if (Application.platform == RuntimePlatform.WindowsPlayer && Screen.fullScreen)      //ЕСЛИ ЭТО САМОСТОЯТЕЛЬНАЯ СБОРКА ИЗ EXE и полноэкранный режим
        {
            // Two frames are yielded after leaving full screen, before the resolution setup below
            // runs.
            Screen.fullScreen = false;
            yield return null;
            yield return null;
        }

        ManagerGlobaLFunc.InitGameResolutionOnStart(this.GetComponent<Camera>(), true);

        xml_processing.LoadXmlDataFiles(true);
        xml_processing.ReadTagFromXmlFile(En_typeXml.map, "count_lang");
        int n;
        // If the tag is missing or count is not an integer, CountLocalLang keeps its earlier
        // value.
        if (xml_processing.GetLastXmlOperState() && int.TryParse(xml_processing.GetXmlAttrValue("count"), out n))
        {
            ManagerGlobaLFunc.CountLocalLang = n;
        }
        // Resets an index that is out of range: a count of 2 with index 2 gives 0, and with a
        // count of 0 any index from 0 up is reset. The stored num_lang is reset too when that
        // object exists.
        if (ManagerGlobaLFunc.NumLocalLang > (ManagerGlobaLFunc.CountLocalLang - 1))
        {
            ManagerGlobaLFunc.NumLocalLang = 0;
            if (ManagerGlobaLFunc.PStrCurThrowScenes != null)
            {
                ManagerGlobaLFunc.PStrCurThrowScenes.num_lang = 0;
            }
        }
        switch (ManagerGlobaLFunc.CountLocalLang)
        {
            // A count of 0 becomes 1 without reading any language tag.
            case 0: ManagerGlobaLFunc.CountLocalLang = 1; break;
            case 1:
                xml_processing.ReadTagFromXmlFile(En_typeXml.map, "lang01");
                if (xml_processing.GetLastXmlOperState())
                {
                    UserDefinedClass.LanguageReadableForMan = xml_processing.GetXmlAttrValue("name");
                    UserDefinedClass.CurLanguage = xml_processing.GetXmlAttrValue("dir");
                }
                break;
            default:
                ManagerGlobaLFunc.ListLangReadable = new List<string>();
                ManagerGlobaLFunc.ListLangDirectory = new List<string>();
                for (int p=0;p<ManagerGlobaLFunc.CountLocalLang;p++)
                {
                    // Tags are numbered from 01 with two digits, so p=0 reads lang01 and p=11
                    // reads lang12; a tag that fails to read adds nothing to either list.
                    string sc = "lang" + (p + 1).ToString("D2");
                    xml_processing.ReadTagFromXmlFile(En_typeXml.map, sc);
                    if (xml_processing.GetLastXmlOperState())
                    {
                        ManagerGlobaLFunc.ListLangReadable.Add(xml_processing.GetXmlAttrValue("name"));
                        ManagerGlobaLFunc.ListLangDirectory.Add(xml_processing.GetXmlAttrValue("dir"));
                    }
                }

                // The selected language comes from the tag NumLocalLang+1, so index 0 reads
                // lang01.
                string s = "lang" + (ManagerGlobaLFunc.NumLocalLang + 1).ToString("D2");
                xml_processing.ReadTagFromXmlFile(En_typeXml.map, s);
                if (xml_processing.GetLastXmlOperState())
                {
                    UserDefinedClass.CurLanguage = xml_processing.GetXmlAttrValue("dir");
                    UserDefinedClass.LanguageReadableForMan = xml_processing.GetXmlAttrValue("name");
                }
                break;
        }
        xml_processing.LoadXmlDataFiles(false);
    }
};

/*
 * Classes that XmlSerializer turns into the save file: a root holding the last player's name and a
 * list of players, each player carrying a heterogeneous list of scene save structures. Public
 * parameterless constructors and pre-built lists give deserialization empty collections to fill.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml;

[System.Serializable]
[XmlRoot("RootSave")]
public class SaveLoadSystem
{
    [XmlAttribute("LastPlayer")]
    public string CurPlayer;

    [XmlArray("ListOfPlayers"), XmlArrayItem("Player")]
    public List<PlayerGame> ListPlayers;
    public SaveLoadSystem()
    {
        this.ListPlayers = new List<PlayerGame>();
    }
}

[System.Serializable]
public class PlayerGame
{
    public string PlayerName;
    /// <summary>
    /// The ArrayList accepts only the listed types when serializing. Each item is written as an
    /// element named after its type, and read back by that name.
    /// </summary>
    [XmlElement(typeof(StructThrowScenes)), XmlElement(typeof(StructSave_shop)), XmlElement(typeof(StructSave_main_menu)), XmlElement(typeof(StructSave_scene01))
        , XmlElement(typeof(StructSave_scene11)), XmlElement(typeof(StructSave_scene12)), XmlElement(typeof(StructSave_scene13)), XmlElement(typeof(StructSave_scene14)), XmlElement(typeof(StructSave_scene15))]
    public ArrayList iListSceneStructure;
    public PlayerGame()
    {
        this.iListSceneStructure = new ArrayList();
    }
}

[System.Serializable]
public class InvObjSaveClass
{
    public string name;
    public string textureName;
    public int count;
    public bool plusOption;
    
    public InvObjSaveClass()
    {
        
    }

    
}

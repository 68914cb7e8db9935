/*
 * Keeps one object alive across scenes that holds the player's saved state and moves it to and
 * from playerInfo.dat (the run) and noDeleteData.dat (the completed-route count). On the start
 * screen it plays a three-panel intro that Z can skip, and then continueStart loads the save and
 * picks the start-menu panel. Save captures the live Player's ManagePlayer state, or new-game
 * defaults when no Player exists, and then reloads; SaveRegen rewrites the run file from the
 * fields held here. Update also runs the play timer and the hold-Escape quit.
 */
using UnityEngine;
using System.Collections;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using UnityEngine.UI;

public class SaveLoad : MonoBehaviour
{
    //Normal playerInfoVars
    public int pHP;
    public int pMHP;
    public int Gold;
    public int XP;
    public int LVL;
    public int CurrentAMus;
    public int Kills;
    public int PActs;
    /// <summary>
    /// Read from noDeleteData.dat rather than playerInfo.dat, so Delete leaves it on disk and only
    /// TrueReset removes it.
    /// </summary>
    public int completedRoutes;
    public int funValue;

    public string lastCheck;
    public string currentRoom;
    public string Weapon;
    public string Armor;
    /// <summary>
    /// The copy loops in Save, SaveRegen and Load run to these lengths, so the matching arrays in
    /// PlayerData and ManagePlayer must be at least as long.
    /// </summary>
    public string[] Inventory = new string[8];
    public string[] BoxInventory = new string[8];
    public string[] checkList = new string[40];
    public string[] certainObjects = new string[40];

    public float checkCoordsx;
    public float checkCoordsy;
    public float timer;

    /// <summary>
    /// Changed in memory by the options screen and written out by SaveRegen.
    /// </summary>
    public float heartRegen;

    public bool isLockedOutSpare;
    public bool isLockedOutFight;
    public bool isCharaBattle;
    public bool isEndRebellion;
    public bool isChallenge;

    private GameObject Player;
    private GameObject canvas;

    GameObject intro;
    /// <summary>
    /// False while the intro sequence runs; Update's Z skip acts only while it is false.
    /// </summary>
    bool didIntro;
    bool hasFullScreened;

    /// <summary>
    /// Seconds Escape has been held; Quit adds to it and ResetQuit zeroes it once the key is
    /// released.
    /// </summary>
    public float seconds;

    bool isOriginal;

    void Awake ()
    {
        // Keeps this object, with its loaded state and running timer, across scene loads until
        // Update destroys it in the Intro scene.
        DontDestroyOnLoad(gameObject);
    }

    void Start ()
    {
        if (Application.loadedLevelName == "Start_Screen")
        {
            // The intro plays when the scene has a didIntroDetector object or a save file exists;
            // with neither, the game goes straight to the Intro scene.
            if (GameObject.Find("didIntroDetector"))
            {
                intro = GameObject.Find("intro");
                didIntro = false;
                StartCoroutine(controlIntro());
            }
            else if (File.Exists(Application.persistentDataPath + "/playerInfo.dat"))
            {
                intro = GameObject.Find("intro");
                didIntro = false;
                StartCoroutine(controlIntro());
            }
            else
            {
                Application.LoadLevel("Intro");
            }
        }
    }

    /// <summary>
    /// Chooses the start-menu panel: Canvas child 1 for a normal save, child 3 when isEndRebellion
    /// is set, child 2 when there is no save, and child 2 with its child 4 when the save cannot be
    /// read.
    /// </summary>
    void continueStart()
    {
        if (File.Exists(Application.persistentDataPath + "/playerInfo.dat"))
        {
            FileInfo pInfo = new FileInfo(Application.persistentDataPath + "/playerInfo.dat");

            // An empty file is treated as unreadable without calling Load. Only
            // SerializationException is caught, which includes SaveDataBinder rejecting a type;
            // any other exception from Load propagates.
            bool isReadable = pInfo.Length > 0;
            if (isReadable)
            {
                try { Load(); } catch (SerializationException) { isReadable = false; }
            }

            if (isReadable)
            {
                if (!isEndRebellion)
                {
                    GameObject.Find("Canvas").transform.GetChild(1).gameObject.SetActive(true);
                    // Minutes come from Convert.ToInt32, which rounds to nearest with ties to
                    // even: a timer of 90 s gives 1.5 and shows 2m, and 150 s gives 2.5 and also
                    // shows 2m.
                    GameObject.Find("Stats").GetComponent<Text>().text = "CHARA" + "\t" + "LVL" + LVL + "\t" + System.Convert.ToInt32(timer / 60) + "m" + "\n" + lastCheck;
                }
                else
                {
                    GameObject.Find("Canvas").transform.GetChild(3).gameObject.SetActive(true);
                    GameObject.Find("Stats").GetComponent<Text>().text = "CHARA" + "\t" + "LVL" + LVL + "\t" + System.Convert.ToInt32(timer / 60) + "m" + "\n" + lastCheck;
                }
            }
            else
            {
                print("Save file corrupted. Loading Corrupted Data Screen.");

                GameObject.Find("Canvas").transform.GetChild(2).gameObject.SetActive(true);
                GameObject.Find("Canvas").transform.GetChild(2).GetChild(4).gameObject.SetActive(true);
                
            }
        }
        else
        {
            GameObject.Find("Canvas").transform.GetChild(2).gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Shows intro children 0, 1 and 2 for three seconds each, replaying the sound at each change,
    /// then hands off to continueStart. Update's Z skip stops this coroutine, so continueStart runs
    /// once either way.
    /// </summary>
    IEnumerator controlIntro()
    {
        if (Application.loadedLevelName == "Start_Screen")
        {
            intro.transform.GetChild(0).gameObject.SetActive(true);
            intro.GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(3);
            intro.transform.GetChild(0).gameObject.SetActive(false);
            intro.transform.GetChild(1).gameObject.SetActive(true);
            intro.GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(3);
            intro.transform.GetChild(1).gameObject.SetActive(false);
            intro.transform.GetChild(2).gameObject.SetActive(true);
            intro.GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(3);
            intro.transform.GetChild(2).gameObject.SetActive(false);
            intro.GetComponent<AudioSource>().Play();
            didIntro = true;
            continueStart();
        }
    }

    /// <summary>
    /// Fills the overworld save prompt (Canvas child 9, its child 1) with the same level, minutes
    /// and checkpoint that the start screen shows.
    /// </summary>
    public void updateSaveTextOverworld()
    {
        GameObject.Find("Canvas").transform.GetChild(9).transform.GetChild(1).gameObject.GetComponent<Text>().text = "CHARA LVL" + LVL + " " + System.Convert.ToInt32(timer / 60) + "m " + lastCheck;
    }

    // Update is called once per frame
    void Update ()
    {
        // Runs in every scene because the object persists, so the saved play time includes time
        // spent in menus.
        timer += Time.deltaTime;

        Cursor.visible = false;
        
        // Skipping hides the intro object and goes straight to continueStart.
        if (Input.GetKeyDown(KeyCode.Z) && !didIntro && Application.loadedLevelName == "Start_Screen")
        {
            StopAllCoroutines ();
            didIntro = true;
            intro.SetActive(false);
            continueStart();
        }

        // Quit runs on each frame Escape is held and ResetQuit on each frame it is not, so
        // releasing the key restarts the countdown.
        if (Input.GetKey(KeyCode.Escape))
        {
            Quit();
        }

        if (!Input.GetKey (KeyCode.Escape))
        {
            ResetQuit ();
        }
        
        // Removes this persisted copy when the Intro scene is running, so its state does not carry
        // into that scene.
        if (Application.loadedLevelName == "Intro")
        {
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// On the start screen Escape quits at once. Elsewhere it must be held: at 2.5 s the text reads
    /// QUITTING.., and past 3 s the application quits.
    /// </summary>
    private void Quit()
    {
        if (Application.loadedLevelName == "Start_Screen")
        {
            Application.Quit ();
        }
        else if (Input.GetKey (KeyCode.Escape))
        {
            seconds += Time.deltaTime;
            GameObject.Find("quit_text").GetComponent<Text>().text = "QUITTING";
            if (seconds > 1)
            {
                GameObject.Find("quit_text").GetComponent<Text>().text = "QUITTING.";
            }
            if (seconds > 2)
            {
                GameObject.Find("quit_text").GetComponent<Text>().text = "QUITTING..";
            }
            if (seconds > 3)
            {
                GameObject.Find("quit_text").GetComponent<Text>().text = "QUITTING...";
                Application.Quit();
            }
        }
    }
    void ResetQuit()
    {
        // In these scenes the countdown is not reset and quit_text is not looked up or cleared.
        if (Application.loadedLevelName != "Start_Screen" && Application.loadedLevelName != "Game_Over" && Application.loadedLevelName != "Intro" && Application.loadedLevelName != "CreditsG" && Application.loadedLevelName != "Flowey")
        {
            seconds = 0;
            GameObject.Find("quit_text").GetComponent<Text>().text = "";
        }
    }

    /// <summary>
    /// Overwrites playerInfo.dat. With a Player in the scene it copies ManagePlayer's state and
    /// also rewrites noDeleteData.dat with its route count. Without one it writes new-game
    /// defaults. It ends by calling Load so these fields match what was written.
    /// </summary>
    public void Save()
    {
        print("Save Succes");
        BinaryFormatter bf = new BinaryFormatter();
        FileStream file = File.Create(Application.persistentDataPath + "/playerInfo.dat");

        PlayerData data = new PlayerData();

        if (GameObject.Find("Player"))
        {
            BinaryFormatter bf2 = new BinaryFormatter();
            FileStream file2 = File.Create(Application.persistentDataPath + "/noDeleteData.dat");

            NoDeleteData data2 = new NoDeleteData();

            GameObject tempPlayer = GameObject.Find("Player");

            data.pHP = tempPlayer.GetComponent<ManagePlayer>().playerHealth;
            data.pMHP = tempPlayer.GetComponent<ManagePlayer>().playerMaxHealth;
            data.Gold = tempPlayer.GetComponent<ManagePlayer>().Gold;
            data.XP = tempPlayer.GetComponent<ManagePlayer>().XP;
            data.LVL = tempPlayer.GetComponent<ManagePlayer>().LVL;
            data.lastCheck = tempPlayer.GetComponent<ManagePlayer>().lastCheckpoint;
            data.checkCoordsx = tempPlayer.GetComponent<ManagePlayer>().checkpointCoords.x;
            data.checkCoordsy = tempPlayer.GetComponent<ManagePlayer>().checkpointCoords.y;
            data.currentRoom = tempPlayer.GetComponent<ManagePlayer>().currentRoom;
            data.CurrentAMus = tempPlayer.GetComponent<ManagePlayer>().currentAreaMusic;
            data.Kills = tempPlayer.GetComponent<ManagePlayer>().Kills;
            data.PActs = tempPlayer.GetComponent<ManagePlayer>().PacifistActs;
            data.Weapon = tempPlayer.GetComponent<ManagePlayer>().Weapon;
            data.Armor = tempPlayer.GetComponent<ManagePlayer>().Armor;
            data.heartRegen = tempPlayer.GetComponent<ManagePlayer>().heartRegen;
            data.funValue = tempPlayer.GetComponent<ManagePlayer>().funValue;

            data.isCharaBattle = tempPlayer.GetComponent<ManagePlayer>().isCharaBattle;
            data.isEndRebellion = tempPlayer.GetComponent<ManagePlayer>().isEndRebellion;
            data.isChallenge = tempPlayer.GetComponent<ManagePlayer>().isChallenge;

            // The lock-out flags come from this component, not from ManagePlayer.
            data.isLockedOutSpare = isLockedOutSpare;
            data.isLockedOutFight = isLockedOutFight;

            // Stores this component's running timer, not a value held on the player.
            data.timer = timer;

            for (int i = 0; i < Inventory.Length; i++)
            {
                data.Inventory[i] = tempPlayer.GetComponent<ManagePlayer>().Inventory[i];
            }
            for (int i = 0; i < BoxInventory.Length; i++)
            {
                data.BoxInventory[i] = tempPlayer.GetComponent<ManagePlayer>().BoxInventory[i];
            }
            for (int i = 0; i < checkList.Length; i++)
            {
                data.checkList[i] = tempPlayer.GetComponent<ManagePlayer>().checkpointList[i];
            }
            for (int i = 0; i < certainObjects.Length; i++)
            {
                data.certainObjects[i] = tempPlayer.GetComponent<ManagePlayer>().certainOnceOnlyObjects[i];
            }

            data2.completeRoutes = tempPlayer.GetComponent<ManagePlayer>().completeRoutes;

            bf2.Serialize(file2, data2);
            file2.Close();
        }
        else
        {
            print("tried to do this thing");
            // New-game defaults: both lists filled with "-", empty inventory slots as "--", three
            // items in the box, room r_001 (which Load checks) and a funValue from 0 to 9, since
            // Random.Range with int bounds excludes the maximum.
            for (int i = 0; i < data.certainObjects.Length; i++)
            {
                data.certainObjects[i] = "-";
            }
            for (int i = 0; i < data.checkList.Length; i++)
            {
                data.checkList[i] = "-";
            }
            data.Kills = 0;
            data.pHP = 20;
            data.pMHP = 20;
            data.LVL = 1;
            data.lastCheck = "Ruins";
            data.checkCoordsx = -1.892f;
            data.checkCoordsy = 1.822f;
            data.Weapon = "Stick";
            data.Armor = "Bandage";
            data.PActs = 0;
            data.Inventory[0] = "--";
            data.currentRoom = "r_001";
            data.Inventory[1] = "--";
            data.Inventory[2] = "--";
            data.Inventory[3] = "--";
            data.Inventory[4] = "--";
            data.Inventory[5] = "--";
            data.Inventory[6] = "--";
            data.Inventory[7] = "--";
            data.BoxInventory[0] = "SnowPiece";
            data.BoxInventory[1] = "SnowPiece";
            data.BoxInventory[2] = "SnowPiece";
            data.BoxInventory[3] = "--";
            data.BoxInventory[4] = "--";
            data.BoxInventory[5] = "--";
            data.BoxInventory[6] = "--";
            data.BoxInventory[7] = "--";
            data.CurrentAMus = -1;
            data.heartRegen = 0f;
            data.isCharaBattle = false;
            data.isChallenge = false;
            data.funValue = Random.Range(0, 10);
            // Only the in-memory timer is zeroed here; data.timer keeps its default of 0.
            timer = 0f;
        }

        bf.Serialize(file, data);
        file.Close();

        Load();
    }

    /// <summary>
    /// Adds one to completedRoutes and rewrites noDeleteData.dat with the new count only; the run
    /// file is not touched. The count starts from whatever this field held, normally the value Load
    /// last read.
    /// </summary>
    public void SaveRoute()
    {
        BinaryFormatter bf2 = new BinaryFormatter();
        FileStream file2 = File.Create(Application.persistentDataPath + "/noDeleteData.dat");

        NoDeleteData data2 = new NoDeleteData();

        completedRoutes++;

        data2.completeRoutes = completedRoutes;
        print("routes: " + data2.completeRoutes);
        bf2.Serialize(file2, data2);
        file2.Close();
    }

    /// <summary>
    /// Writes playerInfo.dat from the values this component already holds, so settings changed by
    /// the options screen reach disk without a Player in the scene. It reads through
    /// GetComponent&lt;SaveLoad&gt;() on this GameObject and does not call Load afterwards.
    /// </summary>
    public void SaveRegen()
    {
        BinaryFormatter bf = new BinaryFormatter();
        FileStream file = File.Create(Application.persistentDataPath + "/playerInfo.dat");

        PlayerData data = new PlayerData();

        data.pHP = GetComponent<SaveLoad>().pHP;
        data.pMHP = GetComponent<SaveLoad>().pMHP;
        data.Gold = GetComponent<SaveLoad>().Gold;
        data.XP = GetComponent<SaveLoad>().XP;
        data.LVL = GetComponent<SaveLoad>().LVL;
        data.lastCheck = GetComponent<SaveLoad>().lastCheck;
        data.checkCoordsx = GetComponent<SaveLoad>().checkCoordsx;
        data.checkCoordsy = GetComponent<SaveLoad>().checkCoordsy;
        data.currentRoom = GetComponent<SaveLoad>().currentRoom;
        data.CurrentAMus = GetComponent<SaveLoad>().CurrentAMus;
        data.Kills = GetComponent<SaveLoad>().Kills;
        data.PActs = GetComponent<SaveLoad>().PActs;
        data.Weapon = GetComponent<SaveLoad>().Weapon;
        data.Armor = GetComponent<SaveLoad>().Armor;
        data.heartRegen = GetComponent<SaveLoad>().heartRegen;
        data.funValue = GetComponent<SaveLoad>().funValue;
        data.isCharaBattle = GetComponent<SaveLoad>().isCharaBattle;
        data.isEndRebellion = GetComponent<SaveLoad>().isEndRebellion;
        data.isChallenge = GetComponent<SaveLoad>().isChallenge;

        data.isLockedOutSpare = isLockedOutSpare;
        data.isLockedOutFight = isLockedOutFight;

        data.timer = timer;

        for (int i = 0; i < Inventory.Length; i++)
        {
            data.Inventory[i] = GetComponent<SaveLoad>().Inventory[i];
        }
        for (int i = 0; i < BoxInventory.Length; i++)
        {
            data.BoxInventory[i] = GetComponent<SaveLoad>().BoxInventory[i];
        }
        for (int i = 0; i < checkList.Length; i++)
        {
            data.checkList[i] = GetComponent<SaveLoad>().checkList[i];
        }
        for (int i = 0; i < certainObjects.Length; i++)
        {
            data.certainObjects[i] = GetComponent<SaveLoad>().certainObjects[i];
        }

        bf.Serialize(file, data);
        file.Close();
    }

    /// <summary>
    /// Copies each file into these fields when that file exists. Both formatters use
    /// SaveDataBinder, so a file that names any other type throws SerializationException.
    /// </summary>
    public void Load()
    {
        if (File.Exists(Application.persistentDataPath + "/playerInfo.dat"))
        {
            print("Load Success");
            BinaryFormatter bf = new BinaryFormatter();
            bf.Binder = new SaveDataBinder();
            PlayerData data;
            using (FileStream file = File.Open(Application.persistentDataPath + "/playerInfo.dat", FileMode.Open))
            {
                data = (PlayerData)bf.Deserialize(file);
            }

            pHP = data.pHP;
            pMHP = data.pMHP;
            Gold = data.Gold;
            XP = data.XP;
            LVL = data.LVL;
            lastCheck = data.lastCheck;
            checkCoordsx = data.checkCoordsx;
            checkCoordsy = data.checkCoordsy;
            CurrentAMus = data.CurrentAMus;
            currentRoom = data.currentRoom;
            Kills = data.Kills;
            PActs = data.PActs;
            Weapon = data.Weapon;
            Armor = data.Armor;
            heartRegen = data.heartRegen;
            funValue = data.funValue;
            isCharaBattle = data.isCharaBattle;
            isEndRebellion = data.isEndRebellion;
            isChallenge = data.isChallenge;

            isLockedOutSpare = data.isLockedOutSpare;
            isLockedOutFight = data.isLockedOutFight;
            
            timer = data.timer;

            for (int i = 0; i < Inventory.Length; i++)
            {
                Inventory[i] = data.Inventory[i];
            }
            for (int i = 0; i < BoxInventory.Length; i++)
            {
                BoxInventory[i] = data.BoxInventory[i];
            }

            // The checkpoint and once-only lists load only when the saved room is not r_001, the
            // room Save writes for a new game; after a fresh save the in-memory lists keep their
            // current values.
            if (data.currentRoom != "r_001")
            {
                for (int i = 0; i < checkList.Length; i++)
                {
                    checkList[i] = data.checkList[i];
                }
                for (int i = 0; i < certainObjects.Length; i++)
                {
                    certainObjects[i] = data.certainObjects[i];
                }
            }
        }

        // Read independently of playerInfo.dat, so the route count survives Delete.
        if (File.Exists(Application.persistentDataPath + "/noDeleteData.dat"))
        {
            BinaryFormatter bf2 = new BinaryFormatter();
            bf2.Binder = new SaveDataBinder();
            NoDeleteData data2;
            using (FileStream file2 = File.Open(Application.persistentDataPath + "/noDeleteData.dat", FileMode.Open))
            {
                data2 = (NoDeleteData)bf2.Deserialize(file2);
            }
            
            print("yes this file exists");

            completedRoutes = data2.completeRoutes;
        }
    }

    /// <summary>
    /// Removes only the run file; noDeleteData.dat and its route count stay on disk.
    /// </summary>
    public void Delete ()
    {
        if (File.Exists(Application.persistentDataPath + "/playerInfo.dat"))
        {
            File.Delete(Application.persistentDataPath + "/playerInfo.dat");
        }
    }

    /// <summary>
    /// Removes both files, including the route count on disk; the in-memory fields keep their
    /// values.
    /// </summary>
    public void TrueReset()
    {
        if (File.Exists(Application.persistentDataPath + "/playerInfo.dat"))
        {
            File.Delete(Application.persistentDataPath + "/playerInfo.dat");
        }
        if (File.Exists(Application.persistentDataPath + "/noDeleteData.dat"))
        {
            File.Delete(Application.persistentDataPath + "/noDeleteData.dat");
        }
    }
}

/// <summary>
/// Limits BinaryFormatter to PlayerData, NoDeleteData and string[] by matching the full type name
/// only and ignoring the assembly name. Any other name throws SerializationException, which
/// continueStart treats as an unreadable save.
/// </summary>
sealed class SaveDataBinder : SerializationBinder
{
    public override System.Type BindToType(string assemblyName, string typeName)
    {
        if (typeName == typeof(PlayerData).FullName)
        {
            return typeof(PlayerData);
        }
        if (typeName == typeof(NoDeleteData).FullName)
        {
            return typeof(NoDeleteData);
        }
        if (typeName == typeof(string[]).FullName)
        {
            return typeof(string[]);
        }
        throw new SerializationException("Unexpected type in save data: " + typeName);
    }
}

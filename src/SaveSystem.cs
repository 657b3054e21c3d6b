using System.IO;
using UnityEngine;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine.SceneManagement;

public class SaveSystem
{
    //Heads up! deal with this info carefuly --
    // if the save system fails data will get corrupt. and players will hate you...

    public static bool Save()
    {
        //Binary formatter makes file machine readable and not human-readable. Could not gate-keep the game with it
        var formater = new BinaryFormatter();

        //how to get information out of the computer -- this all has to do with machine readable stuff


        //FileStream shows where we it should be saved
        FileStream stream = File.Open(Application.persistentDataPath + "/save.sav", FileMode.Create);


        //In this part you have to idnetify what is relvant to store. field stages for relevant emai fied
        GameData data = new GameData();
        // The scene name is stored so Load can switch back to it.
        data.curretScene = SceneManager.GetActiveScene().name;
        data.state = GameManager.VarManager.state;
        data.vars = GameManager.VarManager.vars;
        data.dataInv = GameManager.dataInv;
        data.inv = GameManager.inventory.items;
        data.newInv = GameManager.inventory.newItems;
        data.coins = GameManager.i.coinsManager.coins;
        data.hint = HintSystem.hint;

        // BinaryFormatter needs every stored type to be serializable. FileMode.Create has already
        // truncated any earlier save before this write.
        formater.Serialize(stream, data);
        stream.Close();
        // Returns true whenever no exception was thrown.
        return true;

    }

    public static void Load()
    {
        if (File.Exists(Application.persistentDataPath + "/save.sav"))
        {
            var formater = new BinaryFormatter();

            //how to get information out of the computer -- this all has to do with machine readable stuff
            FileStream stream = File.Open(Application.persistentDataPath + "/save.sav", FileMode.Open);

            //In this part you have to idnetify what is relvant to store. field stages for relevant emai fied
            GameData data;
            // The finally block closes the file even when Deserialize throws. The exception still
            // propagates and nothing below runs.
            try { data = (GameData)formater.Deserialize(stream); }
            finally { stream.Close(); }

            GameManager.VarManager.state = data.state;
            GameManager.inventory.items = data.inv;
            GameManager.inventory.newItems = data.newInv;
            GameManager.dataInv = data.dataInv;
            GameManager.VarManager.vars = data.vars;
            GameManager.i.coinsManager.coins = data.coins;
            // Both the item data list and the inventory list go through CopyInv, data list first.
            GameManager.i.CopyInv(data.dataInv);
            GameManager.i.CopyInv(data.inv);
            // The switch happens before the Hint flag is reset and the hint value restored.
            GameManager.SceneSwitch(data.curretScene);
            GameManager.VarManager.SetBool("Hint",false);
            HintSystem.hint = data.hint;
        }
        else
        {
            // With no save file, play starts from the boat dialogue scene.
            GameManager.SceneSwitch("BoatSceneDialogues");
        }
    }


    //This will be helpful when you want to start new game from the begining and delete all save(for example)
    public static void DeleteSave()
    {
        if (File.Exists(Application.persistentDataPath + "/save.sav"))
        {
            File.Delete(Application.persistentDataPath + "/save.sav");
            Debug.Log("fileDelete");
        }

        // Only in-memory state is reset below. The start scene goes to PlayerPrefs, not to a save
        // file.
        VariableManager VarManager = GameManager.VarManager;
        foreach (Item _item in GameManager.dataInv)
        {
            _item.picked = false;
            _item.used = false;
        }


        foreach (Variable var in VarManager.vars)
        {
            // Only boolValue is cleared here. Other fields keep their values.
            var.boolValue = false;
        }

        PlayerPrefs.SetString("sceneName", "BoatSceneDialogues");
    }

    public static bool IsSaveExist()
    {
        if (File.Exists(Application.persistentDataPath + "/save.sav"))
            return true;
        else
            return false;
    }

}

using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Every save of the game: Load reads each one (or sets its defaults), Save writes them all.
/// </summary>
public class GameInfoMgr
{
    public UserData                     userData = new UserData();
    public GameData                     gameData = new GameData();
    public InvenData                    invenData = new InvenData();
    public AcvData                      acvData = new AcvData();
    public SpawnCheckManagement         spawnCheckData = new SpawnCheckManagement();
    public MisstionDataManagement       misstionData = new MisstionDataManagement();
    public OldFriendDataManagement      oldFriendData = new OldFriendDataManagement();

    /// <summary>
    /// In load order: the missions' defaults need the party loaded first.
    /// </summary>
    protected List<InfoManagement> getInfoList
    {
        get
        {
            return new List<InfoManagement>() { userData, gameData, invenData, acvData, spawnCheckData, misstionData, oldFriendData };
        }
    }

    public void Load()
    {
        foreach (InfoManagement info in getInfoList)
            info.Load();

        // A daily mission set that has ended is renewed.
        if (misstionData.IsEndTime())
            misstionData.ResetMisstionData();
    }

    public void Save()
    {
        foreach (InfoManagement info in getInfoList)
            info.Save();
    }
}

/*
 * Sends two custom Unity Analytics events: a level-up with its map id and level, and an item reset
 * with its item id.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

/// <summary>
/// Sends the game's analytics events.
/// </summary>
public class AnalyticsMgr : XcSingleton<AnalyticsMgr>
{
    public void AddEvent_CharacterLevelUP(int _mapId, int _level)
    {
        // The event name is the enum member's name.
        Analytics.CustomEvent(eTRACK_ACTION.LEVELUP.ToString(), new Dictionary<string, object>() { { "mapId", _mapId }, { "level", _level } });
    }

    public void AddEvent_ItemReset(int _itemId)
    {
        Analytics.CustomEvent("ITEM_RESET", new Dictionary<string, object>() { { "itemId", _itemId } });
    }
}

/*
 * Every table is loaded when a TableMgr is constructed, because each field initializer calls
 * ReadRows on its Resources path and gives the rows to the table that indexes them. ReadRows turns
 * a tab-separated text asset into one column-to-cell dictionary per data row. The record tables
 * get their key through the index delegate, so a later row with the same IDX replaces an earlier
 * one.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's tables, read on first use from Resources/Table as tab-separated text whose first
/// row names the columns.
/// </summary>
public class TableMgr
{
    public StringTable                  stringTable = new StringTable(ReadRows("Table/String"));
    public OperationTable               operationTable = new OperationTable(ReadRows("Table/Operation"));
    public FoodTable                    foodTable = new FoodTable(ReadRows("Table/Food"));
    public MisstionTable                misstionTable = new MisstionTable(ReadRows("Table/Misstion"));
    public RecordTable<EntityRecord>    entityTable = new RecordTable<EntityRecord>(ReadRows("Table/Entity"), data => new EntityRecord(data), record => record.index);
    public RecordTable<SkillRecord>     skillTable = new RecordTable<SkillRecord>(ReadRows("Table/Skill"), data => new SkillRecord(data), record => record.index);
    public PontencyTable                pontencyTable = new PontencyTable(ReadRows("Table/Pontency"));
    public RecordTable<ItemRecord>      itemTable = new RecordTable<ItemRecord>(ReadRows("Table/Item"), data => new ItemRecord(data), record => record.index);

    /// <summary>
    /// One dictionary a row, keyed by the header's column names; a missing table gives no rows.
    /// </summary>
    public static List<Dictionary<string, string>> ReadRows(string _path)
    {
        List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
        TextAsset asset = ResUtil.LoadTextAsset(_path);
        if (null == asset)
        {
            Debug.LogError("TableMgr::ReadRows()[ no table : " + _path);
            return rows;
        }

        // Carriage returns are stripped first, so CRLF files leave no \r on a row's last cell.
        string[] lines = asset.text.Replace("\r", "").Split('\n');
        string[] header = lines[0].Split('\t');
        for (int i = 1; i < lines.Length; ++i)
        {
            // Blank lines are skipped, such as the empty one after a final newline.
            if (0 == lines[i].Trim().Length)
                continue;

            string[] cells = lines[i].Split('\t');
            Dictionary<string, string> row = new Dictionary<string, string>();
            // A short row gets keys only for the cells it has, and cells past the header are
            // dropped. For example, header A B C with cells 1 2 gives {A:1, B:2}.
            for (int c = 0; c < header.Length && c < cells.Length; ++c)
                row[header[c].Trim()] = cells[c];
            rows.Add(row);
        }
        return rows;
    }
}

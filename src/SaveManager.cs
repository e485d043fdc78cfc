/*
 * Keeps one cached SaveData of six integer counters. FindSaveData fills it from PlayerPrefs on its
 * first call and returns that same object afterwards. The Set and Add methods change only that
 * object in memory, and DataSave writes all six back under the same keys and saves them, so a
 * change is lost unless DataSave runs.
 */
using UnityEngine;

/// <summary>
/// The save data, read from PlayerPrefs at first use and written back by DataSave.
/// </summary>
public class SaveManager {

	public class SaveData {
		public int money;
		public int item_foot;
		public int item_light;
		public int itme_map;
		public int clear_stage;
		public int current_stage;
	}

	private static SaveData data;

	//セーブデータを取得（最初だけ読み込む）
	public static SaveData FindSaveData()
	{
		// Loaded once per process; a key that was never stored reads as 0 through GetInt, so a
		// fresh save starts with every counter at zero.
		if(data == null)
		{
			data = new SaveData();
			data.money = PlayerPrefs.GetInt("money");
			data.item_foot = PlayerPrefs.GetInt("item_foot");
			data.item_light = PlayerPrefs.GetInt("item_light");
			data.itme_map = PlayerPrefs.GetInt("itme_map");
			data.clear_stage = PlayerPrefs.GetInt("clear_stage");
			data.current_stage = PlayerPrefs.GetInt("current_stage");
		}
		return data;
	}

	public static void SetItemFoot(int value)
	{
		FindSaveData().item_foot = value;
	}

	public static void SetItemLight(int value)
	{
		FindSaveData().item_light = value;
	}

	public static void SetItemMap(int value)
	{
		FindSaveData().itme_map = value;
	}

	public static void SetClearStage(int value)
	{
		FindSaveData().clear_stage = value;
	}

	public static void AddCurrentStage(int value)
	{
		// Adds rather than sets: AddCurrentStage(1) on a saved stage of 4 gives 5.
		FindSaveData().current_stage += value;
	}

	public static void AddCurrentMoney(int value)
	{
		FindSaveData().money += value;
	}

	//セーブデータを書き込む
	public static void DataSave()
	{
		SaveData d = FindSaveData();
		PlayerPrefs.SetInt("money", d.money);
		PlayerPrefs.SetInt("item_foot", d.item_foot);
		PlayerPrefs.SetInt("item_light", d.item_light);
		PlayerPrefs.SetInt("itme_map", d.itme_map);
		PlayerPrefs.SetInt("clear_stage", d.clear_stage);
		PlayerPrefs.SetInt("current_stage", d.current_stage);
		PlayerPrefs.Save();
	}
}

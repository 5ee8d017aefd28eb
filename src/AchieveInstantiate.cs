/*
 * Fills a shared table of 25 achievements and seeds default save values when Start runs. The table
 * is static, so every instance and scene reads the same entries, and getAchievements hands back
 * that same object rather than a copy. Each PlayerPrefs default is written only when its key is
 * missing, so values already saved are kept across launches.
 */
using System.Collections.Generic;
using UnityEngine;

public class AchieveInstantiate : MonoBehaviour
{
	public static Dictionary<int, Achievement> achievements = new Dictionary<int, Achievement> ();

	// Use this for initialization
	void Start ()
	{
	// Key 1 marks the table as already filled; without this check a second Start would call Add
	// with existing keys, and Dictionary.Add throws on duplicates.
	if(achievements.ContainsKey(1) == false)
		{
			achievements.Add(1,new Achievement("humble beninnings","My First Achievement"));
			achievements.Add(2,new Achievement("Explorer","Check achievements..."));
			achievements.Add(3,new Achievement("Off to a good start!","Crash immediately during first gameplay"));
			// From here each key k reads "Reach 5×(k−3)M", e.g. key 10 gives 35M and key 25 gives
			// 110M.
			achievements.Add(4,new Achievement("Ameture","Reach 5M"));
			achievements.Add(5,new Achievement("Beninner's Luck","Reach 10M"));
			achievements.Add(6,new Achievement("Semi-pro","Reach 15M"));
			achievements.Add(7,new Achievement("Pro","Reach 20M"));
			achievements.Add(8,new Achievement("Inhuman","Reach 25M"));
			achievements.Add(9,new Achievement("***MLG***","Reach 30M"));
			achievements.Add(10,new Achievement("god among men","Reach 35M"));
			achievements.Add(11,new Achievement("OMFG, what are you doing here!","Reach 40M"));
			achievements.Add(12,new Achievement("The chosen one","Reach 45M"));
			achievements.Add(13,new Achievement("Dirty Bronze","Reach 50M"));
			achievements.Add(14,new Achievement("Shiny Bronze","Reach 55M"));
			achievements.Add(15,new Achievement("Silver","Reach 60M"));
			achievements.Add(16,new Achievement("Gold","Reach 65M"));
			achievements.Add(17,new Achievement("Diamond!","Reach 70M"));
			achievements.Add(18,new Achievement("Golden-Diamonds","Reach 75M"));
			achievements.Add(19,new Achievement("Platinum","Reach 80M"));
			achievements.Add(20,new Achievement("Golden-Platinum!","Reach 85M"));
			achievements.Add(21,new Achievement("Blood pressure +1","Reach 90M"));
			achievements.Add(22,new Achievement("Try-hard mode","Reach 95M"));
			achievements.Add(23,new Achievement("Impossibble? Pfft...","Reach 100M"));
			achievements.Add(24,new Achievement("Legendary","Reach 105M"));
			achievements.Add(25,new Achievement("Ultimate Achievement","Reach 110M"));
		}

		// Each block below writes a starting value only when the key is absent.
		if (!PlayerPrefs.HasKey("Achievements"))
		{
			PlayerPrefs.SetString("Achievements","2");
		}
		if (!PlayerPrefs.HasKey("Ach4available"))
		{
			PlayerPrefs.SetInt("Ach4available",1);
		}
		if(!PlayerPrefs.HasKey("coins"))
			{
				PlayerPrefs.SetInt("coins",0);
			}
		if(!PlayerPrefs.HasKey("activeBurst")){
				PlayerPrefs.SetInt("activeBurst",0);
			}

		if(!PlayerPrefs.HasKey("unlockedItems")){
				PlayerPrefs.SetString("unlockedItems","0");
			}
		}

	/// <summary>
	/// Returns the static table itself, so changes made by a caller are visible everywhere.
	/// </summary>
	public Dictionary<int, Achievement> getAchievements()
	{
		return achievements;
	}
	
}

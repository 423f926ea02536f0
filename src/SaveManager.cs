/*
 * Keeps the player's saved progress in static fields and mirrors each one to a Unity PlayerPrefs
 * key. The fields cover run counters, numeric stats, the owned, equipped and status values for two
 * item groups (Bata1–7 and Hat1–9), three mission slots, settings and level values.
 * CreateAndLoadData must run first: it either writes a full set of default keys or copies every
 * stored key into the fields. After that, getters return the cached fields without touching
 * PlayerPrefs. Each setter updates the field and then writes the matching key, so memory and
 * storage stay in step.
 */
using UnityEngine;

/// <summary>
/// Every member is static, so callers use SaveManager.GetX or SaveManager.SetX directly and there
/// is no per-instance state, even if a component of this type sits on a GameObject.
/// </summary>
public class SaveManager : MonoBehaviour
{
    /// <summary>
    /// Cached copies of the integer keys, filled by LoadData. They stay at the C# default of 0
    /// until then, which equals what CreateData writes for every one of them. In a first-run
    /// session, where LoadData is skipped, the getters therefore still agree with storage.
    /// </summary>
    private static int mancareCuleasa, distantaMaxima, distantaTotala, dinoskilled,
        dino0,
        dino1,
        dino2,
        dino3,
        startSpeed,
        shield,
        startmagnet,
        revive,
        magnet,
        durationshield,
        distancebird,
        multiplier,
        bigegg,
        bata1,
        bata1e,
        bata2,
        bata2e,
        bata3,
        bata3e,
        bata4,
        bata4e,
        bata5,
        bata5e,
        bata6,
        bata6e,
        bata7,
        bata7e,
        hat1,
        hat1e,
        hat2,
        hat2e,
        hat3,
        hat3e,
        hat4,
        hat4e,
        hat5,
        hat5e,
        hat6,
        hat6e,
        hat7,
        hat7e,
        hat8,
        hat8e,
        hat9,
        hat9e,
        misiune1,
        mission1Data,
        mission2Data,
        mission3Data,
        missionCounter;

    /// <summary>
    /// A value of 1 means no item of that group is equipped. The initializer of 1 matches the
    /// BataUnequiped and HatUnequiped values that CreateData writes, so a fresh save starts with
    /// both groups unequipped.
    /// </summary>
    private static int bataU = 1, hatU = 1;

    /// <summary>
    /// These start at "0" to match the value CreateData writes for each status key, so in a session
    /// where CreateData ran instead of LoadData the getters already return it.
    /// </summary>
    private static string bata1status = "0",
        bata2status = "0",
        bata3status = "0",
        bata4status = "0",
        bata5status = "0",
        bata6status = "0",
        bata7status = "0",
        hat1status = "0",
        hat2status = "0",
        hat3status = "0",
        hat4status = "0",
        hat5status = "0",
        hat6status = "0",
        hat7status = "0",
        hat8status = "0",
        hat9status = "0";

    /// <summary>
    /// These start at 1 and 2, the slot ids CreateData writes for Misiune2 and Misiune3 (Misiune1
    /// gets 0). The cache matches a newly created save without a LoadData pass.
    /// </summary>
    private static int misiune2 = 1, misiune3 = 2;
    /// <summary>
    /// Starts empty, matching both the empty string CreateData stores and what GetString returns
    /// for a missing key.
    /// </summary>
    private static string missionData = string.Empty;

    /// <summary>
    /// All five start at 1, the same values CreateData writes for Tutorial, Music, Sfx, Locked and
    /// CurrentLVL. Any new field added here needs an initializer that matches its CreateData
    /// default, for the same reason.
    /// </summary>
    private static int tutorial = 1, music = 1, sfx = 1, locked = 1, currentLVL = 1;

    /// <summary>
    /// Entry point that must run before any getter is trusted. On a device with an existing save it
    /// fills the cache from storage. Otherwise it writes defaults and leaves the cache on its
    /// initializers, which hold the same values.
    /// </summary>
    public static void CreateAndLoadData()
    {
        // Only the presence of this single key decides between loading and creating. If it exists,
        // every other key is read through LoadData, and any of those that are missing fall back to
        // the PlayerPrefs default of 0 or to the default given in the call.
        if (PlayerPrefs.HasKey("MancareCuleasa"))
        {
            LoadData();
        }
        else
        {
            // CreateData writes storage only and does not touch the static fields. This path is
            // correct only because every field initializer equals the value written here.
            CreateData();
        }
    }
    /// <summary>
    /// Public, so it can be called again later. Doing so overwrites every listed key with its
    /// default and saves. The static fields keep whatever they held before, so getters return the
    /// old cached values until CreateAndLoadData runs again and, finding the sentinel key, reloads.
    /// </summary>
    public static void CreateData()
    {
        // Console trace written each time the default set is created.
        Debug.Log("Am creat");
        // Written first, and it is the key whose presence CreateAndLoadData checks to decide that
        // a save exists.
        PlayerPrefs.SetInt("MancareCuleasa", 0);
        PlayerPrefs.SetInt("DistantaMaxima", 0);
        PlayerPrefs.SetInt("DistantaTotala", 0);
        PlayerPrefs.SetInt("Dinoskilled", 0);

        PlayerPrefs.SetInt("Dino0", 0);
        PlayerPrefs.SetInt("Dino1", 0);
        PlayerPrefs.SetInt("Dino2", 0);
        PlayerPrefs.SetInt("Dino3", 0);


        // The key contains a space. LoadData and ModifyStartSpeedBy use the same spelled string,
        // and all three must match exactly or the value is read as 0 from a key that was never
        // written.
        PlayerPrefs.SetInt("Start Speed", 0);
        PlayerPrefs.SetInt("Shield", 0);
        PlayerPrefs.SetInt("StartMagnet", 0);
        PlayerPrefs.SetInt("Revive", 0);
        PlayerPrefs.SetInt("Magnet", 0);
        PlayerPrefs.SetInt("DurationShield", 0);
        PlayerPrefs.SetInt("DistanceBird", 0);
        PlayerPrefs.SetInt("Multiplier", 0);
        PlayerPrefs.SetInt("BigEgg", 0);



        // Each item gets a pair of keys: the plain key (0 at start, set to 1 by SetBataN) and the
        // Equiped key (1 for at most the one item the equip methods select).
        PlayerPrefs.SetInt("Bata1", 0);
        PlayerPrefs.SetInt("Bata1Equiped", 0);

        PlayerPrefs.SetInt("Bata2", 0);
        PlayerPrefs.SetInt("Bata2Equiped", 0);

        PlayerPrefs.SetInt("Bata3", 0);
        PlayerPrefs.SetInt("Bata3Equiped", 0);

        PlayerPrefs.SetInt("Bata4", 0);
        PlayerPrefs.SetInt("Bata4Equiped", 0);

        PlayerPrefs.SetInt("Bata5", 0);
        PlayerPrefs.SetInt("Bata5Equiped", 0);

        PlayerPrefs.SetInt("Bata6", 0);
        PlayerPrefs.SetInt("Bata6Equiped", 0);

        PlayerPrefs.SetInt("Bata7", 0);
        PlayerPrefs.SetInt("Bata7Equiped", 0);

        // 1 records that no Bata item is equipped. It starts at 1 because all seven Equiped keys
        // start at 0.
        PlayerPrefs.SetInt("BataUnequiped", 1);

        // Status values are stored as strings, unlike the integer flags above, and all start as
        // "0".
        PlayerPrefs.SetString("Bata1Status", "0");
        PlayerPrefs.SetString("Bata2Status", "0");
        PlayerPrefs.SetString("Bata3Status", "0");
        PlayerPrefs.SetString("Bata4Status", "0");
        PlayerPrefs.SetString("Bata5Status", "0");
        PlayerPrefs.SetString("Bata6Status", "0");
        PlayerPrefs.SetString("Bata7Status", "0");

        // Same owned and Equiped key pair as the Bata group, for nine items.
        PlayerPrefs.SetInt("Hat1", 0);
        PlayerPrefs.SetInt("Hat1Equiped", 0);

        PlayerPrefs.SetInt("Hat2", 0);
        PlayerPrefs.SetInt("Hat2Equiped", 0);

        PlayerPrefs.SetInt("Hat3", 0);
        PlayerPrefs.SetInt("Hat3Equiped", 0);

        PlayerPrefs.SetInt("Hat4", 0);
        PlayerPrefs.SetInt("Hat4Equiped", 0);

        PlayerPrefs.SetInt("Hat5", 0);
        PlayerPrefs.SetInt("Hat5Equiped", 0);

        PlayerPrefs.SetInt("Hat6", 0);
        PlayerPrefs.SetInt("Hat6Equiped", 0);

        PlayerPrefs.SetInt("Hat7", 0);
        PlayerPrefs.SetInt("Hat7Equiped", 0);

        PlayerPrefs.SetInt("Hat8", 0);
        PlayerPrefs.SetInt("Hat8Equiped", 0);

        PlayerPrefs.SetInt("Hat9", 0);
        PlayerPrefs.SetInt("Hat9Equiped", 0);

        // Starts at 1 because every HatNEquiped key starts at 0.
        PlayerPrefs.SetInt("HatUnequiped", 1);

        PlayerPrefs.SetString("Hat1Status", "0");
        PlayerPrefs.SetString("Hat2Status", "0");
        PlayerPrefs.SetString("Hat3Status", "0");
        PlayerPrefs.SetString("Hat4Status", "0");
        PlayerPrefs.SetString("Hat5Status", "0");
        PlayerPrefs.SetString("Hat6Status", "0");
        PlayerPrefs.SetString("Hat7Status", "0");
        PlayerPrefs.SetString("Hat8Status", "0");
        PlayerPrefs.SetString("Hat9Status", "0");

        // The three mission slots start holding ids 0, 1 and 2. The misiune field initializers of
        // 0, 1 and 2 mirror these.
        PlayerPrefs.SetInt("Misiune1", 0);
        PlayerPrefs.SetInt("Misiune2", 1);
        PlayerPrefs.SetInt("Misiune3", 2);

        // Per-slot integers, started at 0, that are stored next to each slot's id.
        PlayerPrefs.SetInt("Misiune1Data", 0);
        PlayerPrefs.SetInt("Misiune2Data", 0);
        PlayerPrefs.SetInt("Misiune3Data", 0);
        PlayerPrefs.SetInt("MissionCounter", 0);
        // This writes the MissionData key. LoadData and SetMissionData both use the Missions key
        // instead.
        PlayerPrefs.SetString("MissionData",string.Empty);
        // Tutorial, Music and Sfx all start at 1, and so do Locked and CurrentLVL below.
        PlayerPrefs.SetInt("Tutorial", 1);
        PlayerPrefs.SetInt("Music", 1);
        PlayerPrefs.SetInt("Sfx", 1);

        PlayerPrefs.SetInt("Locked", 1);
        PlayerPrefs.SetInt("CurrentLVL", 1);

        // A single Save flushes the whole default set at once, instead of one flush per key.
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Reachable only through CreateAndLoadData, and only when the sentinel key exists. Each GetInt
    /// without a default argument returns 0 for a key that is absent, so a save written before a
    /// key existed still loads, with 0 in that field.
    /// </summary>
    private static void LoadData()
    {
        mancareCuleasa = PlayerPrefs.GetInt("MancareCuleasa");
        distantaMaxima = PlayerPrefs.GetInt("DistantaMaxima");
        distantaTotala = PlayerPrefs.GetInt("DistantaTotala");
        dinoskilled = PlayerPrefs.GetInt("Dinoskilled");

        dino0 = PlayerPrefs.GetInt("Dino0");
        dino1 = PlayerPrefs.GetInt("Dino1");
        dino2 = PlayerPrefs.GetInt("Dino2");
        dino3 = PlayerPrefs.GetInt("Dino3");


        // Must use the same "Start Speed" string, space included, that CreateData and
        // ModifyStartSpeedBy write.
        startSpeed = PlayerPrefs.GetInt("Start Speed");
        shield = PlayerPrefs.GetInt("Shield");
        startmagnet = PlayerPrefs.GetInt("StartMagnet");
        revive = PlayerPrefs.GetInt("Revive");
        magnet = PlayerPrefs.GetInt("Magnet");
        durationshield = PlayerPrefs.GetInt("DurationShield");
        distancebird = PlayerPrefs.GetInt("DistanceBird");
        multiplier = PlayerPrefs.GetInt("Multiplier");
        bigegg = PlayerPrefs.GetInt("BigEgg");

        bata1 = PlayerPrefs.GetInt("Bata1");
        bata1e = PlayerPrefs.GetInt("Bata1Equiped");

        bata2 = PlayerPrefs.GetInt("Bata2");
        bata2e = PlayerPrefs.GetInt("Bata2Equiped");

        bata3 = PlayerPrefs.GetInt("Bata3");
        bata3e = PlayerPrefs.GetInt("Bata3Equiped");

        bata4 = PlayerPrefs.GetInt("Bata4");
        bata4e = PlayerPrefs.GetInt("Bata4Equiped");

        bata5 = PlayerPrefs.GetInt("Bata5");
        bata5e = PlayerPrefs.GetInt("Bata5Equiped");

        bata6 = PlayerPrefs.GetInt("Bata6");
        bata6e = PlayerPrefs.GetInt("Bata6Equiped");

        bata7 = PlayerPrefs.GetInt("Bata7");
        bata7e = PlayerPrefs.GetInt("Bata7Equiped");

        // Read with no default, so if BataUnequiped were absent the field would become 0 rather
        // than its initializer of 1.
        bataU = PlayerPrefs.GetInt("BataUnequiped");
        // The explicit "0" default keeps the status at its initial value when the key is missing,
        // instead of GetString's empty-string default.
        bata1status = PlayerPrefs.GetString("Bata1Status", "0");
        bata2status = PlayerPrefs.GetString("Bata2Status", "0");
        bata3status = PlayerPrefs.GetString("Bata3Status", "0");
        bata4status = PlayerPrefs.GetString("Bata4Status", "0");
        bata5status = PlayerPrefs.GetString("Bata5Status", "0");
        bata6status = PlayerPrefs.GetString("Bata6Status", "0");
        bata7status = PlayerPrefs.GetString("Bata7Status", "0");



        hat1 = PlayerPrefs.GetInt("Hat1");
        hat1e = PlayerPrefs.GetInt("Hat1Equiped");

        hat2 = PlayerPrefs.GetInt("Hat2");
        hat2e = PlayerPrefs.GetInt("Hat2Equiped");

        hat3 = PlayerPrefs.GetInt("Hat3");
        hat3e = PlayerPrefs.GetInt("Hat3Equiped");

        hat4 = PlayerPrefs.GetInt("Hat4");
        hat4e = PlayerPrefs.GetInt("Hat4Equiped");

        hat5 = PlayerPrefs.GetInt("Hat5");
        hat5e = PlayerPrefs.GetInt("Hat5Equiped");

        hat6 = PlayerPrefs.GetInt("Hat6");
        hat6e = PlayerPrefs.GetInt("Hat6Equiped");

        hat7 = PlayerPrefs.GetInt("Hat7");
        hat7e = PlayerPrefs.GetInt("Hat7Equiped");

        hat8 = PlayerPrefs.GetInt("Hat8");
        hat8e = PlayerPrefs.GetInt("Hat8Equiped");

        hat9 = PlayerPrefs.GetInt("Hat9");
        hat9e = PlayerPrefs.GetInt("Hat9Equiped");

        // Same rule as bataU: a missing HatUnequiped key loads as 0.
        hatU = PlayerPrefs.GetInt("HatUnequiped");
        hat1status = PlayerPrefs.GetString("Hat1Status", "0");
        hat2status = PlayerPrefs.GetString("Hat2Status", "0");
        hat3status = PlayerPrefs.GetString("Hat3Status", "0");
        hat4status = PlayerPrefs.GetString("Hat4Status", "0");
        hat5status = PlayerPrefs.GetString("Hat5Status", "0");
        hat6status = PlayerPrefs.GetString("Hat6Status", "0");
        hat7status = PlayerPrefs.GetString("Hat7Status", "0");
        hat8status = PlayerPrefs.GetString("Hat8Status", "0");
        hat9status = PlayerPrefs.GetString("Hat9Status", "0");

        misiune1 = PlayerPrefs.GetInt("Misiune1");
        // With a missing key these become 0, not the initializer values 1 and 2, because GetInt
        // overwrites the field with its default.
        misiune2 = PlayerPrefs.GetInt("Misiune2");
        misiune3 = PlayerPrefs.GetInt("Misiune3");

        mission1Data = PlayerPrefs.GetInt("Misiune1Data");
        mission2Data = PlayerPrefs.GetInt("Misiune2Data");
        mission3Data = PlayerPrefs.GetInt("Misiune3Data");
        // The explicit default of 0 equals GetInt's own default, so the result is the same with or
        // without it.
        missionCounter = PlayerPrefs.GetInt("MissionCounter", 0);
        // Reads the Missions key, the same key SetMissionData writes. When it has never been
        // written, GetString returns an empty string.
        missionData = PlayerPrefs.GetString("Missions");

        tutorial = PlayerPrefs.GetInt("Tutorial");
        music = PlayerPrefs.GetInt("Music");
        sfx = PlayerPrefs.GetInt("Sfx");

        // Locked and CurrentLVL load as 0 if their keys are missing, even though both fields start
        // at 1.
        locked = PlayerPrefs.GetInt("Locked");
        currentLVL = PlayerPrefs.GetInt("CurrentLVL");
    }

    /// <summary>
    /// The getters from here on return only the cached fields. A change made to PlayerPrefs by
    /// anything other than this class's setters is not seen until LoadData runs again.
    /// </summary>
    public static int GetMancareCuleasa()
    {
        return mancareCuleasa;
    }
    public static int GetDistantaMaxima()
    {
        return distantaMaxima;
    }
    public static int GetDistantaTotala()
    {
        return distantaTotala;
    }
    public static int GetDinoskilled()
    {
        return dinoskilled;
    }
    public static int GetDino0()
    {
        return dino0;
    }
    public static int GetDino1()
    {
        return dino1;
    }
    public static int GetDino2()
    {
        return dino2;
    }
    public static int GetDino3()
    {
        return dino3;
    }
    public static int GetStartSpeed()
    {
        return startSpeed;
    }
    public static int GetShield()
    {
        return shield;
    }
    public static int GetStartMagnet()
    {
        return startmagnet;
    }
    public static int GetRevive()
    {
        return revive;
    }
    public static int GetMagnet()
    {
        return magnet;
    }
    public static int GetDurationShield()
    {
        return durationshield;
    }
    public static int GetDistanceBird()
    {
        return distancebird;
    }
    public static int GetMultiplier()
    {
        return multiplier;
    }
    public static int GetBigEgg()
    {
        return bigegg;
    }
    /// <summary>
    /// 1 after SetBata1 has run, otherwise the stored value, which is 0 for a fresh save.
    /// </summary>
    public static int GetBata1()
    {
        return bata1;
    }
    /// <summary>
    /// Returns 1 only when SetBata1Equiped was the most recent equip call for this group, because
    /// every equip or unequip call clears the other flags.
    /// </summary>
    public static int GetBata1Equiped()
    {
        return bata1e;
    }
    public static int GetBata2()
    {
        return bata2;
    }
    public static int GetBata2Equiped()
    {
        return bata2e;
    }
    public static int GetBata3()
    {
        return bata3;
    }

    public static int GetBata3Equiped()
    {
        return bata3e;
    }

    public static int GetBata4()
    {
        return bata4;
    }

    public static int GetBata4Equiped()
    {
        return bata4e;
    }

    public static int GetBata5()
    {
        return bata5;
    }

    public static int GetBata5Equiped()
    {
        return bata5e;
    }

    public static int GetBata6()
    {
        return bata6;
    }

    public static int GetBata6Equiped()
    {
        return bata6e;
    }

    public static int GetBata7()
    {
        return bata7;
    }

    public static int GetBata7Equiped()
    {
        return bata7e;
    }

    /// <summary>
    /// 1 when SetBataUnequip was the last call for the group, or on a fresh save; 0 after any
    /// SetBataNEquiped.
    /// </summary>
    public static int GetBataUnequiped()
    {
        return bataU;
    }

    /// <summary>
    /// Returns the string last passed to SetBata1Status, the loaded value, or "0" by default.
    /// </summary>
    public static string GetBata1Status()
    {
        return bata1status;
    }

    public static string GetBata2Status()
    {
        return bata2status;
    }

    public static string GetBata3Status()
    {
        return bata3status;
    }

    public static string GetBata4Status()
    {
        return bata4status;
    }

    public static string GetBata5Status()
    {
        return bata5status;
    }

    public static string GetBata6Status()
    {
        return bata6status;
    }

    public static string GetBata7Status()
    {
        return bata7status;
    }

    /// <summary>
    /// Same owned-flag rule as GetBata1, for the Hat group.
    /// </summary>
    public static int GetHat1()
    {
        return hat1;
    }
    public static int GetHat1Equiped()
    {
        return hat1e;
    }
    public static int GetHat2()
    {
        return hat2;
    }
    public static int GetHat2Equiped()
    {
        return hat2e;
    }
    public static int GetHat3()
    {
        return hat3;
    }

    public static int GetHat3Equiped()
    {
        return hat3e;
    }

    public static int GetHat4()
    {
        return hat4;
    }

    public static int GetHat4Equiped()
    {
        return hat4e;
    }

    public static int GetHat5()
    {
        return hat5;
    }

    public static int GetHat5Equiped()
    {
        return hat5e;
    }

    public static int GetHat6()
    {
        return hat6;
    }

    public static int GetHat6Equiped()
    {
        return hat6e;
    }

    public static int GetHat7()
    {
        return hat7;
    }

    public static int GetHat7Equiped()
    {
        return hat7e;
    }

    public static int GetHat8()
    {
        return hat8;
    }

    public static int GetHat8Equiped()
    {
        return hat8e;
    }

    public static int GetHat9()
    {
        return hat9;
    }

    public static int GetHat9Equiped()
    {
        return hat9e;
    }

    /// <summary>
    /// Works like GetBataUnequiped: 1 on a fresh save or after SetHatUnequiped, 0 after any
    /// SetHatNEquiped.
    /// </summary>
    public static int GetHatUnequiped()
    {
        return hatU;
    }

    public static string GetHat1Status()
    {
        return hat1status;
    }

    public static string GetHat2Status()
    {
        return hat2status;
    }

    public static string GetHat3Status()
    {
        return hat3status;
    }

    public static string GetHat4Status()
    {
        return hat4status;
    }

    public static string GetHat5Status()
    {
        return hat5status;
    }

    public static string GetHat6Status()
    {
        return hat6status;
    }

    public static string GetHat7Status()
    {
        return hat7status;
    }

    public static string GetHat8Status()
    {
        return hat8status;
    }

    public static string GetHat9Status()
    {
        return hat9status;
    }
    /// <summary>
    /// These return the ids held in the three mission slots, 0, 1 and 2 on a fresh save, or
    /// whatever SetMisiuneN last stored.
    /// </summary>
    public static int GetMisiune1()
    {
        return misiune1;
    }
    public static int GetMisiune2()
    {
        return misiune2;
    }
    public static int GetMisiune3()
    {
        return misiune3;
    }
    public static int GetMisiune1Data()
    {
        return mission1Data;
    }
    public static int GetMisiune2Data()
    {
        return mission2Data;
    }
    public static int GetMisiune3Data()
    {
        return mission3Data;
    }

    /// <summary>
    /// Lower-case getter name, unlike the rest of the class. Callers must use this exact spelling.
    /// </summary>
    public static int getMissionCounter()
    {
        return missionCounter;
    }

    /// <summary>
    /// Returns the cached string that SetMissionData stores and LoadData reads from the Missions
    /// key.
    /// </summary>
    public static string GetMissions()
    {
        return missionData;
    }

    public static int GetTutorial()
    {
        return tutorial;
    }
    public static int GetMusic()
    {
        return music;
    }
    public static int GetSfx()
    {
        return sfx;
    }
    public static int GetLocked()
    {
        return locked;
    }
    /// <summary>
    /// Returns the cached value: 1 on a fresh save, otherwise the last value passed to
    /// SetCurrentLVL or the loaded one.
    /// </summary>
    public static int GetCurrentLVL()
    {
        return currentLVL;
    }

    /// <summary>
    /// Absolute setter: it replaces the field rather than adding to it. Callers that accumulate
    /// must first read GetMancareCuleasa, add to it, and pass the sum. Each of these setters calls
    /// PlayerPrefs.Save, so every call costs a flush to storage.
    /// </summary>
    public static void SetMancareCuleasa(int mancare)
    {
        mancareCuleasa = mancare;
        PlayerPrefs.SetInt("MancareCuleasa", mancareCuleasa);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Stores whatever it is given. Nothing here compares the value with the previous one, so a
    /// caller keeping a maximum must do that check itself.
    /// </summary>
    public static void SetDistantaMaxima(int distanta)
    {
        distantaMaxima = distanta;
        PlayerPrefs.SetInt("DistantaMaxima", distantaMaxima);
        PlayerPrefs.Save();
    }
    public static void SetDistantaTotala(int distanta)
    {
        distantaTotala = distanta;
        PlayerPrefs.SetInt("DistantaTotala", distantaTotala);
        PlayerPrefs.Save();
    }
    public static void SetDinoskilled(int dinodead)
    {
        dinoskilled = dinodead;
        PlayerPrefs.SetInt("Dinoskilled", dinoskilled);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// The four Dino setters each replace one counter with no link to Dinoskilled, so any total
    /// must be kept by the caller.
    /// </summary>
    public static void SetDino0(int dinodead)
    {
        dino0 = dinodead;
        PlayerPrefs.SetInt("Dino0", dino0);
        PlayerPrefs.Save();
    }
    public static void SetDino1(int dinodead)
    {
        dino1 = dinodead;
        PlayerPrefs.SetInt("Dino1", dino1);
        PlayerPrefs.Save();
    }
    public static void SetDino2(int dinodead)
    {
        dino2 = dinodead;
        PlayerPrefs.SetInt("Dino2", dino2);
        PlayerPrefs.Save();
    }
    public static void SetDino3(int dinodead)
    {
        dino3 = dinodead;
        PlayerPrefs.SetInt("Dino3", dino3);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Adds the argument to the cached value instead of replacing it. For example, a stored 2
    /// followed by ModifyStartSpeedBy(1) gives 3, and a negative argument lowers it. The sum is an
    /// unchecked int, so it wraps past int.MaxValue.
    /// </summary>
    public static void ModifyStartSpeedBy(int modifyBy)
    {
        startSpeed = startSpeed + modifyBy;
        PlayerPrefs.SetInt("Start Speed", startSpeed);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Same additive pattern: the new value is the current cached one plus modifyBy. It depends on
    /// LoadData having filled the field first, or the sum would start from 0.
    /// </summary>
    public static void ModifyShieldBy(int modifyBy)
    {
        shield = shield + modifyBy;
        PlayerPrefs.SetInt("Shield", shield);
        PlayerPrefs.Save();
    }
    public static void ModifyStartMagnetBy(int modifyBy)
    {
        startmagnet = startmagnet + modifyBy;
        PlayerPrefs.SetInt("StartMagnet", startmagnet);
        PlayerPrefs.Save();
    }
    public static void ModifyReviveBy(int modifyBy)
    {
        revive = revive + modifyBy;
        PlayerPrefs.SetInt("Revive", revive);
        PlayerPrefs.Save();
    }
    public static void ModifyMagnetBy(int modifyBy)
    {
        magnet = magnet + modifyBy;
        PlayerPrefs.SetInt("Magnet", magnet);
        PlayerPrefs.Save();
    }
    public static void ModifyDurationShieldBy(int modifyBy)
    {
        durationshield = durationshield + modifyBy;
        PlayerPrefs.SetInt("DurationShield", durationshield);
        PlayerPrefs.Save();
    }
    public static void ModifyDistanceBirdBy(int modifyBy)
    {
        distancebird = distancebird + modifyBy;
        PlayerPrefs.SetInt("DistanceBird", distancebird);
        PlayerPrefs.Save();
    }
    public static void ModifyMultiplierBy(int modifyBy)
    {
        multiplier = multiplier + modifyBy;
        PlayerPrefs.SetInt("Multiplier", multiplier);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Additive like the other Modify methods. Calling it twice with 1 raises a stored 0 to 2.
    /// </summary>
    public static void ModifyBigEggBy(int modifyBy)
    {
        bigegg = bigegg + modifyBy;
        PlayerPrefs.SetInt("BigEgg", bigegg);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Sets the owned flag to 1 and takes no argument. No method here writes it back to 0
    /// (CreateData resets the whole save), so ownership can be granted but not revoked item by
    /// item.
    /// </summary>
    public static void SetBata1()
    {
        bata1 = 1;
        PlayerPrefs.SetInt("Bata1", bata1);
        PlayerPrefs.Save();
    }
    public static void SetBata2()
    {
        bata2 = 1;
        PlayerPrefs.SetInt("Bata2", bata2);
        PlayerPrefs.Save();
    }
    public static void SetBata3()
    {
        bata3 = 1;
        PlayerPrefs.SetInt("Bata3", bata3);
        PlayerPrefs.Save();
    }
    public static void SetBata4()
    {
        bata4 = 1;
        PlayerPrefs.SetInt("Bata4", bata4);
        PlayerPrefs.Save();
    }
    public static void SetBata5()
    {
        bata5 = 1;
        PlayerPrefs.SetInt("Bata5", bata5);
        PlayerPrefs.Save();
    }
    public static void SetBata6()
    {
        bata6 = 1;
        PlayerPrefs.SetInt("Bata6", bata6);
        PlayerPrefs.Save();
    }
    public static void SetBata7()
    {
        bata7 = 1;
        PlayerPrefs.SetInt("Bata7", bata7);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Enforces at most one equipped Bata item: the chosen flag becomes 1, the other six become 0,
    /// and bataU becomes 0. For example, after SetBata3Equiped then SetBata1Equiped, only
    /// Bata1Equiped is 1. It does not check that Bata1 is owned.
    /// </summary>
    public static void SetBata1Equiped()
    {
        bata1e = 1;
        bata2e = 0;
        bata3e = 0;
        bata4e = 0;
        bata5e = 0;
        bata6e = 0;
        bata7e = 0;
        bataU = 0;
        // These methods end without calling PlayerPrefs.Save. The values are flushed to disk by
        // the next Save call any other setter makes, or by Unity when the application quits.
        PlayerPrefs.SetInt("Bata1Equiped", bata1e);
        PlayerPrefs.SetInt("Bata2Equiped", bata2e);
        PlayerPrefs.SetInt("Bata3Equiped", bata3e);
        PlayerPrefs.SetInt("Bata4Equiped", bata4e);
        PlayerPrefs.SetInt("Bata5Equiped", bata5e);
        PlayerPrefs.SetInt("Bata6Equiped", bata6e);
        PlayerPrefs.SetInt("Bata7Equiped", bata7e);
        PlayerPrefs.SetInt("BataUnequiped", bataU);
    }
    /// <summary>
    /// Same exclusive pattern as SetBata1Equiped, with the 1 on the second flag.
    /// </summary>
    public static void SetBata2Equiped()
    {
        bata1e = 0;
        bata2e = 1;
        bata3e = 0;
        bata4e = 0;
        bata5e = 0;
        bata6e = 0;
        bata7e = 0;
        bataU = 0;
        PlayerPrefs.SetInt("Bata1Equiped", bata1e);
        PlayerPrefs.SetInt("Bata2Equiped", bata2e);
        PlayerPrefs.SetInt("Bata3Equiped", bata3e);
        PlayerPrefs.SetInt("Bata4Equiped", bata4e);
        PlayerPrefs.SetInt("Bata5Equiped", bata5e);
        PlayerPrefs.SetInt("Bata6Equiped", bata6e);
        PlayerPrefs.SetInt("Bata7Equiped", bata7e);
        PlayerPrefs.SetInt("BataUnequiped", bataU);
    }
    public static void SetBata3Equiped()
    {
        bata1e = 0;
        bata2e = 0;
        bata3e = 1;
        bata4e = 0;
        bata5e = 0;
        bata6e = 0;
        bata7e = 0;
        bataU = 0;
        PlayerPrefs.SetInt("Bata1Equiped", bata1e);
        PlayerPrefs.SetInt("Bata2Equiped", bata2e);
        PlayerPrefs.SetInt("Bata3Equiped", bata3e);
        PlayerPrefs.SetInt("Bata4Equiped", bata4e);
        PlayerPrefs.SetInt("Bata5Equiped", bata5e);
        PlayerPrefs.SetInt("Bata6Equiped", bata6e);
        PlayerPrefs.SetInt("Bata7Equiped", bata7e);
        PlayerPrefs.SetInt("BataUnequiped", bataU);
    }
    public static void SetBata4Equiped()
    {
        bata1e = 0;
        bata2e = 0;
        bata3e = 0;
        bata4e = 1;
        bata5e = 0;
        bata6e = 0;
        bata7e = 0;
        bataU = 0;
        PlayerPrefs.SetInt("Bata1Equiped", bata1e);
        PlayerPrefs.SetInt("Bata2Equiped", bata2e);
        PlayerPrefs.SetInt("Bata3Equiped", bata3e);
        PlayerPrefs.SetInt("Bata4Equiped", bata4e);
        PlayerPrefs.SetInt("Bata5Equiped", bata5e);
        PlayerPrefs.SetInt("Bata6Equiped", bata6e);
        PlayerPrefs.SetInt("Bata7Equiped", bata7e);
        PlayerPrefs.SetInt("BataUnequiped", bataU);
    }
    public static void SetBata5Equiped()
    {
        bata1e = 0;
        bata2e = 0;
        bata3e = 0;
        bata4e = 0;
        bata5e = 1;
        bata6e = 0;
        bata7e = 0;
        bataU = 0;
        PlayerPrefs.SetInt("Bata1Equiped", bata1e);
        PlayerPrefs.SetInt("Bata2Equiped", bata2e);
        PlayerPrefs.SetInt("Bata3Equiped", bata3e);
        PlayerPrefs.SetInt("Bata4Equiped", bata4e);
        PlayerPrefs.SetInt("Bata5Equiped", bata5e);
        PlayerPrefs.SetInt("Bata6Equiped", bata6e);
        PlayerPrefs.SetInt("Bata7Equiped", bata7e);
        PlayerPrefs.SetInt("BataUnequiped", bataU);
    }
    public static void SetBata6Equiped()
    {
        bata1e = 0;
        bata2e = 0;
        bata3e = 0;
        bata4e = 0;
        bata5e = 0;
        bata6e = 1;
        bata7e = 0;
        bataU = 0;
        PlayerPrefs.SetInt("Bata1Equiped", bata1e);
        PlayerPrefs.SetInt("Bata2Equiped", bata2e);
        PlayerPrefs.SetInt("Bata3Equiped", bata3e);
        PlayerPrefs.SetInt("Bata4Equiped", bata4e);
        PlayerPrefs.SetInt("Bata5Equiped", bata5e);
        PlayerPrefs.SetInt("Bata6Equiped", bata6e);
        PlayerPrefs.SetInt("Bata7Equiped", bata7e);
        PlayerPrefs.SetInt("BataUnequiped", bataU);
    }
    /// <summary>
    /// Same exclusive pattern, selecting the seventh item. Each equip method repeats the full list
    /// of flags, so a new item needs a line added to every one of them.
    /// </summary>
    public static void SetBata7Equiped()
    {
        bata1e = 0;
        bata2e = 0;
        bata3e = 0;
        bata4e = 0;
        bata5e = 0;
        bata6e = 0;
        bata7e = 1;
        bataU = 0;
        PlayerPrefs.SetInt("Bata1Equiped", bata1e);
        PlayerPrefs.SetInt("Bata2Equiped", bata2e);
        PlayerPrefs.SetInt("Bata3Equiped", bata3e);
        PlayerPrefs.SetInt("Bata4Equiped", bata4e);
        PlayerPrefs.SetInt("Bata5Equiped", bata5e);
        PlayerPrefs.SetInt("Bata6Equiped", bata6e);
        PlayerPrefs.SetInt("Bata7Equiped", bata7e);
        PlayerPrefs.SetInt("BataUnequiped", bataU);
    }
    /// <summary>
    /// The inverse of the equip methods: it clears all seven flags and sets bataU to 1, giving the
    /// same state a fresh save starts with. Like them, it does not call Save.
    /// </summary>
    public static void SetBataUnequip()
    {
        bata1e = 0;
        bata2e = 0;
        bata3e = 0;
        bata4e = 0;
        bata5e = 0;
        bata6e = 0;
        bata7e = 0;
        bataU = 1;
        PlayerPrefs.SetInt("Bata1Equiped", bata1e);
        PlayerPrefs.SetInt("Bata2Equiped", bata2e);
        PlayerPrefs.SetInt("Bata3Equiped", bata3e);
        PlayerPrefs.SetInt("Bata4Equiped", bata4e);
        PlayerPrefs.SetInt("Bata5Equiped", bata5e);
        PlayerPrefs.SetInt("Bata6Equiped", bata6e);
        PlayerPrefs.SetInt("Bata7Equiped", bata7e);
        PlayerPrefs.SetInt("BataUnequiped", bataU);
    }

    /// <summary>
    /// Stores the string as given and saves. The getter returns exactly this value, since nothing
    /// here parses or checks it.
    /// </summary>
    public static void SetBata1Status(string s)
    {
        bata1status = s;
        PlayerPrefs.SetString("Bata1Status", bata1status);
        PlayerPrefs.Save();
    }
    public static void SetBata2Status(string s)
    {
        bata2status = s;
        PlayerPrefs.SetString("Bata2Status", bata2status);
        PlayerPrefs.Save();
    }
    public static void SetBata3Status(string s)
    {
        bata3status = s;
        PlayerPrefs.SetString("Bata3Status", bata3status);
        PlayerPrefs.Save();
    }
    public static void SetBata4Status(string s)
    {
        bata4status = s;
        PlayerPrefs.SetString("Bata4Status", bata4status);
        PlayerPrefs.Save();
    }
    public static void SetBata5Status(string s)
    {
        bata5status = s;
        PlayerPrefs.SetString("Bata5Status", bata5status);
        PlayerPrefs.Save();
    }
    public static void SetBata6Status(string s)
    {
        bata6status = s;
        PlayerPrefs.SetString("Bata6Status", bata6status);
        PlayerPrefs.Save();
    }
    public static void SetBata7Status(string s)
    {
        bata7status = s;
        PlayerPrefs.SetString("Bata7Status", bata7status);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Owned flag for Hat1, one-way like SetBata1.
    /// </summary>
    public static void SetHat1()
    {
        hat1 = 1;
        PlayerPrefs.SetInt("Hat1", hat1);
        PlayerPrefs.Save();
    }
    public static void SetHat2()
    {
        hat2 = 1;
        PlayerPrefs.SetInt("Hat2", hat2);
        PlayerPrefs.Save();
    }
    public static void SetHat3()
    { 
        hat3 = 1;
        PlayerPrefs.SetInt("Hat3", hat3);
        PlayerPrefs.Save();
    }
    public static void SetHat4()
    {
        hat4 = 1;
        PlayerPrefs.SetInt("Hat4", hat4);
        PlayerPrefs.Save();
    }
    public static void SetHat5()
    {
        hat5 = 1;
        PlayerPrefs.SetInt("Hat5", hat5);
        PlayerPrefs.Save();
    }
    public static void SetHat6()
    {
        hat6 = 1;
        PlayerPrefs.SetInt("Hat6", hat6);
        PlayerPrefs.Save();
    }
    public static void SetHat7()
    {
        hat7 = 1;
        PlayerPrefs.SetInt("Hat7", hat7);
        PlayerPrefs.Save();
    }
    public static void SetHat8()
    {
        hat8 = 1;
        PlayerPrefs.SetInt("Hat8", hat8);
        PlayerPrefs.Save();
    }
    public static void SetHat9()
    {
        hat9 = 1;
        PlayerPrefs.SetInt("Hat9", hat9);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Exclusive equip for the Hat group over nine flags plus hatU, following the same rule as
    /// SetBata1Equiped. It also ends without a Save call.
    /// </summary>
    public static void SetHat1Equiped()
    {
        hat1e = 1;
        hat2e = 0;
        hat3e = 0;
        hat4e = 0;
        hat5e = 0;
        hat6e = 0;
        hat7e = 0;
        hat8e = 0;
        hat9e = 0;
        hatU = 0;
        PlayerPrefs.SetInt("Hat1Equiped", hat1e);
        PlayerPrefs.SetInt("Hat2Equiped", hat2e);
        PlayerPrefs.SetInt("Hat3Equiped", hat3e);
        PlayerPrefs.SetInt("Hat4Equiped", hat4e);
        PlayerPrefs.SetInt("Hat5Equiped", hat5e);
        PlayerPrefs.SetInt("Hat6Equiped", hat6e);
        PlayerPrefs.SetInt("Hat7Equiped", hat7e);
        PlayerPrefs.SetInt("Hat8Equiped", hat8e);
        PlayerPrefs.SetInt("Hat9Equiped", hat9e);
        PlayerPrefs.SetInt("HatUnequiped", hatU);
    }
    public static void SetHat2Equiped()
    {
        hat1e = 0;
        hat2e = 1;
        hat3e = 0;
        hat4e = 0;
        hat5e = 0;
        hat6e = 0;
        hat7e = 0;
        hat8e = 0;
        hat9e = 0;
        hatU = 0;
        PlayerPrefs.SetInt("Hat1Equiped", hat1e);
        PlayerPrefs.SetInt("Hat2Equiped", hat2e);
        PlayerPrefs.SetInt("Hat3Equiped", hat3e);
        PlayerPrefs.SetInt("Hat4Equiped", hat4e);
        PlayerPrefs.SetInt("Hat5Equiped", hat5e);
        PlayerPrefs.SetInt("Hat6Equiped", hat6e);
        PlayerPrefs.SetInt("Hat7Equiped", hat7e);
        PlayerPrefs.SetInt("Hat8Equiped", hat8e);
        PlayerPrefs.SetInt("Hat9Equiped", hat9e);
        PlayerPrefs.SetInt("HatUnequiped", hatU);
    }
    public static void SetHat3Equiped()
    {
        hat1e = 0;
        hat2e = 0;
        hat3e = 1;
        hat4e = 0;
        hat5e = 0;
        hat6e = 0;
        hat7e = 0;
        hat8e = 0;
        hat9e = 0;
        hatU = 0;
        PlayerPrefs.SetInt("Hat1Equiped", hat1e);
        PlayerPrefs.SetInt("Hat2Equiped", hat2e);
        PlayerPrefs.SetInt("Hat3Equiped", hat3e);
        PlayerPrefs.SetInt("Hat4Equiped", hat4e);
        PlayerPrefs.SetInt("Hat5Equiped", hat5e);
        PlayerPrefs.SetInt("Hat6Equiped", hat6e);
        PlayerPrefs.SetInt("Hat7Equiped", hat7e);
        PlayerPrefs.SetInt("Hat8Equiped", hat8e);
        PlayerPrefs.SetInt("Hat9Equiped", hat9e);
        PlayerPrefs.SetInt("HatUnequiped", hatU);
    }
    public static void SetHat4Equiped()
    {
        hat1e = 0;
        hat2e = 0;
        hat3e = 0;
        hat4e = 1;
        hat5e = 0;
        hat6e = 0;
        hat7e = 0;
        hat8e = 0;
        hat9e = 0;
        hatU = 0;
        PlayerPrefs.SetInt("Hat1Equiped", hat1e);
        PlayerPrefs.SetInt("Hat2Equiped", hat2e);
        PlayerPrefs.SetInt("Hat3Equiped", hat3e);
        PlayerPrefs.SetInt("Hat4Equiped", hat4e);
        PlayerPrefs.SetInt("Hat5Equiped", hat5e);
        PlayerPrefs.SetInt("Hat6Equiped", hat6e);
        PlayerPrefs.SetInt("Hat7Equiped", hat7e);
        PlayerPrefs.SetInt("Hat8Equiped", hat8e);
        PlayerPrefs.SetInt("Hat9Equiped", hat9e);
        PlayerPrefs.SetInt("HatUnequiped", hatU);
    }
    public static void SetHat5Equiped()
    {
        hat1e = 0;
        hat2e = 0;
        hat3e = 0;
        hat4e = 0;
        hat5e = 1;
        hat6e = 0;
        hat7e = 0;
        hat8e = 0;
        hat9e = 0;
        hatU = 0;
        PlayerPrefs.SetInt("Hat1Equiped", hat1e);
        PlayerPrefs.SetInt("Hat2Equiped", hat2e);
        PlayerPrefs.SetInt("Hat3Equiped", hat3e);
        PlayerPrefs.SetInt("Hat4Equiped", hat4e);
        PlayerPrefs.SetInt("Hat5Equiped", hat5e);
        PlayerPrefs.SetInt("Hat6Equiped", hat6e);
        PlayerPrefs.SetInt("Hat7Equiped", hat7e);
        PlayerPrefs.SetInt("Hat8Equiped", hat8e);
        PlayerPrefs.SetInt("Hat9Equiped", hat9e);
        PlayerPrefs.SetInt("HatUnequiped", hatU);
    }
    public static void SetHat6Equiped()
    {
        hat1e = 0;
        hat2e = 0;
        hat3e = 0;
        hat4e = 0;
        hat5e = 0;
        hat6e = 1;
        hat7e = 0;
        hat8e = 0;
        hat9e = 0;
        hatU = 0;
        PlayerPrefs.SetInt("Hat1Equiped", hat1e);
        PlayerPrefs.SetInt("Hat2Equiped", hat2e);
        PlayerPrefs.SetInt("Hat3Equiped", hat3e);
        PlayerPrefs.SetInt("Hat4Equiped", hat4e);
        PlayerPrefs.SetInt("Hat5Equiped", hat5e);
        PlayerPrefs.SetInt("Hat6Equiped", hat6e);
        PlayerPrefs.SetInt("Hat7Equiped", hat7e);
        PlayerPrefs.SetInt("Hat8Equiped", hat8e);
        PlayerPrefs.SetInt("Hat9Equiped", hat9e);
        PlayerPrefs.SetInt("HatUnequiped", hatU);
    }
    public static void SetHat7Equiped()
    {
        hat1e = 0;
        hat2e = 0;
        hat3e = 0;
        hat4e = 0;
        hat5e = 0;
        hat6e = 0;
        hat7e = 1;
        hat8e = 0;
        hat9e = 0;
        hatU = 0;
        PlayerPrefs.SetInt("Hat1Equiped", hat1e);
        PlayerPrefs.SetInt("Hat2Equiped", hat2e);
        PlayerPrefs.SetInt("Hat3Equiped", hat3e);
        PlayerPrefs.SetInt("Hat4Equiped", hat4e);
        PlayerPrefs.SetInt("Hat5Equiped", hat5e);
        PlayerPrefs.SetInt("Hat6Equiped", hat6e);
        PlayerPrefs.SetInt("Hat7Equiped", hat7e);
        PlayerPrefs.SetInt("Hat8Equiped", hat8e);
        PlayerPrefs.SetInt("Hat9Equiped", hat9e);
        PlayerPrefs.SetInt("HatUnequiped", hatU);
    }
    public static void SetHat8Equiped()
    {
        hat1e = 0;
        hat2e = 0;
        hat3e = 0;
        hat4e = 0;
        hat5e = 0;
        hat6e = 0;
        hat7e = 0;
        hat8e = 1;
        hat9e = 0;
        hatU = 0;
        PlayerPrefs.SetInt("Hat1Equiped", hat1e);
        PlayerPrefs.SetInt("Hat2Equiped", hat2e);
        PlayerPrefs.SetInt("Hat3Equiped", hat3e);
        PlayerPrefs.SetInt("Hat4Equiped", hat4e);
        PlayerPrefs.SetInt("Hat5Equiped", hat5e);
        PlayerPrefs.SetInt("Hat6Equiped", hat6e);
        PlayerPrefs.SetInt("Hat7Equiped", hat7e);
        PlayerPrefs.SetInt("Hat8Equiped", hat8e);
        PlayerPrefs.SetInt("Hat9Equiped", hat9e);
        PlayerPrefs.SetInt("HatUnequiped", hatU);
    }
    /// <summary>
    /// Selects the ninth Hat. Every Hat equip method lists all nine flags, so adding a Hat means
    /// editing each one plus SetHatUnequiped.
    /// </summary>
    public static void SetHat9Equiped()
    {
        hat1e = 0;
        hat2e = 0;
        hat3e = 0;
        hat4e = 0;
        hat5e = 0;
        hat6e = 0;
        hat7e = 0;
        hat8e = 0;
        hat9e = 1;
        hatU = 0;
        PlayerPrefs.SetInt("Hat1Equiped", hat1e);
        PlayerPrefs.SetInt("Hat2Equiped", hat2e);
        PlayerPrefs.SetInt("Hat3Equiped", hat3e);
        PlayerPrefs.SetInt("Hat4Equiped", hat4e);
        PlayerPrefs.SetInt("Hat5Equiped", hat5e);
        PlayerPrefs.SetInt("Hat6Equiped", hat6e);
        PlayerPrefs.SetInt("Hat7Equiped", hat7e);
        PlayerPrefs.SetInt("Hat8Equiped", hat8e);
        PlayerPrefs.SetInt("Hat9Equiped", hat9e);
        PlayerPrefs.SetInt("HatUnequiped", hatU);
    }
    /// <summary>
    /// Clears all nine Hat flags and sets hatU to 1. This one is named SetHatUnequiped, while the
    /// matching Bata method is named SetBataUnequip.
    /// </summary>
    public static void SetHatUnequiped()
    {
        hat1e = 0;
        hat2e = 0;
        hat3e = 0;
        hat4e = 0;
        hat5e = 0;
        hat6e = 0;
        hat7e = 0;
        hat8e = 0;
        hat9e = 0;
        hatU = 1;
        PlayerPrefs.SetInt("Hat1Equiped", hat1e);
        PlayerPrefs.SetInt("Hat2Equiped", hat2e);
        PlayerPrefs.SetInt("Hat3Equiped", hat3e);
        PlayerPrefs.SetInt("Hat4Equiped", hat4e);
        PlayerPrefs.SetInt("Hat5Equiped", hat5e);
        PlayerPrefs.SetInt("Hat6Equiped", hat6e);
        PlayerPrefs.SetInt("Hat7Equiped", hat7e);
        PlayerPrefs.SetInt("Hat8Equiped", hat8e);
        PlayerPrefs.SetInt("Hat9Equiped", hat9e);
        PlayerPrefs.SetInt("HatUnequiped", hatU);
    }
    /// <summary>
    /// String status for Hat1, stored verbatim and saved at once, like the Bata status setters.
    /// </summary>
    public static void SetHat1Status(string s)
    {
        hat1status = s;
        PlayerPrefs.SetString("Hat1Status", hat1status);
        PlayerPrefs.Save();
    }
    public static void SetHat2Status(string s)
    {
        hat2status = s;
        PlayerPrefs.SetString("Hat2Status", hat2status);
        PlayerPrefs.Save();
    }
    public static void SetHat3Status(string s)
    {
        hat3status = s;
        PlayerPrefs.SetString("Hat3Status", hat3status);
        PlayerPrefs.Save();
    }
    public static void SetHat4Status(string s)
    {
        hat4status = s;
        PlayerPrefs.SetString("Hat4Status", hat4status);
        PlayerPrefs.Save();
    }
    public static void SetHat5Status(string s)
    {
        hat5status = s;
        PlayerPrefs.SetString("Hat5Status", hat5status);
        PlayerPrefs.Save();
    }
    public static void SetHat6Status(string s)
    {
        hat6status = s;
        PlayerPrefs.SetString("Hat6Status", hat6status);
        PlayerPrefs.Save();
    }
    public static void SetHat7Status(string s)
    {
        hat7status = s;
        PlayerPrefs.SetString("Hat7Status", hat7status);
        PlayerPrefs.Save();
    }
    public static void SetHat8Status(string s)
    {
        hat8status = s;
        PlayerPrefs.SetString("Hat8Status", hat8status);
        PlayerPrefs.Save();
    }
    public static void SetHat9Status(string s)
    {
        hat9status = s;
        PlayerPrefs.SetString("Hat9Status", hat9status);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Replaces the id held in mission slot 1. The slots are independent, so nothing stops two
    /// slots from holding the same id.
    /// </summary>
    public static void SetMisiune1(int id)
    {
        misiune1 = id;
        PlayerPrefs.SetInt("Misiune1", id);
        PlayerPrefs.Save();
    }
    public static void SetMisiune2(int id)
    {
        misiune2 = id;
        PlayerPrefs.SetInt("Misiune2", id);
        PlayerPrefs.Save();
    }
    public static void SetMisiune3(int id)
    {
        misiune3 = id;
        PlayerPrefs.SetInt("Misiune3", id);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Sets the per-slot integer next to slot 1's id. It is an absolute value, so callers tracking
    /// progress pass the new total.
    /// </summary>
    public static void SetMisiune1Data(int data)
    {
        mission1Data = data;
        PlayerPrefs.SetInt("Misiune1Data", data);
        PlayerPrefs.Save();
    }
    public static void SetMisiune2Data(int data)
    {
        mission2Data = data;
        PlayerPrefs.SetInt("Misiune2Data", data);
        PlayerPrefs.Save();
    }
    public static void SetMisiune3Data(int data)
    {
        mission3Data = data;
        PlayerPrefs.SetInt("Misiune3Data", data);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Additive: the counter becomes the cached value plus modifyBy. For example, a counter of 4
    /// with ModifyMissionCounterBy(1) becomes 5 and is saved.
    /// </summary>
    public static void ModifyMissionCounterBy(int modifyBy)
    {
        missionCounter = missionCounter + modifyBy;
        PlayerPrefs.SetInt("MissionCounter", missionCounter);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Writes the Missions key, the one LoadData reads back. The string is stored as a whole, with
    /// no parsing here.
    /// </summary>
    public static void SetMissionData(string s)
    {
        missionData = s;
        PlayerPrefs.SetString("Missions", missionData);
        PlayerPrefs.Save();
    }


    /// <summary>
    /// Stores any int given. The parameter name suggests 0 or 1, but no range is enforced.
    /// </summary>
    public static void SetTutorial(int binar)
    {
        tutorial = binar;
        PlayerPrefs.SetInt("Tutorial", tutorial);
        PlayerPrefs.Save();
    }
    public static void SetMusic(int binar)
    {
        music = binar;
        PlayerPrefs.SetInt("Music", music);
        PlayerPrefs.Save();
    }
    public static void SetSfx(int binar)
    {
        sfx = binar;
        PlayerPrefs.SetInt("Sfx", sfx);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Replaces the stored value; no comparison with the old value or with CurrentLVL is made here.
    /// </summary>
    public static void SetLocked(int level)
    {
        locked = level;
        PlayerPrefs.SetInt("Locked", locked);
        PlayerPrefs.Save();
    }
    public static void SetCurrentLVL(int level)
    {
        currentLVL = level;
        PlayerPrefs.SetInt("CurrentLVL", currentLVL);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Unlike every other value, this one has no cached field. It is written straight to
    /// PlayerPrefs and saved, and the getter reads it back from storage each time.
    /// </summary>
    public static void SetLoadingScreenIndex(int index)
    {
        PlayerPrefs.SetInt("LoadingScreenIndex", index);
        PlayerPrefs.Save();
    }
    public static int GetLoadingScreenIndex()
    {
        // Returns 0 when the key has never been written, for example before the first
        // SetLoadingScreenIndex call. CreateData does not write this key.
        if (PlayerPrefs.HasKey("LoadingScreenIndex"))
        {
            return PlayerPrefs.GetInt("LoadingScreenIndex");
        }
        return 0;
    }
}

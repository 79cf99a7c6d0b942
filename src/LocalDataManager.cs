/*
 * Persists the player's game state in Unity PlayerPrefs, using one storage key per member of the
 * Key enum, with the member's ToString name as the key. Most entries have two kinds of accessor.
 * Typed ones turn a value into bytes with BinaryFormatter and store them as Base64 text. String
 * ones read or write that same stored text unchanged, so a caller can copy raw saved data without
 * decoding it. Per-island entries choose one of five keys from an ELandType through a switch. Each
 * setter that writes raises the shared isChanged flag, and LateUpdate then flushes PlayerPrefs to
 * disk at most once per frame; pause and quit save at once.
 */
using System;
using UnityEngine;
using System.IO;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;

/// <summary>
/// Singleton store around PlayerPrefs. Callers reach it through
/// MonoSingleton&lt;LocalDataManager&gt;.instance, and the Unity callbacks below decide when
/// buffered changes are written to disk.
/// </summary>
public class LocalDataManager : MonoSingleton<LocalDataManager> {
      /// <summary>
      /// Only the member names matter for storage, because every accessor calls ToString on a
      /// member and uses that text as the PlayerPrefs key. Renaming a member therefore leaves data
      /// saved under the old name unreachable. Reordering members changes nothing on disk.
      /// DeleteAll enumerates every member, so a newly added member is included in a reset without
      /// further edits.
      /// </summary>
      public enum Key
      {
            /// <summary>
            /// Only this member has an explicit value; the rest count up from it. Those numbers are
            /// never written, since only the names serve as keys.
            /// </summary>
            UserName = 0, // 유져 Google Key
            /// <summary>
            /// Each currency is kept as a string through GetString and SetString; the accessors
            /// never parse the text, so its format belongs entirely to the callers.
            /// </summary>
            Currency_Fish, // 유져 생선
            Currency_Peal, // 유져 진주
            Currency_Swap, // 유져 스왑
            Currency_Rod, // 유져 낙시대
            Currency_Nets, // 유져 그물
            /// <summary>
            /// Holds a BinaryFormatter-serialized List&lt;EProductType&gt; as Base64 text. After a
            /// full reset, GameManager.LoadPurchasedList is called once this key is gone.
            /// </summary>
            NonConsumablePurchasedList,
 
            /// <summary>
            /// Single key read and written by the FishCellInfo overloads that take no ELandType.
            /// The per-island array setter deletes it before writing its own key.
            /// </summary>
            FishCellInfo,
            /// <summary>
            /// The five per-island groups below follow the same island order as the switch
            /// statements. Every switch also falls back to the Sand key for any ELandType it does
            /// not list.
            /// </summary>
            Island_Sand_FishCellInfo,
            Island_Whale_FishCellInfo,
            Island_Pirate_FishCellInfo,
            Island_BeigeRock_FishCellInfo,
            Island_Ice_FishCellInfo,

            /// <summary>
            /// Both history keys hold a serialized ulong[] as Base64 text.
            /// </summary>
            FishingHistory ,
            ClearHistory ,

            /// <summary>
            /// Stored with SetInt as a plain integer rather than as Base64 text; the getter returns
            /// -1 when it is absent.
            /// </summary>
            Current_Island,
            /// <summary>
            /// Holds a serialized List&lt;ELandType&gt; naming the islands that are open.
            /// </summary>
            Opened_Island,
            /// <summary>
            /// Per-island serialized List&lt;GroundData&gt;.
            /// </summary>
            Island_Sand_Land,
            Island_Whale_Land,
            Island_Pirate_Land,
            Island_BeigeRock_Land,
            Island_Ice_Land,

            /// <summary>
            /// Per-island serialized List&lt;CatData&gt;.
            /// </summary>
            Island_Sand_Cats,
            Island_Whale_Cats,
            Island_Pirate_Cats,
            Island_BeigeRock_Cats,
            Island_Ice_Cats,

            /// <summary>
            /// Per-island serialized DateTime, supplied by the caller.
            /// </summary>
            Island_Sand_ClearTime,
            Island_Whale_ClearTime,
            Island_Pirate_ClearTime,
            Island_BeigeRock_ClearTime,
            Island_Ice_ClearTime,

            /// <summary>
            /// Per-island serialized time, stamped from TimeManager at the moment the setter runs
            /// instead of being passed in.
            /// </summary>
            Island_Sand_PortRewardTime,
            Island_Whale_PortRewardTime,
            Island_Pirate_PortRewardTime,
            Island_BeigeRock_PortRewardTime,
            Island_Ice_PortRewardTime,

            /// <summary>
            /// Per-island serialized AdoptCatData.
            /// </summary>
            Island_Sand_AdoptData,
            Island_Whale_AdoptData,
            Island_Pirate_AdoptData,
            Island_BeigeRock_AdoptData,
            Island_Ice_AdoptData,
            //-----------------------------

            // ENum 새로운 데이타 추가는 여기서 추가해주세요            

            GameLanguage , 
            /// <summary>
            /// Sound_BGM and Sound_Effect are int flags written as 1 or 0. A missing key reads as
            /// on.
            /// </summary>
            Sound_BGM , 
            Sound_Effect , 
            /// <summary>
            /// Float volume. A missing key reads as 1.0.
            /// </summary>
            Sound_BGM_Volum,
            /// <summary>
            /// Push and ShakeEffect are int flags with the same rules as the sound flags: 1 or 0
            /// when written, true when absent.
            /// </summary>
            Push,
            ShakeEffect,
      
            /// <summary>
            /// Both reward keys hold a serialized timestamp taken from TimeManager by the
            /// parameterless setters.
            /// </summary>
            DailyShareRewardTime,
            DailyRewardTime ,
            /// <summary>
            /// Plain int counter; it reads as 0 when absent.
            /// </summary>
            RequestReview,
            /// <summary>
            /// Only the presence of this key is used. The 0 written into it is never read back.
            /// </summary>
            Tutorial,
      }

      /// <summary>
      /// Dirty flag shared by every writer. PlayerPrefs holds changes in memory until Save, so this
      /// flag decides when they reach disk. LateUpdate clears it after saving.
      /// </summary>
      bool isChanged = false;

      // Update is called once per frame
      void LateUpdate ()
    {
            // Batches writes. For example, setting five currencies in one frame raises the flag
            // five times, but LateUpdate still calls Save only once at the end of that frame.
            if(isChanged == true)
            {
                  PlayerPrefs.Save();
                  isChanged = false;
            }            
      }

      /// <summary>
      /// Removes every key named in Key, including UserName, and leaves any PlayerPrefs key outside
      /// the enum untouched. Nothing is saved right away: the flag set at the end defers the disk
      /// write to the next LateUpdate. Pass false to clear storage without running ClearLoadedData.
      /// </summary>
      public void DeleteAll( bool _clearLoadedData = true )
      {
            // Enum.GetValues returns every member, so the loop covers new enum members
            // automatically.
            Key[] eKeys = (Key[])System.Enum.GetValues(typeof(Key));
            string strKey = string.Empty;            
            
            for(int i = 0; i < eKeys.Length; i++)
            {
                  strKey = eKeys[i].ToString();
                  // Only keys that are actually stored reach DeleteKey; missing ones are skipped.
                  if(PlayerPrefs.HasKey(strKey) == false)
                  {
                        continue;
                  }

                  PlayerPrefs.DeleteKey(strKey);
            }

            // The default true also runs ClearLoadedData, so GameManager reloads its purchase list
            // from the now-empty storage right after the wipe.
            if (_clearLoadedData )
            {
                  ClearLoadedData();
            }            

            // Raised even when no key existed, so one Save always follows at the next LateUpdate.
            isChanged = true;
      }      

      /// <summary>
      /// Runs after the keys are deleted. That order makes LoadPurchasedList read storage from
      /// which the purchase list has already been removed.
      /// </summary>
      private void ClearLoadedData()
      {
            MonoSingleton<GameManager>.instance.LoadPurchasedList();
      }

      /// <summary>
      /// Deletes only the listed keys. A null or empty argument returns before the dirty flag is
      /// raised. A repeated key is harmless, because the second pass finds HasKey false and skips
      /// it.
      /// </summary>
      public  void DeleteKey(params Key[] Keys)
      {
            if (Keys == null || Keys.Length <= 0)
                  return;

            for(int i = 0; i < Keys.Length; i++)
            {
                  string key = Keys[i].ToString();
                  if(PlayerPrefs.HasKey(key))
                  {
                        PlayerPrefs.DeleteKey(key);
                  }
            }
            // Raised whether or not any listed key existed.
            isChanged = true;
      }      

      /// <summary>
      /// Reuses the pause path with true, so quitting also runs GameManager.PauseSave and an
      /// immediate Save.
      /// </summary>
      void OnApplicationQuit()
      {
            OnApplicationPause(true);
      }

      /// <summary>
      /// true means the app is going to the background and false means it is returning. On pause
      /// the data is written at once instead of waiting for LateUpdate, which may get no further
      /// frame while the app is suspended.
      /// </summary>
      public void OnApplicationPause(bool pause)
      {
            if(pause)
            {
                  // 일시정지될때
                  MonoSingleton<GameManager>.instance.PauseSave();
                  // Called after PauseSave, so anything PauseSave writes through the setters is
                  // included in this Save. isChanged is not cleared here, so LateUpdate saves once
                  // more after the app resumes.
                  PlayerPrefs.Save();
            }
            else
            {                  
                  // 어플이 실행될때
                  if (MonoSingleton<AdvertisementManager>.instance.IsADShow == true)
                  {
                      MonoSingleton<AdvertisementManager>.instance.IsADShow = false;
                  }


                  // After the flag reset, the resume steps run in this order: CheckDailyReward on
                  // GameManager, then the banner ad request, then ForceEndEffect on the fish cell
                  // manager.
                  MonoSingleton<GameManager>.instance.CheckDailyReward();

                  MonoSingleton<AdvertisementManager>.instance.Google_BannerAdShow();      
                  MonoSingleton<GameManager>.instance.FishCellMgr.ForceEndEffect();
            }
      }

      /// <summary>
      /// Ties the stored data to one user id. A null or empty id is ignored. The same id as stored
      /// leaves everything alone. With no stored id, the new one is simply written. A different id
      /// wipes every key first. Example: if the stored id is "A" and "B" logs in, DeleteAll runs
      /// and UserName then becomes "B".
      /// </summary>
      public void CheckUserId( string strUserId )
      {
            if (string.IsNullOrEmpty(strUserId) == true)
                  return;

            string key  = Key.UserName.ToString();
            if (PlayerPrefs.HasKey(key ) == true)
            {
                  // string.Equals(string) compares ordinally and is case-sensitive, so ids that
                  // differ only in letter case still trigger the wipe.
                  if (PlayerPrefs.GetString(key).Equals(strUserId) == false)
                  {
                        // 현재 로그인 아이디와 저장되어있는 아이디가 다르면 새롭게 초기화함
                        DeleteAll();
                        // Has to come after DeleteAll, because DeleteAll also removes the UserName
                        // key.
                        PlayerPrefs.SetString(key, strUserId );
                        isChanged = true;
                  }
            }
            else
            {
                  PlayerPrefs.SetString( key, strUserId );
                  isChanged = true;
            }
      }

      /// <summary>
      /// Returns string.Empty when no id has been stored, for example right after DeleteAll.
      /// </summary>
      public string GetUserId()
      {
            string key = Key.UserName.ToString();
            if(PlayerPrefs.HasKey(key) == true)
            {
                  return PlayerPrefs.GetString(key);
            }

            return string.Empty;
      }

      /// <summary>
      /// Reads the single FishCellInfo key. It returns false and leaves _rInfo untouched when the
      /// key is missing or holds empty text. Otherwise it decodes the Base64 text, deserializes the
      /// bytes and casts the result to EFISH_TYPE[,]. Text that is not valid Base64 makes
      /// Convert.FromBase64String throw a FormatException.
      /// </summary>
      public bool FishCellInfo_Get( ref EFISH_TYPE[,] _rInfo )
      {
            string key = Key.FishCellInfo.ToString();
            if (PlayerPrefs.HasKey(key) == false)
            {
                  return false;
            }

            string strVal = PlayerPrefs.GetString(key);
            if (string.IsNullOrEmpty(strVal) == true)
            {
                  return false;
            }

            // Reverses the setters' encoding: Base64 text becomes bytes, and the bytes become the
            // object graph.
            MemoryStream mStream = new MemoryStream(Convert.FromBase64String(strVal));
            BinaryFormatter bFormatter = new BinaryFormatter();
            // The caller's reference is replaced by the newly deserialized array rather than
            // filled in, so other references to the old array keep the old contents.
            _rInfo = (EFISH_TYPE[,])bFormatter.Deserialize(mStream);
            return true;
      }

      /// <summary>
      /// Returns the raw Base64 text of the single FishCellInfo key, or string.Empty when it is
      /// absent.
      /// </summary>
      public string FishCellInfo_Get()
      {
            string key = Key.FishCellInfo.ToString();
            if (PlayerPrefs.HasKey(key) == false)
            {
                  return string.Empty;
            }            
            
            return PlayerPrefs.GetString(key);            
      }

      /// <summary>
      /// Stores already-encoded text under the single FishCellInfo key. Empty or null text is
      /// ignored, so this method cannot clear the key; DeleteKey does that.
      /// </summary>
      public void FishCellInfo_Set( string _strInfo )
      {
            if (string.IsNullOrEmpty(_strInfo) == true)
                  return;
            
            string key = Key.FishCellInfo.ToString();
            if (PlayerPrefs.HasKey(key) == true)
            {
                  PlayerPrefs.DeleteKey(key);
            }

            PlayerPrefs.SetString(key, _strInfo );
            isChanged = true;
      }      

      /// <summary>
      /// Per-island counterpart of the bool-returning reader. It returns nothing, and a missing key
      /// leaves _rInfo as the caller set it, so callers should fill it with a default first. Unlike
      /// the single-key reader it has no empty-text check, so whatever is stored goes straight to
      /// decoding.
      /// </summary>
      public void FishCellInfo_Get( ELandType _eType, ref EFISH_TYPE[,] _rInfo)
      {
            // The starting value matches the Sand case, so an ELandType that is not one of the
            // five listed cases falls back to the Sand key.
            string strData = Key.Island_Sand_FishCellInfo.ToString();
            switch(_eType)
            {
            case ELandType.Sand:
                  strData = Key.Island_Sand_FishCellInfo.ToString();
                  break;
            case ELandType.Whale:
                  strData = Key.Island_Whale_FishCellInfo.ToString();
                  break;
            case ELandType.Pirate:
                  strData = Key.Island_Pirate_FishCellInfo.ToString();
                  break;
            case ELandType.BeigeRock:
                  strData = Key.Island_BeigeRock_FishCellInfo.ToString();
                  break;
            case ELandType.Ice:
                  strData = Key.Island_Ice_FishCellInfo.ToString();
                  break;
            }

            if (PlayerPrefs.HasKey(strData) == false)
            {
                  return  ;
            }

            string strVal = PlayerPrefs.GetString(strData);

            MemoryStream mStream = new MemoryStream(Convert.FromBase64String(strVal));
            BinaryFormatter bFormatter = new BinaryFormatter();
            _rInfo = (EFISH_TYPE[,])bFormatter.Deserialize(mStream);
      }      

      /// <summary>
      /// Serializes the array and writes it as Base64 under the island's key. It first removes the
      /// single FishCellInfo key, so after any per-island save the parameterless FishCellInfo_Get
      /// overloads report nothing stored.
      /// </summary>
      public void FishCellInfo_Set( ELandType _eType, EFISH_TYPE[,] _Info )
      {
            if (PlayerPrefs.HasKey(Key.FishCellInfo.ToString()) == true)
            {
                  // 이전 버전 거는 제거함
                  PlayerPrefs.DeleteKey(Key.FishCellInfo.ToString());
            }

            string strData = Key.Island_Sand_FishCellInfo.ToString();
            switch (_eType)
            {
            case ELandType.Sand:
                  strData = Key.Island_Sand_FishCellInfo.ToString();
                  break;
            case ELandType.Whale:
                  strData = Key.Island_Whale_FishCellInfo.ToString();
                  break;
            case ELandType.Pirate:
                  strData = Key.Island_Pirate_FishCellInfo.ToString();
                  break;
            case ELandType.BeigeRock:
                  strData = Key.Island_BeigeRock_FishCellInfo.ToString();
                  break;
            case ELandType.Ice:
                  strData = Key.Island_Ice_FishCellInfo.ToString();
                  break;
            }

            if(PlayerPrefs.HasKey(strData) == true)
            {
                  PlayerPrefs.DeleteKey(strData );
            }

            // BinaryFormatter writes the array into the in-memory stream, and Base64 turns those
            // bytes into text that PlayerPrefs.SetString can hold.
            BinaryFormatter bFormatter = new BinaryFormatter();
            MemoryStream mStream = new MemoryStream();
            bFormatter.Serialize(mStream, _Info);
            string strVal = Convert.ToBase64String(mStream.GetBuffer());

            PlayerPrefs.SetString(strData, strVal);
            isChanged = true;
      }

      /// <summary>
      /// Returns the island's stored Base64 text unchanged, or string.Empty when the key is absent.
      /// Together with the string setter, it moves data between keys or devices without
      /// deserializing it.
      /// </summary>
      public string FishCellInfo_Get( ELandType _eType)
      {
            string strData = Key.Island_Sand_FishCellInfo.ToString();
            switch (_eType)
            {
            case ELandType.Sand:
                  strData = Key.Island_Sand_FishCellInfo.ToString();
                  break;
            case ELandType.Whale:
                  strData = Key.Island_Whale_FishCellInfo.ToString();
                  break;
            case ELandType.Pirate:
                  strData = Key.Island_Pirate_FishCellInfo.ToString();
                  break;
            case ELandType.BeigeRock:
                  strData = Key.Island_BeigeRock_FishCellInfo.ToString();
                  break;
            case ELandType.Ice:
                  strData = Key.Island_Ice_FishCellInfo.ToString();
                  break;
            }

            if (PlayerPrefs.HasKey(strData) == false)
            {
                  return string.Empty;
            }

            return PlayerPrefs.GetString(strData);
           
      }
      
      /// <summary>
      /// Writes already-encoded text under the island's key. Empty text is ignored, so an island's
      /// entry cannot be cleared through this method.
      /// </summary>
      public void FishCellInfo_Set( ELandType _eType, string _strInfo )
      {
            if (string.IsNullOrEmpty(_strInfo) == true)
                  return;

            string strData = Key.Island_Sand_FishCellInfo.ToString();
            switch (_eType)
            {
            case ELandType.Sand:
                  strData = Key.Island_Sand_FishCellInfo.ToString();
                  break;
            case ELandType.Whale:
                  strData = Key.Island_Whale_FishCellInfo.ToString();
                  break;
            case ELandType.Pirate:
                  strData = Key.Island_Pirate_FishCellInfo.ToString();
                  break;
            case ELandType.BeigeRock:
                  strData = Key.Island_BeigeRock_FishCellInfo.ToString();
                  break;
            case ELandType.Ice:
                  strData = Key.Island_Ice_FishCellInfo.ToString();
                  break;
            }

            if (PlayerPrefs.HasKey( strData ) == true)
            {
                  PlayerPrefs.DeleteKey(strData);
            }

            PlayerPrefs.SetString(strData, _strInfo);
            isChanged = true;
      }

      /// <summary>
      /// GetString with a default of string.Empty covers the missing-key case without a HasKey
      /// check.
      /// </summary>
      public string Currency_Fish_Get()
      {
            string key = Key.Currency_Fish.ToString();
            return PlayerPrefs.GetString(key, string.Empty);
      }

      /// <summary>
      /// Empty or null input returns early, so a previous value stays in place instead of being
      /// blanked.
      /// </summary>
      public void Currency_Fish_Set( string _strVal )
      {
            if (string.IsNullOrEmpty(_strVal) == true)
                  return;

            string key = Key.Currency_Fish.ToString();
            if(PlayerPrefs.HasKey(key) == true)
            {
                  PlayerPrefs.DeleteKey(key);
            }

            PlayerPrefs.SetString(key, _strVal);            
            isChanged = true;
      }

      /// <summary>
      /// The stored key is Key.Currency_Peal, not a name spelled like this method; the enum member
      /// name is what reaches PlayerPrefs, so data stays reachable only while that member keeps its
      /// name.
      /// </summary>
      public string Currency_Pearl_Get()
      {
            string key = Key.Currency_Peal.ToString();
            return PlayerPrefs.GetString(key, string.Empty);
      }

      /// <summary>
      /// Same rules as the fish currency setter: empty input is ignored, and any other text
      /// replaces the stored value.
      /// </summary>
      public void Currency_Pearl_Set(string _strVal)
      {
            if (string.IsNullOrEmpty(_strVal) == true)
                  return;

            string key = Key.Currency_Peal.ToString();
            if (PlayerPrefs.HasKey(key) == true)
            {
                  PlayerPrefs.DeleteKey(key);
            }

            PlayerPrefs.SetString(key, _strVal);
            isChanged = true;
      }

      /// <summary>
      /// Returns string.Empty when nothing has been stored.
      /// </summary>
      public string Currency_Swap_Get()
      {
            string key = Key.Currency_Swap.ToString();
            return PlayerPrefs.GetString(key, string.Empty);
      }

      /// <summary>
      /// Empty input is ignored, and any other text replaces the stored value.
      /// </summary>
      public void Currency_Swap_Set(string _strVal)
      {
            if (string.IsNullOrEmpty(_strVal) == true)
                  return;

            string key = Key.Currency_Swap.ToString();
            if (PlayerPrefs.HasKey(key) == true)
            {
                  PlayerPrefs.DeleteKey(key);
            }

            PlayerPrefs.SetString(key, _strVal);
            isChanged = true;
      }

      /// <summary>
      /// Returns string.Empty when nothing has been stored.
      /// </summary>
      public string Currency_Rod_Get()
      {
            string key = Key.Currency_Rod.ToString();
            return PlayerPrefs.GetString(key, string.Empty);
      }

      /// <summary>
      /// Empty input is ignored, and any other text replaces the stored value.
      /// </summary>
      public void Currency_Rod_Set(string _strVal)
      {
            if (string.IsNullOrEmpty(_strVal) == true)
                  return;

            string key = Key.Currency_Rod.ToString();
            if (PlayerPrefs.HasKey(key) == true)
            {
                  PlayerPrefs.DeleteKey(key);
            }

            PlayerPrefs.SetString(key, _strVal);
            isChanged = true;
      }

      /// <summary>
      /// Returns string.Empty when nothing has been stored.
      /// </summary>
      public string Currency_Nets_Get()
      {
            string key = Key.Currency_Nets.ToString();
            return PlayerPrefs.GetString(key, string.Empty);
      }

      /// <summary>
      /// Empty input is ignored, and any other text replaces the stored value.
      /// </summary>
      public void Currency_Nets_Set(string _strVal)
      {
            if (string.IsNullOrEmpty(_strVal) == true)
                  return;

            string key = Key.Currency_Nets.ToString();
            if (PlayerPrefs.HasKey(key) == true)
            {
                  PlayerPrefs.DeleteKey(key);
            }

            PlayerPrefs.SetString(key, _strVal);
            isChanged = true;
      }

      /// <summary>
      /// Returns the stored island number, or -1 when none has been saved. Because -1 is the marker
      /// for "never set", storing -1 yourself cannot be told apart from a missing key.
      /// </summary>
      public int Current_IslandType_Get()
      {
            string key = Key.Current_Island.ToString();

            return PlayerPrefs.GetInt( key, -1);
      }

      /// <summary>
      /// Stores any int without range checks. Unlike the island-list and per-island entries, it
      /// uses SetInt, so the string accessors do not apply to this key.
      /// </summary>
      public void Current_IslandType_Set( int _iType )
      {
            string key = Key.Current_Island.ToString();
            if (PlayerPrefs.HasKey(key) == true)
            {
                  PlayerPrefs.DeleteKey(key);
            }

            PlayerPrefs.SetInt( key, _iType);
            isChanged = true;
      }

      /// <summary>
      /// Leaves _rInfo as it was when nothing is stored. Otherwise it replaces the caller's
      /// reference with a newly deserialized List&lt;ELandType&gt;, so other holders of the old
      /// list do not see the loaded entries.
      /// </summary>
      public void Opened_IslandList_Get(ref List<ELandType> _rInfo)
      {
            string key = Key.Opened_Island.ToString();
            if (PlayerPrefs.HasKey(key) == false)
            {
                  return;
            }

            string strVal = PlayerPrefs.GetString(key);

            MemoryStream mStream = new MemoryStream(Convert.FromBase64String(strVal));
            BinaryFormatter bFormatter = new BinaryFormatter();
            _rInfo = (List<ELandType>)bFormatter.Deserialize(mStream);
      }

      /// <summary>
      /// Serializes the whole list and writes it as Base64. An empty list is stored as a serialized
      /// empty list, not as a missing key.
      /// </summary>
      public void Opened_IslandList_Set(List<ELandType> _info)
      {
            string key = Key.Opened_Island.ToString();
            if (PlayerPrefs.HasKey(key) == true)
            {
                  PlayerPrefs.DeleteKey(key);
            }

            BinaryFormatter bFormatter = new BinaryFormatter();
            MemoryStream mStream = new MemoryStream();
            bFormatter.Serialize(mStream, _info);
            string strVal = Convert.ToBase64String(mStream.GetBuffer());

            PlayerPrefs.SetString(key, strVal);
            isChanged = true;
      }

      /// <summary>
      /// Returns the raw Base64 text of the opened-island list, or string.Empty.
      /// </summary>
      public string Opened_IslandList_Get()
      {
            string key = Key.Opened_Island.ToString();
            if (PlayerPrefs.HasKey(key) == false)
            {
                  return string.Empty;
            }
            return PlayerPrefs.GetString(key);
      }

      /// <summary>
      /// Writes pre-encoded list text. Empty input is ignored.
      /// </summary>
      public void Opened_IslandList_Set(string _strInfo)
      {
            if (string.IsNullOrEmpty(_strInfo) == true)
                  return;

            string key = Key.Opened_Island.ToString();
            if (PlayerPrefs.HasKey(key) == true)
            {
                  PlayerPrefs.DeleteKey(key);
            }

            PlayerPrefs.SetString(key, _strInfo);
            isChanged = true;
      }

      /// <summary>
      /// Chooses the island's Land key, then decodes and deserializes a List&lt;GroundData&gt;. A
      /// missing key leaves _rInfo unchanged.
      /// </summary>
      public void Island_LandInfo_Get(ELandType _eType, ref List<GroundData> _rInfo)
      {
            string strData = Key.Island_Sand_Land.ToString();
            switch (_eType)
            {
            case ELandType.Sand:
                  strData = Key.Island_Sand_Land.ToString();
                  break;
            case ELandType.Whale:
                  strData = Key.Island_Whale_Land.ToString();
                  break;
            case ELandType.Pirate:
                  strData = Key.Island_Pirate_Land.ToString();
                  break;
            case ELandType.BeigeRock:
                  strData = Key.Island_BeigeRock_Land.ToString();
                  break;
            case ELandType.Ice:
                  strData = Key.Island_Ice_Land.ToString();
                  break;
            }
            if (PlayerPrefs.HasKey(strData) == false)
            {
                  return;
            }

            string strVal = PlayerPrefs.GetString(strData);

            MemoryStream mStream = new MemoryStream(Convert.FromBase64String(strVal));
            BinaryFormatter bFormatter = new BinaryFormatter();
            _rInfo = (List<GroundData>)bFormatter.Deserialize(mStream);
      }

      /// <summary>
      /// Serializes the island's ground list into Base64 under the key chosen by the switch.
      /// </summary>
      public void Island_LandInfo_Set(ELandType _eType, List<GroundData> _info)
      {
            string strData = Key.Island_Sand_Land.ToString();
            switch (_eType)
            {
            case ELandType.Sand:
                  strData = Key.Island_Sand_Land.ToString();
                  break;
            case ELandType.Whale:
                  strData = Key.Island_Whale_Land.ToString();
                  break;
            case ELandType.Pirate:
                  strData = Key.Island_Pirate_Land.ToString();
                  break;
            case ELandType.BeigeRock:
                  strData = Key.Island_BeigeRock_Land.ToString();
                  break;
            case ELandType.Ice:
                  strData = Key.Island_Ice_Land.ToString();
                  break;
            }

            if (PlayerPrefs.HasKey(  strData ) == true)
            {
                  PlayerPrefs.DeleteKey( strData );
            }
            BinaryFormatter bFormatter = new BinaryFormatter();
            MemoryStream mStream = new MemoryStream();
            bFormatter.Serialize(mStream, _info);
            string strVal = Convert.ToBase64String(mStream.GetBuffer());

            PlayerPrefs.SetString(strData, strVal);
            isChanged = true;
      }

      /// <summary>
      /// Returns the island's raw Land text, or string.Empty when absent.
      /// </summary>
      public string Island_LandInfo_Get(ELandType _eType )
      {
            string strData = Key.Island_Sand_Land.ToString();
            switch (_eType)
            {
            case ELandType.Sand:
                  strData = Key.Island_Sand_Land.ToString();
                  break;
            case ELandType.Whale:
                  strData = Key.Island_Whale_Land.ToString();
                  break;
            case ELandType.Pirate:
                  strData = Key.Island_Pirate_Land.ToString();
                  break;
            case ELandType.BeigeRock:
                  strData = Key.Island_BeigeRock_Land.ToString();
                  break;
            case ELandType.Ice:
                  strData = Key.Island_Ice_Land.ToString();
                  break;
            }
            if (PlayerPrefs.HasKey(strData) == false)
            {
                  return string.Empty;
            }
            return PlayerPrefs.GetString( strData );
      }

      /// <summary>
      /// Writes pre-encoded ground text for the island. Empty input is ignored.
      /// </summary>
      public void Island_LandInfo_Set(ELandType _eType, string _strInfo)
      {
            if (string.IsNullOrEmpty(_strInfo) == true)
                  return;

            string strData = Key.Island_Sand_Land.ToString();
            switch (_eType)
            {
            case ELandType.Sand:
                  strData = Key.Island_Sand_Land.ToString();
                  break;
            case ELandType.Whale:
                  strData = Key.Island_Whale_Land.ToString();
                  break;
            case ELandType.Pirate:
                  strData = Key.Island_Pirate_Land.ToString();
                  break;
            case ELandType.BeigeRock:
                  strData = Key.Island_BeigeRock_Land.ToString();
                  break;
            case ELandType.Ice:
                  strData = Key.Island_Ice_Land.ToString();
                  break;
            }

            if (PlayerPrefs.HasKey(strData) == true)
            {
                  PlayerPrefs.DeleteKey(strData);
            }

            PlayerPrefs.SetString(strData, _strInfo);
            isChanged = true;
      }

      /// <summary>
      /// Chooses the island's Cats key, then decodes and deserializes a List&lt;CatData&gt;. A
      /// missing key leaves _rInfo unchanged.
      /// </summary>
      public void Island_CatInfo_Get(ELandType _eType, ref List<CatData> _rInfo)
      {
            string strData = Key.Island_Sand_Cats.ToString();
            switch (_eType)
            {
            case ELandType.Sand:
                  strData = Key.Island_Sand_Cats.ToString();
                  break;
            case ELandType.Whale:
                  strData = Key.Island_Whale_Cats.ToString();
                  break;
            case ELandType.Pirate:
                  strData = Key.Island_Pirate_Cats.ToString();
                  break;
            case ELandType.BeigeRock:
                  strData = Key.Island_BeigeRock_Cats.ToString();
                  break;
            case ELandType.Ice:
                  strData = Key.Island_Ice_Cats.ToString();
                  break;
            }
            if (PlayerPrefs.HasKey(strData) == false)
            {
                  return;
            }

            string strVal = PlayerPrefs.GetString(strData);

            MemoryStream mStream = new MemoryStream(Convert.FromBase64String(strVal));
            BinaryFormatter bFormatter = new BinaryFormatter();
            _rInfo = (List<CatData>)bFormatter.Deserialize(mStream);
      }

      /// <summary>
      /// Serializes the island's cat list into Base64 under the key chosen by the switch.
      /// </summary>
      public void Island_CatInfo_Set(ELandType _eType, List<CatData> _info)
      {
            string strData = Key.Island_Sand_Cats.ToString();
            switch (_eType)
            {
            case ELandType.Sand:
                  strData = Key.Island_Sand_Cats.ToString();
                  break;
            case ELandType.Whale:
                  strData = Key.Island_Whale_Cats.ToString();
                  break;
            case ELandType.Pirate:
                  strData = Key.Island_Pirate_Cats.ToString();
                  break;
            case ELandType.BeigeRock:
                  strData = Key.Island_BeigeRock_Cats.ToString();
                  break;
            case ELandType.Ice:
                  strData = Key.Island_Ice_Cats.ToString();
                  break;
            }

            if (PlayerPrefs.HasKey(strData) == true)
            {
                  PlayerPrefs.DeleteKey(strData);
            }
            BinaryFormatter bFormatter = new BinaryFormatter();
            MemoryStream mStream = new MemoryStream();
            bFormatter.Serialize(mStream, _info);
            string strVal = Convert.ToBase64String(mStream.GetBuffer());

            PlayerPrefs.SetString(strData, strVal);
            isChanged = true;
      }

      /// <summary>
      /// Returns the island's raw Cats text, or string.Empty when absent.
      /// </summary>
      public string Island_CatInfo_Get(ELandType _eType)
      {
            string strData = Key.Island_Sand_Cats.ToString();
            switch (_eType)
            {
            case ELandType.Sand:
                  strData = Key.Island_Sand_Cats.ToString();
                  break;
            case ELandType.Whale:
                  strData = Key.Island_Whale_Cats.ToString();
                  break;
            case ELandType.Pirate:
                  strData = Key.Island_Pirate_Cats.ToString();
                  break;
            case ELandType.BeigeRock:
                  strData = Key.Island_BeigeRock_Cats.ToString();
                  break;
            case ELandType.Ice:
                  strData = Key.Island_Ice_Cats.ToString();
                  break;
            }
            if (PlayerPrefs.HasKey(strData) == false)
            {
                  return string.Empty;
            }
            return PlayerPrefs.GetString(strData);
      }

      /// <summary>
      /// Writes pre-encoded cat text for the island. Empty input is ignored.
      /// </summary>
      public void Island_CatInfo_Set(ELandType _eType, string _strInfo)
      {
            if (string.IsNullOrEmpty(_strInfo) == true)
                  return;

            string strData = Key.Island_Sand_Cats.ToString();
            switch (_eType)
            {
            case ELandType.Sand:
                  strData = Key.Island_Sand_Cats.ToString();
                  break;
            case ELandType.Whale:
                  strData = Key.Island_Whale_Cats.ToString();
                  break;
            case ELandType.Pirate:
                  strData = Key.Island_Pirate_Cats.ToString();
                  break;
            case ELandType.BeigeRock:
                  strData = Key.Island_BeigeRock_Cats.ToString();
                  break;
            case ELandType.Ice:
                  strData = Key.Island_Ice_Cats.ToString();
                  break;
            }

            if (PlayerPrefs.HasKey(strData) == true)
            {
                  PlayerPrefs.DeleteKey(strData);
            }

            PlayerPrefs.SetString(strData, _strInfo);
            isChanged = true;
      }

      /// <summary>
      /// Deserializes the stored ulong[] into _rInfo. When the key is absent, _rInfo keeps whatever
      /// array or null the caller passed in.
      /// </summary>
      public void FishingHistory_Get(ref ulong[] _rInfo)
      {
            string key = Key.FishingHistory.ToString();
            if (PlayerPrefs.HasKey(key) == false)
            {
                  return;
            }

            string strVal = PlayerPrefs.GetString(key);

            MemoryStream mStream = new MemoryStream(Convert.FromBase64String(strVal));
            BinaryFormatter bFormatter = new BinaryFormatter();
            _rInfo = (ulong[])bFormatter.Deserialize(mStream);
      }

      /// <summary>
      /// Serializes the ulong[] and stores it as Base64, replacing any earlier history.
      /// </summary>
      public void FishingHistory_Set(ulong[] _Info)
      {
            string key = Key.FishingHistory.ToString();
            if (PlayerPrefs.HasKey(key) == true)
            {
                  PlayerPrefs.DeleteKey(key);
            }
            BinaryFormatter bFormatter = new BinaryFormatter();
            MemoryStream mStream = new MemoryStream();
            bFormatter.Serialize(mStream, _Info);
            string strVal = Convert.ToBase64String(mStream.GetBuffer());

            PlayerPrefs.SetString(key, strVal);
            isChanged = true;
      }

      /// <summary>
      /// Returns the raw Base64 history text, or string.Empty when absent.
      /// </summary>
      public string FishingHistory_Get()
      {
            string key = Key.FishingHistory.ToString();
            if (PlayerPrefs.HasKey(key) == false)
            {
                  return string.Empty;
            }
            return PlayerPrefs.GetString(key);
      }

      /// <summary>
      /// Writes pre-encoded history text. Empty input is ignored.
      /// </summary>
      public void FishingHistory_Set(string _strInfo)
      {
            if (string.IsNullOrEmpty(_strInfo) == true)
                  return;

            string key = Key.FishingHistory.ToString();
            if (PlayerPrefs.HasKey(key) == true)
            {
                  PlayerPrefs.DeleteKey(key);
            }

            PlayerPrefs.SetString(key, _strInfo);
            isChanged = true;
      }

      /// <summary>
      /// Same pattern as FishingHistory_Get, but reads the ClearHistory key.
      /// </summary>
      public void ClearHistory_Get(ref ulong[] _rInfo)
      {
            string key = Key.ClearHistory.ToString();
            if (PlayerPrefs.HasKey(key) == false)
            {
                  return;
            }

            string strVal = PlayerPrefs.GetString(key);

            MemoryStream mStream = new MemoryStream(Convert.FromBase64String(strVal));
            BinaryFormatter bFormatter = new BinaryFormatter();
            _rInfo = (ulong[])bFormatter.Deserialize(mStream);
      }

      /// <summary>
      /// Serializes the ulong[] under the ClearHistory key.
      /// </summary>
      public void ClearHistory_Set(ulong[] _Info)
      {
            string key = Key.ClearHistory.ToString();
            if (PlayerPrefs.HasKey(key) == true)
            {
                  PlayerPrefs.DeleteKey(key);
            }
            BinaryFormatter bFormatter = new BinaryFormatter();
            MemoryStream mStream = new MemoryStream();
            bFormatter.Serialize(mStream, _Info);
            string strVal = Convert.ToBase64String(mStream.GetBuffer());

            PlayerPrefs.SetString(key, strVal);
            isChanged = true;
      }

      /// <summary>
      /// Returns the raw ClearHistory text, or string.Empty when absent.
      /// </summary>
      public string ClearHistory_Get()
      {
            string key = Key.ClearHistory.ToString();
            if (PlayerPrefs.HasKey(key) == false)
            {
                  return string.Empty;
            }
            return PlayerPrefs.GetString(key);
      }

      /// <summary>
      /// Writes pre-encoded ClearHistory text. Empty input is ignored.
      /// </summary>
      public void ClearHistory_Set(string _strInfo)
      {
            if (string.IsNullOrEmpty(_strInfo) == true)
                  return;

            string key = Key.ClearHistory.ToString();
            if (PlayerPrefs.HasKey(key) == true)
            {
                  PlayerPrefs.DeleteKey(key);
            }

            PlayerPrefs.SetString(key, _strInfo);
            isChanged = true;
      }

      /// <summary>
      /// DateTime is a struct, so when the key is missing the value the caller passed in, for
      /// example default(DateTime), is what comes back. Otherwise the stored bytes are unboxed as
      /// DateTime.
      /// </summary>
      public void Island_ClearTime_Get(ELandType _eType, ref DateTime _rInfo)
      {
            string strData = Key.Island_Sand_ClearTime.ToString();
            switch (_eType)
            {
            case ELandType.Sand:
                  strData = Key.Island_Sand_ClearTime.ToString();
                  break;
            case ELandType.Whale:
                  strData = Key.Island_Whale_ClearTime.ToString();
                  break;
            case ELandType.Pirate:
                  strData = Key.Island_Pirate_ClearTime.ToString();
                  break;
            case ELandType.BeigeRock:
                  strData = Key.Island_BeigeRock_ClearTime.ToString();
                  break;
            case ELandType.Ice:
                  strData = Key.Island_Ice_ClearTime.ToString();
                  break;
            }
            if (PlayerPrefs.HasKey(strData) == false)
            {
                  return;
            }

            string strVal = PlayerPrefs.GetString(strData);

            MemoryStream mStream = new MemoryStream(Convert.FromBase64String(strVal));
            BinaryFormatter bFormatter = new BinaryFormatter();
            _rInfo = (DateTime)bFormatter.Deserialize(mStream);
      }

      /// <summary>
      /// Stores the time supplied by the caller, unlike the PortRewardTime and daily reward
      /// setters, which take the current time from TimeManager.
      /// </summary>
      public void Island_ClearTime_Set(ELandType _eType, DateTime _info)
      {
            string strData = Key.Island_Sand_ClearTime.ToString();
            switch (_eType)
            {
            case ELandType.Sand:
                  strData = Key.Island_Sand_ClearTime.ToString();
                  break;
            case ELandType.Whale:
                  strData = Key.Island_Whale_ClearTime.ToString();
                  break;
            case ELandType.Pirate:
                  strData = Key.Island_Pirate_ClearTime.ToString();
                  break;
            case ELandType.BeigeRock:
                  strData = Key.Island_BeigeRock_ClearTime.ToString();
                  break;
            case ELandType.Ice:
                  strData = Key.Island_Ice_ClearTime.ToString();
                  break;
            }

            if (PlayerPrefs.HasKey(strData) == true)
            {
                  PlayerPrefs.DeleteKey(strData);
            }
            BinaryFormatter bFormatter = new BinaryFormatter();
            MemoryStream mStream = new MemoryStream();
            bFormatter.Serialize(mStream, _info);
            string strVal = Convert.ToBase64String(mStream.GetBuffer());

            PlayerPrefs.SetString(strData, strVal);
            isChanged = true;
      }

      /// <summary>
      /// Returns the island's raw ClearTime text, or string.Empty when absent.
      /// </summary>
      public string Island_ClearTime_Get(ELandType _eType)
      {
            string strData = Key.Island_Sand_ClearTime.ToString();
            switch (_eType)
            {
            case ELandType.Sand:
                  strData = Key.Island_Sand_ClearTime.ToString();
                  break;
            case ELandType.Whale:
                  strData = Key.Island_Whale_ClearTime.ToString();
                  break;
            case ELandType.Pirate:
                  strData = Key.Island_Pirate_ClearTime.ToString();
                  break;
            case ELandType.BeigeRock:
                  strData = Key.Island_BeigeRock_ClearTime.ToString();
                  break;
            case ELandType.Ice:
                  strData = Key.Island_Ice_ClearTime.ToString();
                  break;
            }
            if (PlayerPrefs.HasKey(strData) == false)
            {
                  return string.Empty;
            }
            return PlayerPrefs.GetString(strData);
      }

      /// <summary>
      /// Writes pre-encoded ClearTime text for the island. Empty input is ignored.
      /// </summary>
      public void Island_ClearTime_Set(ELandType _eType, string _strInfo)
      {
            if (string.IsNullOrEmpty(_strInfo) == true)
                  return;

            string strData = Key.Island_Sand_ClearTime.ToString();
            switch (_eType)
            {
            case ELandType.Sand:
                  strData = Key.Island_Sand_ClearTime.ToString();
                  break;
            case ELandType.Whale:
                  strData = Key.Island_Whale_ClearTime.ToString();
                  break;
            case ELandType.Pirate:
                  strData = Key.Island_Pirate_ClearTime.ToString();
                  break;
            case ELandType.BeigeRock:
                  strData = Key.Island_BeigeRock_ClearTime.ToString();
                  break;
            case ELandType.Ice:
                  strData = Key.Island_Ice_ClearTime.ToString();
                  break;
            }

            if (PlayerPrefs.HasKey(strData) == true)
            {
                  PlayerPrefs.DeleteKey(strData);
            }

            PlayerPrefs.SetString(strData, _strInfo);
            isChanged = true;
      }



      /// <summary>
      /// Reads the island's port reward stamp into _rInfo. A missing key leaves the caller's value
      /// unchanged.
      /// </summary>
      public void Island_PortRewardTime_Get(ELandType _eType, ref DateTime _rInfo)
      {
            string strData = Key.Island_Sand_PortRewardTime.ToString();
            switch (_eType)
            {
            case ELandType.Sand:
                  strData = Key.Island_Sand_PortRewardTime.ToString();
                  break;
            case ELandType.Whale:
                  strData = Key.Island_Whale_PortRewardTime.ToString();
                  break;
            case ELandType.Pirate:
                  strData = Key.Island_Pirate_PortRewardTime.ToString();
                  break;
            case ELandType.BeigeRock:
                  strData = Key.Island_BeigeRock_PortRewardTime.ToString();
                  break;
            case ELandType.Ice:
                  strData = Key.Island_Ice_PortRewardTime.ToString();
                  break;
            }
            if (PlayerPrefs.HasKey(strData) == false)
            {
                  return;
            }

            string strVal = PlayerPrefs.GetString(strData);

            MemoryStream mStream = new MemoryStream(Convert.FromBase64String(strVal));
            BinaryFormatter bFormatter = new BinaryFormatter();
            _rInfo = (DateTime)bFormatter.Deserialize(mStream);
      }

      /// <summary>
      /// Takes no time argument and stamps whatever TimeManager's GetRealTime returns at the call.
      /// The getter unboxes the stored object as DateTime, so the pair only round-trips while
      /// GetRealTime yields a DateTime.
      /// </summary>
      public void Island_PortRewardTime_Set(ELandType _eType )
      {
            string strData = Key.Island_Sand_PortRewardTime.ToString();
            switch (_eType)
            {
            case ELandType.Sand:
                  strData = Key.Island_Sand_PortRewardTime.ToString();
                  break;
            case ELandType.Whale:
                  strData = Key.Island_Whale_PortRewardTime.ToString();
                  break;
            case ELandType.Pirate:
                  strData = Key.Island_Pirate_PortRewardTime.ToString();
                  break;
            case ELandType.BeigeRock:
                  strData = Key.Island_BeigeRock_PortRewardTime.ToString();
                  break;
            case ELandType.Ice:
                  strData = Key.Island_Ice_PortRewardTime.ToString();
                  break;
            }

            if (PlayerPrefs.HasKey(strData) == true)
            {
                  PlayerPrefs.DeleteKey(strData);
            }
            BinaryFormatter bFormatter = new BinaryFormatter();
            MemoryStream mStream = new MemoryStream();
            // GetRealTime is read once here, so the stamp reflects the moment of this call, not
            // the moment of the next Save.
            bFormatter.Serialize(mStream, MonoSingleton<TimeManager>.instance.GetRealTime );
            string strVal = Convert.ToBase64String(mStream.GetBuffer());

            PlayerPrefs.SetString(strData, strVal);
            isChanged = true;
      }

      /// <summary>
      /// Returns the island's raw PortRewardTime text, or string.Empty when absent.
      /// </summary>
      public string Island_PortRewardTime_Get(ELandType _eType)
      {
            string strData = Key.Island_Sand_PortRewardTime.ToString();
            switch (_eType)
            {
            case ELandType.Sand:
                  strData = Key.Island_Sand_PortRewardTime.ToString();
                  break;
            case ELandType.Whale:
                  strData = Key.Island_Whale_PortRewardTime.ToString();
                  break;
            case ELandType.Pirate:
                  strData = Key.Island_Pirate_PortRewardTime.ToString();
                  break;
            case ELandType.BeigeRock:
                  strData = Key.Island_BeigeRock_PortRewardTime.ToString();
                  break;
            case ELandType.Ice:
                  strData = Key.Island_Ice_PortRewardTime.ToString();
                  break;
            }
            if (PlayerPrefs.HasKey(strData) == false)
            {
                  return string.Empty;
            }
            return PlayerPrefs.GetString(strData);
      }

      /// <summary>
      /// Writes pre-encoded PortRewardTime text for the island. Empty input is ignored.
      /// </summary>
      public void Island_PortRewardTime_Set(ELandType _eType, string _strInfo)
      {
            if (string.IsNullOrEmpty(_strInfo) == true)
                  return;

            string strData = Key.Island_Sand_PortRewardTime.ToString();
            switch (_eType)
            {
            case ELandType.Sand:
                  strData = Key.Island_Sand_PortRewardTime.ToString();
                  break;
            case ELandType.Whale:
                  strData = Key.Island_Whale_PortRewardTime.ToString();
                  break;
            case ELandType.Pirate:
                  strData = Key.Island_Pirate_PortRewardTime.ToString();
                  break;
            case ELandType.BeigeRock:
                  strData = Key.Island_BeigeRock_PortRewardTime.ToString();
                  break;
            case ELandType.Ice:
                  strData = Key.Island_Ice_PortRewardTime.ToString();
                  break;
            }

            if (PlayerPrefs.HasKey(strData) == true)
            {
                  PlayerPrefs.DeleteKey(strData);
            }

            PlayerPrefs.SetString(strData, _strInfo);
            isChanged = true;
      }

      /// <summary>
      /// Replaces _rInfo with a newly deserialized AdoptCatData when the island's key exists.
      /// Otherwise it leaves the caller's object untouched.
      /// </summary>
      public void Island_AdoptData_Get(ELandType _eType, ref AdoptCatData _rInfo)
      {
            string strData = Key.Island_Sand_AdoptData.ToString();
            switch (_eType)
            {
            case ELandType.Sand:
                  strData = Key.Island_Sand_AdoptData.ToString();
                  break;
            case ELandType.Whale:
                  strData = Key.Island_Whale_AdoptData.ToString();
                  break;
            case ELandType.Pirate:
                  strData = Key.Island_Pirate_AdoptData.ToString();
                  break;
            case ELandType.BeigeRock:
                  strData = Key.Island_BeigeRock_AdoptData.ToString();
                  break;
            case ELandType.Ice:
                  strData = Key.Island_Ice_AdoptData.ToString();
                  break;
            }
            if (PlayerPrefs.HasKey(strData) == false)
            {
                  return;
            }

            string strVal = PlayerPrefs.GetString(strData);

            MemoryStream mStream = new MemoryStream(Convert.FromBase64String(strVal));
            BinaryFormatter bFormatter = new BinaryFormatter();
            _rInfo = (AdoptCatData)bFormatter.Deserialize(mStream);
      }

      /// <summary>
      /// Serializes one AdoptCatData object for the island under the key chosen by the switch.
      /// </summary>
      public void Island_AdoptData_Set(ELandType _eType, AdoptCatData _info)
      {
            string strData = Key.Island_Sand_AdoptData.ToString();
            switch (_eType)
            {
            case ELandType.Sand:
                  strData = Key.Island_Sand_AdoptData.ToString();
                  break;
            case ELandType.Whale:
                  strData = Key.Island_Whale_AdoptData.ToString();
                  break;
            case ELandType.Pirate:
                  strData = Key.Island_Pirate_AdoptData.ToString();
                  break;
            case ELandType.BeigeRock:
                  strData = Key.Island_BeigeRock_AdoptData.ToString();
                  break;
            case ELandType.Ice:
                  strData = Key.Island_Ice_AdoptData.ToString();
                  break;
            }

            if (PlayerPrefs.HasKey(strData) == true)
            {
                  PlayerPrefs.DeleteKey(strData);
            }
            BinaryFormatter bFormatter = new BinaryFormatter();
            MemoryStream mStream = new MemoryStream();
            bFormatter.Serialize(mStream, _info);
            string strVal = Convert.ToBase64String(mStream.GetBuffer());

            PlayerPrefs.SetString(strData, strVal);
            isChanged = true;
      }

      /// <summary>
      /// Returns the island's raw AdoptData text, or string.Empty when absent.
      /// </summary>
      public string Island_AdoptData_Get(ELandType _eType)
      {
            string strData = Key.Island_Sand_AdoptData.ToString();
            switch (_eType)
            {
            case ELandType.Sand:
                  strData = Key.Island_Sand_AdoptData.ToString();
                  break;
            case ELandType.Whale:
                  strData = Key.Island_Whale_AdoptData.ToString();
                  break;
            case ELandType.Pirate:
                  strData = Key.Island_Pirate_AdoptData.ToString();
                  break;
            case ELandType.BeigeRock:
                  strData = Key.Island_BeigeRock_AdoptData.ToString();
                  break;
            case ELandType.Ice:
                  strData = Key.Island_Ice_AdoptData.ToString();
                  break;
            }
            if (PlayerPrefs.HasKey(strData) == false)
            {
                  return string.Empty;
            }
            return PlayerPrefs.GetString(strData);
      }

      /// <summary>
      /// Writes pre-encoded AdoptData text for the island. Empty input is ignored.
      /// </summary>
      public void Island_AdoptData_Set(ELandType _eType, string _strInfo)
      {
            if (string.IsNullOrEmpty(_strInfo) == true)
                  return;

            string strData = Key.Island_Sand_AdoptData.ToString();
            switch (_eType)
            {
            case ELandType.Sand:
                  strData = Key.Island_Sand_AdoptData.ToString();
                  break;
            case ELandType.Whale:
                  strData = Key.Island_Whale_AdoptData.ToString();
                  break;
            case ELandType.Pirate:
                  strData = Key.Island_Pirate_AdoptData.ToString();
                  break;
            case ELandType.BeigeRock:
                  strData = Key.Island_BeigeRock_AdoptData.ToString();
                  break;
            case ELandType.Ice:
                  strData = Key.Island_Ice_AdoptData.ToString();
                  break;
            }

            if (PlayerPrefs.HasKey(strData) == true)
            {
                  PlayerPrefs.DeleteKey(strData);
            }

            PlayerPrefs.SetString(strData, _strInfo);
            isChanged = true;
      }

      /// <summary>
      /// Stores the enum's numeric value, not its name, so reordering or renumbering ELanguage
      /// changes which language an already saved number means.
      /// </summary>
      public void Language_Set( ELanguage eLanguage )
      {
            string key = Key.GameLanguage.ToString();
            if (PlayerPrefs.HasKey(key) == true)
            {
                  PlayerPrefs.DeleteKey(key);
            }
            PlayerPrefs.SetInt(key, (int)eLanguage );
            isChanged = true;
      }

      /// <summary>
      /// Returns ELanguage.None when nothing is stored. Otherwise the stored int is cast back
      /// without validation, so a number outside ELanguage comes back as an unnamed enum value.
      /// </summary>
      public ELanguage Language_Get()
      {
            string key = Key.GameLanguage.ToString();
            if (PlayerPrefs.HasKey(key) == false)
            {
                  return ELanguage.None;
            }
            return (ELanguage)PlayerPrefs.GetInt(key);
      }

      /// <summary>
      /// _bgm picks the key: true writes Sound_BGM and false writes Sound_Effect. The on state is
      /// stored as 1 and off as 0. For example, Sound_Set(false, false) writes 0 under
      /// Sound_Effect.
      /// </summary>
      public void Sound_Set( bool _bgm, bool _on )
      {
            string key = _bgm ? Key.Sound_BGM.ToString() : Key.Sound_Effect.ToString();
            if (PlayerPrefs.HasKey(key) == true)
            {
                  PlayerPrefs.DeleteKey(key);
            }
            PlayerPrefs.SetInt(key, _on ? 1 : 0 );
            isChanged = true;
      }

      /// <summary>
      /// Returns true when the chosen key is absent, so sound starts enabled. A stored value below
      /// 1 reads as false: 0 gives off and 1 gives on.
      /// </summary>
      public bool Sound_Get( bool _bgm )
      {
            string key = _bgm ? Key.Sound_BGM.ToString() : Key.Sound_Effect.ToString();
            if (PlayerPrefs.HasKey(key) == false)
            {
                  return true;
            }
            return PlayerPrefs.GetInt(key) < 1 ? false : true;
      }

      /// <summary>
      /// Stores the float as given, with no clamping to any range.
      /// </summary>
      public void Sound_BGM_Volum_Set(float _val)
      {
            string key = Key.Sound_BGM_Volum.ToString();
            if (PlayerPrefs.HasKey(key) == true)
            {
                  PlayerPrefs.DeleteKey(key);
            }
            PlayerPrefs.SetFloat(key, _val);
            isChanged = true;
      }

      /// <summary>
      /// Returns 1.0f when no volume has been saved, for example on first launch or after
      /// DeleteAll.
      /// </summary>
      public float Sound_BGM_Volum_Get()
      {
            string key = Key.Sound_BGM_Volum.ToString();
            if (PlayerPrefs.HasKey(key) == false)
            {
                  return 1.0f;
            }
            return PlayerPrefs.GetFloat(key );
      }

      /// <summary>
      /// Returns true when absent. A stored value below 1 gives false.
      /// </summary>
      public bool Push_Get()
      {
            string key = Key.Push.ToString();
            if (PlayerPrefs.HasKey(key) == false)
            {
                  return true;
            }
            return PlayerPrefs.GetInt(key) < 1 ? false : true;
      }

      /// <summary>
      /// Writes 1 for on and 0 for off.
      /// </summary>
      public void Push_Set(bool _on)
      {
            string key = Key.Push.ToString();
            if (PlayerPrefs.HasKey(key) == true)
            {
                  PlayerPrefs.DeleteKey(key);
            }
            PlayerPrefs.SetInt(key, _on ? 1 : 0);
            isChanged = true;
      }

      /// <summary>
      /// Returns true when absent. A stored value below 1 gives false.
      /// </summary>
      public bool ShakeEffect_Get()
      {
            string key = Key.ShakeEffect.ToString();
            if (PlayerPrefs.HasKey(key) == false)
            {
                  return true;
            }
            return PlayerPrefs.GetInt(key) < 1 ? false : true;
      }

      /// <summary>
      /// Writes 1 for on and 0 for off.
      /// </summary>
      public void ShakeEffect_Set(bool _on)
      {
            string key = Key.ShakeEffect.ToString();
            if (PlayerPrefs.HasKey(key) == true)
            {
                  PlayerPrefs.DeleteKey(key);
            }
            PlayerPrefs.SetInt(key, _on ? 1 : 0);
            isChanged = true;
      }

      /// <summary>
      /// Replaces _rInfo with the deserialized product list when the key exists. If the key is
      /// missing, the caller's list is left as it was.
      /// </summary>
      public void NonConsumablePurchasedList_Get(ref List<EProductType> _rInfo)
      {
            string key = Key.NonConsumablePurchasedList.ToString();
            if (PlayerPrefs.HasKey(key) == false)
            {
                  return;
            }

            string strVal = PlayerPrefs.GetString(key);

            MemoryStream mStream = new MemoryStream(Convert.FromBase64String(strVal));
            BinaryFormatter bFormatter = new BinaryFormatter();
            _rInfo = (List<EProductType>)bFormatter.Deserialize(mStream);
      }

      /// <summary>
      /// Serializes the whole product list and stores it as Base64, replacing the earlier list.
      /// </summary>
      public void NonConsumablePurchasedList_Set(List<EProductType> _info)
      {
            string key = Key.NonConsumablePurchasedList.ToString();
            if (PlayerPrefs.HasKey(key) == true)
            {
                  PlayerPrefs.DeleteKey(key);
            }

            BinaryFormatter bFormatter = new BinaryFormatter();
            MemoryStream mStream = new MemoryStream();
            bFormatter.Serialize(mStream, _info);
            string strVal = Convert.ToBase64String(mStream.GetBuffer());

            PlayerPrefs.SetString(key, strVal);
            isChanged = true;
      }

      /// <summary>
      /// Returns the raw purchased-list text, or string.Empty when absent.
      /// </summary>
      public string NonConsumablePurchasedList_Get()
      {
            string key = Key.NonConsumablePurchasedList.ToString();
            if (PlayerPrefs.HasKey(key) == false)
            {
                  return string.Empty;
            }
            return PlayerPrefs.GetString(key);
      }

      /// <summary>
      /// Writes pre-encoded purchased-list text. Empty input is ignored.
      /// </summary>
      public void NonConsumablePurchasedList_Set(string _strInfo)
      {
            if (string.IsNullOrEmpty(_strInfo) == true)
                  return;

            string key = Key.NonConsumablePurchasedList.ToString();
            if (PlayerPrefs.HasKey(key) == true)
            {
                  PlayerPrefs.DeleteKey(key);
            }

            PlayerPrefs.SetString(key, _strInfo);
            isChanged = true;
      }

      /// <summary>
      /// Takes no argument and stamps the current TimeManager GetRealTime value under
      /// DailyShareRewardTime.
      /// </summary>
      public void DailyShareReward_Set()
      {
            string key = Key.DailyShareRewardTime.ToString();
            if (PlayerPrefs.HasKey(key) == true)
            {
                  PlayerPrefs.DeleteKey(key);
            }

            BinaryFormatter bFormatter = new BinaryFormatter();
            MemoryStream mStream = new MemoryStream();
            bFormatter.Serialize(mStream,  MonoSingleton<TimeManager>.instance.GetRealTime );
            string strVal = Convert.ToBase64String(mStream.GetBuffer());

            PlayerPrefs.SetString(key, strVal );
            isChanged = true;
      }

      /// <summary>
      /// Fills _rInfo from the stored stamp. A missing key leaves the caller's DateTime unchanged.
      /// </summary>
      public void DailyShareReward_Get(ref DateTime _rInfo)
      {
            string key = Key.DailyShareRewardTime.ToString();
            if (PlayerPrefs.HasKey(key) == false)
            {
                  return;
            }

            string strVal = PlayerPrefs.GetString(key);

            MemoryStream mStream = new MemoryStream(Convert.FromBase64String(strVal));
            BinaryFormatter bFormatter = new BinaryFormatter();
            _rInfo = (DateTime)bFormatter.Deserialize(mStream);
      }

      /// <summary>
      /// Writes pre-encoded stamp text. Empty input is ignored.
      /// </summary>
      public void DailyShareReward_Set(string _info)
      {
            if (string.IsNullOrEmpty(_info) == true)
                  return;

            string key = Key.DailyShareRewardTime.ToString();
            if (PlayerPrefs.HasKey(key) == true)
            {
                  PlayerPrefs.DeleteKey(key);
            }

            PlayerPrefs.SetString(key, _info );
            isChanged = true;
      }

      /// <summary>
      /// Returns the raw stamp text, or string.Empty when absent.
      /// </summary>
      public string DailyShareReward_Get()
      {
            string key = Key.DailyShareRewardTime.ToString();
            if (PlayerPrefs.HasKey(key) == false)
            {
                  return string.Empty;
            }
            return PlayerPrefs.GetString(key);
      }

      /// <summary>
      /// Stamps the current TimeManager GetRealTime value under DailyRewardTime; the time is read
      /// at the call.
      /// </summary>
      public void DailyReward_Set()
      {
            string key = Key.DailyRewardTime.ToString();
            if (PlayerPrefs.HasKey(key) == true)
            {
                  PlayerPrefs.DeleteKey(key);
            }

            BinaryFormatter bFormatter = new BinaryFormatter();
            MemoryStream mStream = new MemoryStream();
            bFormatter.Serialize(mStream, MonoSingleton<TimeManager>.instance.GetRealTime);
            string strVal = Convert.ToBase64String(mStream.GetBuffer());

            PlayerPrefs.SetString(key, strVal);
            isChanged = true;
      }

      /// <summary>
      /// Fills _rInfo from the stored DailyRewardTime stamp. A missing key leaves the caller's
      /// value unchanged.
      /// </summary>
      public void DailyReward_Get(ref DateTime _rInfo)
      {
            string key = Key.DailyRewardTime.ToString();
            if (PlayerPrefs.HasKey(key) == false)
            {
                  return;
            }

            string strVal = PlayerPrefs.GetString(key);

            MemoryStream mStream = new MemoryStream(Convert.FromBase64String(strVal));
            BinaryFormatter bFormatter = new BinaryFormatter();
            _rInfo = (DateTime)bFormatter.Deserialize(mStream);
      }

      /// <summary>
      /// Writes pre-encoded DailyRewardTime text. Empty input is ignored.
      /// </summary>
      public void DailyReward_Set(string _info)
      {
            if (string.IsNullOrEmpty(_info) == true)
                  return;

            string key = Key.DailyRewardTime.ToString();
            if (PlayerPrefs.HasKey(key) == true)
            {
                  PlayerPrefs.DeleteKey(key);
            }

            PlayerPrefs.SetString(key, _info);
            isChanged = true;
      }

      /// <summary>
      /// Returns the raw DailyRewardTime text, or string.Empty when absent.
      /// </summary>
      public string DailyReward_Get()
      {
            string key = Key.DailyRewardTime.ToString();
            if (PlayerPrefs.HasKey(key) == false)
            {
                  return string.Empty;
            }
            return PlayerPrefs.GetString(key);
      }

      /// <summary>
      /// Stores any int as given. What the number counts is up to the callers.
      /// </summary>
      public void RequestReview_Set( int _info)
      {
            string key = Key.RequestReview.ToString();
            if (PlayerPrefs.HasKey(key) == true)
            {
                  PlayerPrefs.DeleteKey(key);
            }

            PlayerPrefs.SetInt( key , _info );
            isChanged = true;
      }

      /// <summary>
      /// Uses the default-value overload, so an absent key reads as 0 without a HasKey check.
      /// </summary>
      public int RequestReview_Get()
      {
            string key = Key.RequestReview.ToString();
            
            return PlayerPrefs.GetInt(key, 0);
      }

      /// <summary>
      /// Not a pure read: the first call on fresh storage returns true and writes the Tutorial key,
      /// and every later call returns false. Once the key is saved, that holds across restarts
      /// until DeleteAll or DeleteKey removes it, after which the next call returns true again.
      /// </summary>
      public bool Tutorial_Get()
      {
            string key = Key.Tutorial.ToString();
            if (PlayerPrefs.HasKey(key) == true)
            {                  
                  return false;
            }

            // The presence of the key is the marker; the value 0 itself is never read.
            PlayerPrefs.SetInt(key, 0 );
            isChanged = true;

            return true;
      }
}

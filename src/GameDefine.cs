/*
 * Holds static game-tuning values (build costs and times, refresh intervals, button colours) and
 * lookup helpers that turn currency, land, fish and building enums into icon names, numeric values
 * and text keys. Everything is static and has no shared runtime state, so any call works in any
 * order. The tuning fields are public and writable, so other code can change them at runtime.
 */
using UnityEngine;
public class GameDefine
{
    //祭壇的鱼要几天换一次
    public static int AltarFishChangeDays = 2;
    //立即建造，每小时话费多少鱼
    public static int FastBuildCostForHour = 60;
    //建造二楼要比建造一楼价格贵多少
    public static int F1BuildHigherCost = 1500;
    //建造三楼要比建造二楼价格贵多少
    public static int F2BuildHigherCost = 2000;
    //建造一楼要花多久(小时)
    public static float F1BuildTimeH = 1f;
    //建造二楼要花多久(小时)
    public static float F2BuildTimeH = 1.5f;
    //建造三楼要花多久(小时)
    public static float F3BuildTimeH = 2f;
    //领养所多久收容一批猫(小时)
    public static int AdoptCatRefreshTimeH = 3;
    //靠港的船多久回来一次(小时)
    public static int GetPortRewardWaitingTimeH = 3;

    /// <summary>
    /// Each component is divided by 255f to turn a 0–255 channel value into Unity's 0–1 float
    /// range; for example, 172 / 255f ≈ 0.675.
    /// </summary>
    public static Color YesBtnColor = new Color(255 / 255f, 172 / 255f, 172 / 255f);
    public static Color NoBtnColor = new Color(195f / 255f, 213f / 255f, 1f);

    /// <summary>
    /// 取得货币Icon名
    /// </summary>
    public static string GetCurrencyImgName(ECurrencyType _type)
    {
        // Any currency type without its own case falls back to the fish icon, so a newly added
        // currency shows the fish icon until it gets a case here.
        switch (_type)
        {
            case ECurrencyType.Fish:
                return "Goods_Fish";
            case ECurrencyType.Pearl:
                return "Goods_Pearl";
            default:
                return "Goods_Fish";
        }
    }
    /// <summary>
    /// 特殊猫的起始ID
    /// </summary>
    public static int GetSpecialCatStartId(ELandType _type)
    {
        // Each listed land type starts its ID block at a multiple of 100, from 100 up to 500; any
        // other land type returns 0.
        switch (_type)
        {
            case ELandType.Sand:
                return 100;
            case ELandType.Whale:
                return 200;
            case ELandType.Pirate:
                return 300;
            case ELandType.BeigeRock:
                return 400;
            case ELandType.Ice:
                return 500;
            default:
                return 0;
        }
    }
    /// <summary>
    /// 鱼换算成的总价
    /// </summary>
    public static int GetFishValue(EFISH_TYPE _type)
    {
        // The value doubles with each tier, so Type_n is worth 2^n; for example, Type_5 gives 32
        // and Type_13 gives 8192. An unlisted fish type is worth 0.
        switch (_type)
        {
            case EFISH_TYPE.Type_1:
                return 2;
            case EFISH_TYPE.Type_2:
                return 4;
            case EFISH_TYPE.Type_3:
                return 8;
            case EFISH_TYPE.Type_4:
                return 16;
            case EFISH_TYPE.Type_5:
                return 32;
            case EFISH_TYPE.Type_6:
                return 64;
            case EFISH_TYPE.Type_7:
                return 128;
            case EFISH_TYPE.Type_8:
                return 256;
            case EFISH_TYPE.Type_9:
                return 512;
            case EFISH_TYPE.Type_10:
                return 1024;
            case EFISH_TYPE.Type_11:
                return 2048;
            case EFISH_TYPE.Type_12:
                return 4096;
            case EFISH_TYPE.Type_13:
                return 8192;
            default:
                return 0;
        }
    }
    /// <summary>
    /// 鱼的图片
    /// </summary>
    public static string GetFishSpriteName(EFISH_TYPE _type)
    {
        // Sprite names are two-digit, zero-padded numbers one below the type number; for example,
        // Type_1 gives "00" and Type_11 gives "10". An unlisted type gets "bubble".
        switch (_type)
        {
            case EFISH_TYPE.Type_1:
                return "00";
            case EFISH_TYPE.Type_2:
                return "01";
            case EFISH_TYPE.Type_3:
                return "02";
            case EFISH_TYPE.Type_4:
                return "03";
            case EFISH_TYPE.Type_5:
                return "04";
            case EFISH_TYPE.Type_6:
                return "05";
            case EFISH_TYPE.Type_7:
                return "06";
            case EFISH_TYPE.Type_8:
                return "07";
            case EFISH_TYPE.Type_9:
                return "08";
            case EFISH_TYPE.Type_10:
                return "09";
            case EFISH_TYPE.Type_11:
                return "10";
            case EFISH_TYPE.Type_12:
                return "11";
            case EFISH_TYPE.Type_13:
                return "12";
            default:
                return "bubble";
        }
    }
    /// <summary>
    /// 取得建筑名稱
    /// </summary>
    public static string GetBuildingName(EBuildingType _type)
    {
        // The key is built from the enum member's name, so a member named X yields "Name_X", and
        // renaming a member changes its key.
        return string.Format("Name_{0}", _type.ToString());
    }
    /// <summary>
    /// 取得建筑简介
    /// </summary>
    public static string GetBuildingExplain(EBuildingType _type)
    {
        // This follows the same pattern as the name key but with the "Explain_" prefix, so a
        // member named X yields "Explain_X".
        return string.Format("Explain_{0}", _type.ToString());
    }
}

/*
 * Pins GameDefine's lookups at their ends: the first and last enum values, and a cast of 99, which
 * each lookup meets with a fallback of 0, "bubble" or the fish icon; Rod, like Fish, also shows
 * the fish icon.
 */
using UnityEngine;
using Xunit;

public class GameDefineTests
{
    [Fact]
    public void FishValueAndSprite()
    {
        // Type_1 gives 2 and Type_13 gives 8192, which is 2 to the 13th; the sprite names run from
        // "00" to "12", the enum's zero-based index in two digits.
        Assert.Equal(2, GameDefine.GetFishValue(EFISH_TYPE.Type_1));
        Assert.Equal(8192, GameDefine.GetFishValue(EFISH_TYPE.Type_13));
        Assert.Equal(0, GameDefine.GetFishValue((EFISH_TYPE)99));
        Assert.Equal("00", GameDefine.GetFishSpriteName(EFISH_TYPE.Type_1));
        Assert.Equal("12", GameDefine.GetFishSpriteName(EFISH_TYPE.Type_13));
        Assert.Equal("bubble", GameDefine.GetFishSpriteName((EFISH_TYPE)99));
    }

    [Fact]
    public void SpecialCatStartIdAndCurrencyIcon()
    {
        Assert.Equal(100, GameDefine.GetSpecialCatStartId(ELandType.Sand));
        Assert.Equal(500, GameDefine.GetSpecialCatStartId(ELandType.Ice));
        Assert.Equal(0, GameDefine.GetSpecialCatStartId((ELandType)99));
        Assert.Equal("Goods_Pearl", GameDefine.GetCurrencyImgName(ECurrencyType.Pearl));
        Assert.Equal("Goods_Fish", GameDefine.GetCurrencyImgName(ECurrencyType.Fish));
        Assert.Equal("Goods_Fish", GameDefine.GetCurrencyImgName(ECurrencyType.Rod));
    }

    [Fact]
    public void BuildingTextKeys()
    {
        Assert.Equal("Name_Port", GameDefine.GetBuildingName(EBuildingType.Port));
        Assert.Equal("Explain_Altar", GameDefine.GetBuildingExplain(EBuildingType.Altar));
    }
}

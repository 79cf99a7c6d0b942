// The currencies that LocalDataManager keeps
public enum ECurrencyType
{
    Fish,
    Pearl,
    Swap,
    Rod,
    Nets,
}

// The islands
public enum ELandType
{
    Sand,
    Whale,
    Pirate,
    BeigeRock,
    Ice,
}

// The fish tiers
public enum EFISH_TYPE
{
    Type_1,
    Type_2,
    Type_3,
    Type_4,
    Type_5,
    Type_6,
    Type_7,
    Type_8,
    Type_9,
    Type_10,
    Type_11,
    Type_12,
    Type_13,
}

// The buildings
public enum EBuildingType
{
    Altar,
    Adopt,
    Port,
}

public enum ELanguage
{
    None,
    English,
    Korean,
    Chinese,
}

// The non-consumable products
public enum EProductType
{
    no_adsbox,
    facebook,
}

public enum EPurchaseResult
{
    Approved,
    Failed,
}

public enum Sound_Fx
{
    popup,
    button,
}

using System;

// A ground tile (saved per island by LocalDataManager)
[Serializable]
public class GroundData
{
}

// A cat (saved per island by LocalDataManager)
[Serializable]
public class CatData
{
}

// The adoption centre's cats (saved per island by LocalDataManager)
[Serializable]
public class AdoptCatData
{
}

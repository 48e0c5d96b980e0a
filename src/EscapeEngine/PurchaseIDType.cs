namespace EscapeEngine
{
    public enum PurchaseIDType
    {
        Pack1,
        Pack2,
        Pack3,
        RemoveAds,
        AllPacks
    }
}

namespace EscapeEngine.UILogic
{
    public enum UIScrollItemState
    {
        item_Close,
        item_Open,
        item_Complete,
        item_Lock,
        item_Hidden
    }
}

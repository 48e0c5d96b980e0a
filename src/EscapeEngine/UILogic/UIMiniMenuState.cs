namespace EscapeEngine.UILogic
{
    public enum UIMiniMenuState
    {
        state_Close,
        state_Loading,
        state_InternetError,
        state_Error,
        state_Purchased
    }
}

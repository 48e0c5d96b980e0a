namespace EscapeEngine
{
    public enum TransitionMenuType
    {
        transition_SecretRoom
    }
}

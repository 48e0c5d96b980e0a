/*
 * Adds nothing to ScrollItemUIController; it is a separate type with identical behaviour.
 */
namespace EscapeEngine.UILogic
{
    using UnityEngine;

    public class LevelUIController : ScrollItemUIController
    {
    }
}

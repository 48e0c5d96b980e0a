/*
 * On a tap, stores BonusMenu as the secret-room entry in lastTransition. If the item is collected,
 * it opens the secret room. Otherwise it shows ItemCollectionStatus through the game menu
 * controller, or loads that scene directly when there is no controller.
 */
namespace EscapeEngine.UILogic
{
    using UnityEngine;

    public class SecretRoomUIClickController : MonoBehaviour
    {
        public BonusMenuController bonusMenu;

        private void OnClick()
        {
            MonoSingleton<GameManager>.Instance.AudioManager.PlaySound("Tap the screen");
            MonoSingleton<GameManager>.Instance.lastTransition[TransitionMenuType.transition_SecretRoom] = "BonusMenu";
            if (MonoSingleton<GameManager>.Instance.IsItemCollected)
            {
                MonoSingleton<GameManager>.Instance.IsSecretRoom = true;
                Application.LoadLevel("SecretRoom");
            }
            else if (MonoSingleton<GameManager>.Instance.GameMenuController != null)
            {
                MonoSingleton<GameManager>.Instance.GameMenuController.MakeTransition("ItemCollectionStatus");
            }
            else
            {
                Application.LoadLevel("ItemCollectionStatus");
            }
        }
    }
}

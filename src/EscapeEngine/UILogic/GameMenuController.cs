namespace EscapeEngine.UILogic
{
    using UnityEngine;

    /// <summary>
    /// The loaded scene's menu; GameManager forgets it once it is destroyed, as a destroyed object
    /// equals null.
    /// </summary>
    public class GameMenuController : MonoBehaviour
    {
        private void Awake()
        {
            MonoSingleton<GameManager>.Instance.GameMenuController = this;
        }

        /// <summary>
        /// Loads the level; no transition animation is drawn here.
        /// </summary>
        public void MakeTransition(string levelName)
        {
            Application.LoadLevel(levelName);
        }
    }
}

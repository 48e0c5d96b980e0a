namespace EscapeEngine
{
    using UnityEngine;

    /// <summary>
    /// The one T, made on a new GameObject named after T when there is none or the last one was
    /// destroyed.
    /// </summary>
    public class MonoSingleton<T> : MonoBehaviour where T : MonoSingleton<T>, new()
    {
        private static T instance;

        public static T Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new GameObject(typeof(T).Name).AddComponent<T>();
                }
                return instance;
            }
        }
    }
}

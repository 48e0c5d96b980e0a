namespace EscapeEngine
{
    using UnityEngine;

    public class AudioManager : MonoBehaviour
    {
        public AudioClip[] clips = new AudioClip[0];

        /// <summary>
        /// Plays the clip of that name once through this object's AudioSource; an unknown name
        /// plays nothing.
        /// </summary>
        public void PlaySound(string name)
        {
            foreach (AudioClip clip in this.clips)
            {
                if (clip.name == name)
                {
                    base.GetComponent<AudioSource>().PlayOneShot(clip);
                    return;
                }
            }
        }
    }
}

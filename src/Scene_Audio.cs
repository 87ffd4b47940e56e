/*
 * Awake publishes the instance; playAudio takes the first listed clip with the asked name, sets
 * looping and plays it on the single source, cutting off whatever was playing, and an unknown name
 * leaves no clip.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Scene
{
    /// <summary>
    /// Plays the scene's sounds by clip name on one AudioSource.
    /// </summary>
    public class Scene_Audio : MonoBehaviour
    {
        public static Scene_Audio Instance { get; private set; }

        [SerializeField]
        private AudioSource audioSource;

        [SerializeField]
        private List<AudioClip> clips;

        void Awake()
        {
            Instance = this;
        }

        public void playAudio(string name, bool loop)
        {
            audioSource.clip = clips.Find(c => c.name == name);
            audioSource.loop = loop;
            audioSource.Play();
        }
    }
}

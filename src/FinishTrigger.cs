/*
 * When a Player-tagged collider enters, tells GamePlayControl the level is finished, plays
 * confetti with an extra burst of confettisAmount particles, and swaps the in-game UI for the
 * level-complete UI.
 */
using Common.AudioController;
using UnityEngine;
using UnityEngine.Rendering;


public class FinishTrigger : MonoBehaviour
    {
        [SerializeField]
        private ParticleSystem confettis;

        [SerializeField] private int confettisAmount = 100;

        void OnTriggerEnter(Collider other)
        {
            if (!other.CompareTag("Player")) return;
            Debug.Log("Bottle was reached the finish point");
            GamePlayControl.Instance.FinishLevel();
            confettis.Play();
        confettis.Emit(confettisAmount);

            UI.instance.inGame.SetActive(false);
            UI.instance.levelComplete.SetActive(true);
        }
    }

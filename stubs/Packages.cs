// Stand-ins for the outside packages whose types the game names: Zenject's installer, EnhancedScroller,
// PathologicalGames' SpawnPool (bare types), and FUI's window control, which closes an open window.
using UnityEngine;

namespace Zenject
{
    public class MonoInstaller<TDerived> : MonoBehaviour
    {
    }
}

namespace EnhancedUI.EnhancedScroller
{
    public class EnhancedScroller : MonoBehaviour
    {
    }

    public class EnhancedScrollerCellView : MonoBehaviour
    {
    }
}

namespace PathologicalGames
{
    public class SpawnPool : MonoBehaviour
    {
    }
}

namespace FUI
{
    public class FUISingleton<T> where T : new()
    {
        private static T instance;

        public static T Instance { get { return instance == null ? instance = new T() : instance; } }
    }

    public class FUIWindowCtrl
    {
        /// <summary>
        /// Deactivates the open window object of that name, if there is one.
        /// </summary>
        public void CloseWindow(string windowName)
        {
            var window = GameObject.Find(windowName);
            if (window) window.SetActive(false);
        }
    }
}

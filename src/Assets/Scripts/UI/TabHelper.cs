using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.UI
{
    /// <summary>
    /// All tabs start hidden; at most one is active after any ToggleTab call.
    /// </summary>
    public class TabHelper : MonoBehaviour
    {
        public List<RectTransform> tabs;

        private void Start()
        {
            // Init disable
            foreach (var tab in tabs)
                tab.gameObject.SetActive(false);
        }

        /// <summary>
        /// Calling with the name of the open tab closes it, so every tab ends hidden.
        /// </summary>
        public void ToggleTab(string tabName)
        {
            foreach (var tab in tabs)
                // Name must match, and should not already be active.
                if (tab.name == tabName && !tab.gameObject.activeSelf)
                    tab.gameObject.SetActive(true);

                // Not matching name, so disable. This accounts for only 1
                // being enabled at a time.
                else
                    tab.gameObject.SetActive(false);
        }
    }
}

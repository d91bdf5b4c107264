/*
 * When the component starts, it makes the assigned Selectable interactable; uiElement must be
 * assigned in the inspector, or Start throws.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.Purchase
{
    public class PurchaseToInteractable : MonoBehaviour
    {
        public string ItemName;
        public Selectable uiElement;

        // Use this for initialization
        void Start()
        {
            UpdateButtonState();
        }

        private void UpdateButtonState()
        {
            uiElement.interactable = true;
        }
    }
}

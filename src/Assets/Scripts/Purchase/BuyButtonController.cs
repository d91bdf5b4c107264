/*
 * Unity component that carries an item name set in the inspector and a public BuyItem method that
 * a UI button's OnClick event can target.
 */
using System.ComponentModel;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.Purchase
{
    public class BuyButtonController : MonoBehaviour
    {
        public string ItemName;

        void Start()
        {
        }

        public void BuyItem()
        {
        }

        private void PurchasePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        private void UpdateGameObjectState()
        {
        }
    }
}

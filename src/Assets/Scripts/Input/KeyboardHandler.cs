/*
 * Maps one configured keyboard key to the KeyController on the same object, sending it Play on key
 * down and Stop on key up.
 */
using System;
using UnityEngine;

namespace Assets.Scripts.Input
{
    public class KeyboardHandler : MonoBehaviour
    {

        public string Key;
        private KeyCode keyCode;
        private KeyController keyController;
        
        // Use this for initialization
        void Start () {
            if (!string.IsNullOrEmpty(Key))
            {
                // KeyCode names digit keys Alpha0 to Alpha9, so "5" becomes "Alpha5"; Enum.Parse
                // ignores case and throws for names with no matching KeyCode.
                if (Key[0] >= '0' && Key[0] <= '9')
                    Key = "Alpha" + Key;
                keyCode = (KeyCode)Enum.Parse(typeof (KeyCode), Key, true);
            }
            keyController = transform.GetComponent<KeyController>();
	    }
	
        // Update is called once per frame
        void Update () {
            if (UnityEngine.Input.GetKeyDown(keyCode))
                keyController.SendMessage("Play");
            if(UnityEngine.Input.GetKeyUp(keyCode))
                keyController.SendMessage("Stop");  
        }
    }
}

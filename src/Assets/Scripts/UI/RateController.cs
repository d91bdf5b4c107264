/*
 * Provides a public RateApp entry point whose body is empty, so calling it has no effect.
 */
using UnityEngine;

namespace Assets.Scripts.UI
{
    public class RateController : MonoBehaviour
    {
        public void RateApp()
        {
        }
    }
}

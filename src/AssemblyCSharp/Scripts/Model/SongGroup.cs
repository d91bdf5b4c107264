/*
 * A named list of songs with a selection flag; setting IsSelected always fires IsSelectedChanged,
 * even when the value does not change, so listeners must tolerate repeated calls.
 */
using System.Collections.Generic;
using Assets.Scripts.Model;
using UnityEngine.Events;

namespace AssemblyCSharp.Scripts.Model
{
    public class SongGroup
    {
        public List<Song> Songs { get; set; } = new List<Song>();
        private bool isSelected;
        public UnityEvent IsSelectedChanged = new UnityEvent();
        public string Name { get; set; }
        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                isSelected = value;
                if (IsSelectedChanged != null)
                    IsSelectedChanged.Invoke();
            }
        }
    }
}

/*
 * Base panel that clears its children, marks the first group selected, and creates one group
 * button per group. Each button gets its group, the song prefab and the shared song-list
 * transform. Subclasses supply the groups and call Initialize from Start.
 */
using AssemblyCSharp.Scripts.Model;
using System.Collections.Generic;
using UnityEngine;

public abstract class SongGroupPanelController : MonoBehaviour {

    public GameObject PrefabButton;
    public GameObject PrefabSong;
    public Transform SongSelectionTransform;

    protected abstract List<SongGroup> GetSongGroups ();

    protected void Initialize()
    {
        List<GameObject> children = new List<GameObject>();
        foreach (Transform child in transform) children.Add(child.gameObject);
        children.ForEach(child => Destroy(child));

        var groups = GetSongGroups();

        // Requires at least one group. The first group is selected before any button exists, so
        // its button draws itself selected and fills the song list when its own Start runs.
        groups[0].IsSelected = true;

        foreach (var group in groups)
        {
            var songGroupElement = Instantiate(PrefabButton);
            var controller = songGroupElement.GetComponent<SongGroupButtonController>();
            // Setting Group subscribes the button to the group's selection event, and this happens
            // before the button's Start.
            controller.Group = group;
            controller.PrefabSong = PrefabSong;
            controller.SongSelectionPanel = SongSelectionTransform;

            songGroupElement.transform.SetParent(transform, false);

        }
    }
}

/*
 * Base for a button that stands for one SongGroup. It labels itself with the group name and
 * brightens or dims with the group's IsSelected. When its group is selected, it fills the shared
 * SongSelectionPanel with that group's songs. Subclasses supply the sibling groups and call
 * Initialize from Start. The panel controller assigns Group, PrefabSong and SongSelectionPanel
 * right after instantiating the button.
 */
using System.Collections.Generic;
using AssemblyCSharp.Scripts.Model;
using Assets.Scripts.Model;
using UnityEngine;
using UnityEngine.UI;

public abstract class SongGroupButtonController : MonoBehaviour {

    public Transform SongSelectionPanel;
    public GameObject PrefabSong;
    SongGroup group;
    Image image;

    public SongGroup Group {
		get {
			return group;
		}
		// Assigning a group also sets the child label and subscribes to the group's selection
		// event. Group must be set before Initialize or OnDestroy run, since both read it.
		set{ 
			group = value;
			GetComponentInChildren<Text> ().text = this.Group.Name;

            group.IsSelectedChanged.AddListener(UpdateAppereance);
		}
	}

    protected abstract List<SongGroup> GetSongGroups ();

    protected void Initialize()
    {
        image = GetComponent<Image>();
        UpdateAppereance();
        GetComponent<Button>().onClick.AddListener(() => { Click(); });
    }

    void OnDestroy()
    {
        group.IsSelectedChanged.RemoveListener(UpdateAppereance);
    }

    private void UpdateAppereance()
    {
        // A selected group draws at full opacity and rebuilds the song list. An unselected one
        // drops to alpha 20 of 255 and leaves the list alone, so the list shows the most recently
        // selected group.
        if (Group.IsSelected)
        {
            image.color = new Color32(255, 255, 255, 255);
            ChangeSongSelectionContent();
        }
        else
        {
            image.color = new Color32(255, 255, 255, 20);
        }
    }

    void Click (){
		// Clearing every sibling first and then setting this group leaves only this group selected
		// among those returned. Buttons listening to each group refresh through its
		// IsSelectedChanged.
		GetSongGroups ().ForEach (g => g.IsSelected = false);

		group.IsSelected = true;
	}

    private void ChangeSongSelectionContent()
    {
        RemoveCurrentContent();

        foreach (var song in Group.Songs)
        {
            var songElement = Instantiate(PrefabSong);

            songElement.GetComponent<SongElementController>().CurrentSong = song;
            songElement.transform.SetParent(SongSelectionPanel, false);
        }
    }

    private void RemoveCurrentContent ()
	{
		List<GameObject> children = new List<GameObject>();
		foreach (Transform child in SongSelectionPanel) children.Add(child.gameObject);
		// Destroy is deferred, so old rows stay until the frame ends while the new rows are
		// already parented.
		children.ForEach(child => Destroy(child));
	}
}

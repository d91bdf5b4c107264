/*
 * Song-group button whose sibling list is all playlists; a click deselects every playlist before
 * selecting its own. Start runs the shared setup.
 */
using System.Collections.Generic;
using AssemblyCSharp.Scripts.Data;
using AssemblyCSharp.Scripts.Model;
using UnityEngine;

public class PlaylistButtonController : SongGroupButtonController {

	protected override List<SongGroup> GetSongGroups ()
	{
		return SongsStore.GetAllPlaylsits ();
	}

	// Use this for initialization
	void Start () {
		Initialize ();
	}
}

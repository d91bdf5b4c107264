/*
 * Song-group button whose sibling list is all genres; a click deselects every genre before
 * selecting its own. Start runs the shared setup.
 */
using System.Collections.Generic;
using AssemblyCSharp.Scripts.Data;
using AssemblyCSharp.Scripts.Model;
using UnityEngine;

public class GenreButtonController : SongGroupButtonController
{
	protected override List<SongGroup> GetSongGroups ()
	{
		return SongsStore.GetAllGenres ();
	}

	// Use this for initialization
	void Start () {
		Initialize ();
	}
}

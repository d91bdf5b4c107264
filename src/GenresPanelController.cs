/*
 * Fills the group panel with one button per genre by giving SongsStore's genre list to the base
 * panel's Initialize, which is called from Start.
 */
using System.Collections.Generic;
using AssemblyCSharp.Scripts.Data;
using AssemblyCSharp.Scripts.Model;
using UnityEngine;

public class GenresPanelController : SongGroupPanelController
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

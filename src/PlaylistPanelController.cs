/*
 * Fills the group panel with one button per playlist by giving SongsStore's playlist list to the
 * base panel's Initialize, which is called from Start.
 */
using System.Collections.Generic;
using AssemblyCSharp.Scripts.Data;
using AssemblyCSharp.Scripts.Model;
using UnityEngine;

public class PlaylistPanelController : SongGroupPanelController
{
	protected override List<SongGroup> GetSongGroups ()
	{
		return SongsStore.GetAllPlaylsits ();
	}

	// Use this for initialization
	void Start () {
		Initialize ();
	}
}

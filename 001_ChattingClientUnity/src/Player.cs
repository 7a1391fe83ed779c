/*
 * Holds one player's names, profile texture, score and a string-keyed data map as public fields.
 */
using UnityEngine;
using System.Collections.Generic;

public class Player
{
	public string FirstName;
	public string Name;
	public string FacebookId;
	public Texture ProfilePic;
	public int Score;
	/// <summary>
	/// Stays null until a caller assigns it, because the empty constructor does not create it.
	/// </summary>
	public Dictionary<string, string> Data;
	
	public Player()
	{
	}
		
	// cải profile pic
	public void setProfilePic(Texture pic){
		ProfilePic = pic;
	}
}

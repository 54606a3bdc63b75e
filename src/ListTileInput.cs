/*
 * Holds an integer X/Y position; comparison ranks null lowest and treats any two non-null
 * instances as equal.
 */
using UnityEngine;

public class ListTileInput : System.IComparable<ListTileInput>
{
	public ListTileInput(int posx, int posy) 
	{ 
		posX = posx; 
		posY = posy;
	}
	public int posX { get; set; }
	public int posY { get; set; }

	public int CompareTo(ListTileInput other) 
	{ 
		if (other == null) return 1;
		return 0;
	}

}

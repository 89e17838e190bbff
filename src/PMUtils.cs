/*
 * Declares a class that has no members and does nothing.
 */
using UnityEngine;

public class PMUtils
{
	
}

/*
 * Holds four flags in static fields behind instance properties, so every Boot_base instance sees
 * the same values.
 */
using UnityEngine;

public class Boot_base {

	private static bool diesel;
	public bool Diesel
	{
		get {return diesel;}
		set {diesel = value;}
	}				
	private static bool oil;
	public bool Oil
	{
		get {return oil;}
		set {oil = value;}
	}				
	private static bool plug;
	public bool Plug
	{
		get {return plug;}
		set {plug = value;}
	}				
	private static bool key;
	public bool Key
	{
		get {return key;}
		set {key = value;}
	}									
}

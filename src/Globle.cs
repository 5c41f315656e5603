/*
 * Holds a hit point vector and two static integer coordinates.
 */
using UnityEngine;
public class Globle1
{
	public Vector2 hitPointG; //全局变量
}

public class Globle
{
	public static int x;
	public static int y;
	public Vector2 hitPoint;
}

/*
 * Holds one shared log category, Task, built with false.
 */
using UnityEngine;

public class WELBEREXLogCategory
{
	static public LogCategory Task = new LogCategory(false);
}

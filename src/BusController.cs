using UnityEngine;

/// <summary>
/// Holds the bus's shared flags: DestroyAllobjects is the reset flag that the movers poll, and
/// AtBusStop is set when the bus reaches a stop.
/// </summary>
public class BusController : MonoBehaviour
{
	public static bool DestroyAllobjects;
	public static bool AtBusStop;
}

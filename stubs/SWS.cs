// Stand-in for the Simple Waypoint System's mover: a component that can be switched on and off.
// It follows no path and moves nothing.
namespace SWS
{
	public class splineMove : UnityEngine.MonoBehaviour { }
}

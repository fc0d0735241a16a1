// Stand-ins for the store assets the game uses: the car controller and its camera, the minimap and
// the tweening library. Only what the game calls; no driving, rendering or tweening is rebuilt.
using UnityEngine;

public class RCC_Camera : MonoBehaviour
{
	public Transform playerCar;
}

public class RCC_CarControllerV3 : MonoBehaviour
{
}

public class bl_MiniMap : MonoBehaviour
{
	public GameObject m_Target;

	// Refreshes the map on its target.
	public void Dummy()
	{
		print("[MiniMap] following " + m_Target.name);
	}
}

// Only a using names it.
namespace DG.Tweening
{
}

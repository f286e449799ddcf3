/*
 * A component that holds a player object, which the example scene assigns.
 */
using UnityEngine;

public class csTempleRun : MonoBehaviour {
	public GameObject m_player;
}

/*
 * Keeps the camera at the offset from the player captured at start, reapplied every frame.
 */
using UnityEngine;

public partial class CameraController : MonoBehaviour
{
    public GameObject player;
    private Vector3 offset;

    private void Start()
    {
        offset = transform.position - player.transform.position;
        
    }
    void Update()
    {
        transform.position = player.transform.position + offset;
    }
}

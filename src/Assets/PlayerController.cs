/*
 * Unity component holding one public float, dashCooldown, set in the inspector.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour
{
    public float dashCooldown;
}

/*
 * Unity component holding one public float, timeBetweenFiring, set in the inspector.
 */
using UnityEngine;

public class Shooting : MonoBehaviour
{
    public float timeBetweenFiring;
}

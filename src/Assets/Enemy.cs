/*
 * Unity component whose only state is one public flag, dead.
 */
using UnityEngine;

public class Enemy : MonoBehaviour
{
    public bool dead;
}

/*
 * Unity component holding one public integer, maxHealth, set in the inspector.
 */
using UnityEngine;

public class Health : MonoBehaviour
{
    public int maxHealth;
}

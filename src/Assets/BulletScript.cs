/*
 * Unity component holding one public integer, bulletDamage, set in the inspector.
 */
using UnityEngine;

public class BulletScript : MonoBehaviour
{
    public int bulletDamage;
}

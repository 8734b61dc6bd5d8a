/*
 * Unity component holding one public integer count, numberOfNuts, set in the inspector.
 */
using UnityEngine;

public class PlayerInventory : MonoBehaviour
{
    public int numberOfNuts;
}

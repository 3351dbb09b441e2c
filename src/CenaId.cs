/*
 * Tags a GameObject with a public integer scene id, editable in the Inspector.
 */
using UnityEngine;

public class CenaId : MonoBehaviour {
    //variavel
    public int id;
}

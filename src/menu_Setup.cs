/*
 * A component with no behaviour; its only method, Main, is empty.
 */
using UnityEngine;

[System.Serializable]
public class menu_Setup : MonoBehaviour
{
	public void Main()
	{
	}
}

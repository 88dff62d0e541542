/*
 * Sets this object's renderer material to one of ten materials, picked by GameManager.env_choice,
 * when the object starts. swap is public, so it can be called again after the choice changes.
 */
using UnityEngine;

[System.Serializable]
public class swapCubeMap : MonoBehaviour
{
	public Material cube1;
	public Material cube2;
	public Material cube3;
	public Material cube4;
	public Material cube5;
	public Material cube6;
	public Material cube7;
	public Material cube8;
	public Material cube9;
	public Material cube10;

	public void Start()
	{
		swap();
	}

	public void swap()
	{
		// A choice of 1 to 10 picks the matching field; for example, 3 gives cube3. Any other
		// value, such as 0 or 11, matches no branch and leaves the current material unchanged.
		int choice = GameManager.env_choice;

		if (choice == 1)
		{
			renderer.material = cube1;
		}
		else if (choice == 2)
		{
			renderer.material = cube2;
		}
		else if (choice == 3)
		{
			renderer.material = cube3;
		}
		else if (choice == 4)
		{
			renderer.material = cube4;
		}
		else if (choice == 5)
		{
			renderer.material = cube5;
		}
		else if (choice == 6)
		{
			renderer.material = cube6;
		}
		else if (choice == 7)
		{
			renderer.material = cube7;
		}
		else if (choice == 8)
		{
			renderer.material = cube8;
		}
		else if (choice == 9)
		{
			renderer.material = cube9;
		}
		else if (choice == 10)
		{
			renderer.material = cube10;
		}
	}

	public void Main()
	{
	}
}

/*
 * Loads a scene by name through Application.LoadLevel, replacing the current one.
 */
using UnityEngine;

public class SceneChanger {

	public static void ChangeScene(string name)
	{
		Application.LoadLevel(name);
	}
}

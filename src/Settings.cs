/*
 * Shows the game menu: a click triggers show_menu on main_menu and title_bg and marks the menu
 * shown.
 */
using UnityEngine;

/// <summary>
/// The game menu.
/// </summary>
public class Settings : MonoBehaviour {
	public bool isMenuShowing;

	void Start () {
	
	}

	public void OnClick()
	{
		GameObject.Find("main_menu").GetComponent<Animator>().SetTrigger("show_menu");
		GameObject.Find("title_bg").GetComponent<Animator>().SetTrigger("show_menu");
		isMenuShowing = true;
	}
}

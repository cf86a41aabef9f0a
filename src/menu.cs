/*
 * Draws a main menu of four transparent image buttons stacked left of screen centre, sized from
 * screen height in Start. The first toggles nueva, which shows a second column right of centre
 * that loads the Laberinto scene or opens a store page; the others open a web page, set
 * credito.inicio on texto to false, or quit.
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class menu : MonoBehaviour
{
	public Texture texture1;

	public Texture texture2;

	public Texture texture3;

	public Texture texture4;

	public Texture texture11;

	public Texture texture12;

	public GameObject texto;

	public bool nueva;

	public int ancho5;

	public int alto5;

	public int ancho6;

	public int alto6;

	public int lado11;

	public int lado21;

	public menu()
	{
		ancho5 = 175;
		alto5 = 50;
		ancho6 = 100;
		alto6 = 40;
		lado11 = 60;
		lado21 = 20;
	}

	public virtual void Start()
	{
		// With a 496-pixel-high screen, main buttons become 250×100, second-column buttons 200×80,
		// and lado11 is 120.
		ancho5 = (int)(Screen.height / 1.984f);
		alto5 = (int)(Screen.height / 4.96f);
		ancho6 = (int)(Screen.height / 2.48f);
		alto6 = (int)(Screen.height / 6.2f);
		lado11 = (int)(Screen.height / 4.133f);
		lado21 = (int)(Screen.height / 12.4f);
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		bool flag = true;
		GUI.backgroundColor = new Color(0f, 0f, 0f, 0f);
		if (GUI.Button(new Rect(Screen.width / 2 - ancho5, Screen.height / 2 - ancho6, ancho5, alto5), texture1))
		{
			nueva = !nueva;
		}
		if (GUI.Button(new Rect(Screen.width / 2 - ancho5, Screen.height / 2 - alto5, ancho5, alto5), texture2))
		{
			Application.OpenURL("https://www.facebook.com/lanbeza");
		}
		if (GUI.Button(new Rect(Screen.width / 2 - ancho5, Screen.height / 2, ancho5, alto5), texture3))
		{
			((credito)texto.GetComponent(typeof(credito))).inicio = false;
		}
		if (GUI.Button(new Rect(Screen.width / 2 - ancho5, Screen.height / 2 + alto5, ancho5, alto5), texture4))
		{
			Application.Quit();
		}
		if (nueva == flag)
		{
			// The first button's top lines up with the first main button, ancho6 above centre; the
			// second sits lado11 above centre.
			if (GUI.Button(new Rect(Screen.width / 2, Screen.height / 2 - ancho6, ancho6, alto6), texture11))
			{
				Application.LoadLevel("Laberinto");
			}
			if (GUI.Button(new Rect(Screen.width / 2, Screen.height / 2 - lado11, ancho6, alto6), texture12))
			{
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.aldania.labyrinthinside");
			}
		}
	}

	public virtual void Main()
	{
	}
}

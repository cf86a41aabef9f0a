/*
 * Alternates a rain state on a countdown: loadingTimer drains overheating from 100 at time per
 * second and, on reaching zero, flips lluviaon and picks a new rate; Update shows aq while raining
 * and, unless paraguas is set, zeroes the torch light.
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class lluvia : MonoBehaviour
{
	public bool lluviaon;

	public float overheating;

	public float time;

	public float tiempo;

	public GameObject aq;

	public GameObject antorch;

	public bool paraguas;

	public lluvia()
	{
		overheating = 100f;
		time = 0.1f;
		tiempo = 0.1f;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (!lluviaon)
		{
			aq.SetActive(false);
			loadingTimer();
			tiempo = 0.8f;
		}
		else
		{
			if (!paraguas)
			{
				((torchelight)antorch.GetComponent(typeof(torchelight))).IntensityLight = 0;
				if (overheating == 100)
				{
					((AudioSource)antorch.GetComponent(typeof(AudioSource))).audio.Stop();
				}
			}
			aq.SetActive(true);
			loadingTimer();
			tiempo = 0.3f;
		}
	}

	public virtual void loadingTimer()
	{
		bool flag = true;
		overheating -= time * Time.deltaTime;
		if (!(overheating > 0))
		{
			if (lluviaon == flag)
			{
				lluviaon = false;
			}
			else
			{
				lluviaon = true;
			}
			// tiempo still holds the value Update set during the phase just ending, so rain drains
			// at 0.8–1.8 per second (about 56–125 s) and dry spells at 0.3–1.3.
			time = UnityEngine.Random.value + tiempo;
			overheating = 100f;
		}
	}

	public virtual void Main()
	{
	}
}

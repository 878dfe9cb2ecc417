/*
 * Shows frames per second on lebtekst, averaged over windows of at least updateInterval seconds of
 * real time. Frames counted in Update are divided by the elapsed time when a window closes: 30
 * frames in 0.5 s shows 60.00.
 */
using System;
using UnityEngine;

[Serializable]
public class fps : MonoBehaviour
{
	public float updateInterval;

	private double lastInterval;

	private int frames;

	private float aaf;

	public UILabel lebtekst;

	public fps()
	{
		updateInterval = 0.5f;
	}

	public virtual void Start()
	{
		lastInterval = Time.realtimeSinceStartup;
		frames = 0;
	}

	public virtual void Update()
	{
		frames++;
		float realtimeSinceStartup = Time.realtimeSinceStartup;
		if (!(realtimeSinceStartup <= lastInterval + (double)updateInterval))
		{
			aaf = (float)((double)frames / (realtimeSinceStartup - lastInterval));
			frames = 0;
			lastInterval = realtimeSinceStartup;
		}
		lebtekst.text = ("FPS: " + aaf.ToString("f2"));
	}

	public virtual void Main()
	{
	}
}

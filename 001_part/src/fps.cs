/*
 * Measures frame rate in real time, unaffected by timeScale: it counts frames and, once more than
 * updateInterval seconds have passed, divides the count by the elapsed time. The label is
 * rewritten every frame and reads 0.00 until the first interval ends.
 */
using System;
using UnityEngine;

[Serializable]
public class fps : MonoBehaviour
{
     
    public float updateInterval = 0.5f;
    private double lastInterval;
    private int frames;
    private float fpsT;
    public UILabel lebtekst;

	public fps() : base()
    {
		this.updateInterval = 0.5f;
	}

	public virtual void Start()
    {
		this.lastInterval = Time.realtimeSinceStartup;
		this.frames = 0;
	}

	// Update is called once per frame
	public virtual void Update()
    {
		this.frames++;
		float num = Time.realtimeSinceStartup;
		if (num > this.lastInterval + this.updateInterval)
		{
			// Example: 30 frames over 0.5 s gives 60; the counter and start time then reset for
			// the next interval.
			this.fpsT = (float)(this.frames / (num - this.lastInterval));
			this.frames = 0;
			this.lastInterval = num;
		}
		lebtekst.text = ("FPS: " + fpsT.ToString("f2"));
	}
}

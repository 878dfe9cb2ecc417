/*
 * Computes frame rate the same way as fps, over real-time intervals longer than updateInterval,
 * but draws it with immediate-mode GUI instead of a label.
 */
using System;
using UnityEngine;

[Serializable]
public class fps2 : MonoBehaviour
{

    public float updateInterval = 0.5f;
    private double lastInterval;
    private int frames;
    private float fps;
    public UILabel lebtekst;

	public fps2() : base()
    {
		this.updateInterval = 0.5f;
	}

	public virtual void Start()
    {
		this.lastInterval = Time.realtimeSinceStartup;
		this.frames = 0;
	}

	public virtual void OnGUI()
    {
		// Drawn 100 px from the left and 20 px above the bottom edge, in a box 175 by 20 px.
		GUI.Label(new Rect(100f, Screen.height - 20, 175f, 20f), "FPS: " + this.fps.ToString("f2"));
	}

	// Update is called once per frame
	public virtual void Update()
    {
		this.frames++;
		float num = Time.realtimeSinceStartup;
		// The strict greater-than means each interval runs slightly past updateInterval, and the
		// division uses its true length, e.g. 45 frames over 0.75 s gives 60.
		if (num > this.lastInterval + this.updateInterval)
		{
			this.fps = (float)(this.frames / (num - this.lastInterval));
			this.frames = 0;
			this.lastInterval = num;
		}
	}
}

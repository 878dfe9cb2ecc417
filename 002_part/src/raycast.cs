/*
 * Each frame casts a ray from the mouse through the main camera and moves moveThis to the hit
 * point. While the left button is held, it spawns the selected createThis prefab there about once
 * every 0.1 s. Space or Up Arrow steps the selection forward and Down Arrow steps it back,
 * wrapping around, and writeThis shows the current index.
 */
using UnityEngine;
using System;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class Raycast : MonoBehaviour
{
    public GameObject moveThis;
    public RaycastHit hit;
    public GameObject[] createThis;
    public float cooldown;
    public float changeCooldown;
    public int selected;
    public GUIText writeThis;
    private float rndNr;

    public virtual void Start()
    {
        writeThis.text = selected.ToString();
    }

    public virtual void Update()
    {
        // Both cooldowns count down only while positive, so they stop just at or below zero and
        // the <= 0 checks then pass.
        if ((cooldown > 0))
        {
            cooldown -= Time.deltaTime;
        }
        if ((changeCooldown > 0))
        {
            changeCooldown -= Time.deltaTime;
        }
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        if (Physics.Raycast(ray, out hit))
        {
            moveThis.transform.position = hit.point;
            if ((Input.GetMouseButton(0) && cooldown <= 0))
            {
                Instantiate(createThis[selected], moveThis.transform.position, moveThis.transform.rotation);
                cooldown = 0.1f;
            }
        }
        if ((Input.GetKeyDown("space") && changeCooldown <= 0))
        {
            selected++;
            // Stepping past the last prefab wraps to 0; with three prefabs, index 2 goes to 0.
            if ((selected > (createThis.Length - 1)))
            {
                selected = 0;
            }
            writeThis.text = selected.ToString();
            changeCooldown = 0.1f;
        }
        if ((Input.GetKeyDown(KeyCode.UpArrow) && changeCooldown <= 0))
        {
            selected++;
            if ((selected > (createThis.Length - 1)))
            {
                selected = 0;
            }
            writeThis.text = selected.ToString();
            changeCooldown = 0.1f;
        }
        if ((Input.GetKeyDown(KeyCode.DownArrow) && changeCooldown <= 0))
        {
            selected--;
            // Going below 0 wraps to the last index, which is 2 for three prefabs.
            if ((selected < 0))
            {
                selected = (createThis.Length - 1);
            }
            writeThis.text = selected.ToString();
            changeCooldown = 0.1f;
        }
    }

    public virtual void Main()
    {
    }
}

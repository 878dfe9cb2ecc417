/*
 * Moves a marker to the point under the mouse cursor. While the left button is held, it spawns the
 * selected prefab there at most every 0.1 seconds. Space or Up Arrow steps the selection forward
 * and Down Arrow steps it back, wrapping around the createThis array, and the GUI text shows the
 * current index.
 */
using UnityEngine;

[System.Serializable]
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

    // Update is called once per frame
    public virtual void Update()
    {
        if (cooldown > 0)
        {
            // Timers count down by frame time and can end slightly below zero, which is why
            // spawning and switching test for <= 0.
            cooldown -= Time.deltaTime;
        }
        if (changeCooldown > 0)
        {
            changeCooldown -= Time.deltaTime;
        }
        var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        if (Physics.Raycast(ray,out  hit))
        {
            this.moveThis.transform.position = hit.point;
            if (Input.GetMouseButton(0) && cooldown <= 0f)
            {
                Instantiate(createThis[selected], this.moveThis.transform.position, this.moveThis.transform.rotation);
                cooldown = 0.1f;
            }
        }
        if (Input.GetKeyDown("space") && changeCooldown <= 0f)
        {
            selected++;
            // Wraps past the end: with three prefabs, index 2 plus one gives 3, which exceeds 2,
            // so it resets to 0.
            if (selected > createThis.Length - 1)
            {
                selected = 0;
            }
            writeThis.text = selected.ToString();
            changeCooldown = 0.1f;
        }
        if (Input.GetKeyDown(KeyCode.UpArrow) && changeCooldown <= 0f)
        {
            selected++;
            if (selected > createThis.Length - 1)
            {
                selected = 0;
            }
            writeThis.text = selected.ToString();
            changeCooldown = 0.1f;
        }
        if (Input.GetKeyDown(KeyCode.DownArrow) && changeCooldown <= 0f)
        {
            selected--;
            if (selected < 0)
            {
                // Stepping below 0 wraps to the last prefab.
                selected = createThis.Length - 1;
            }
            writeThis.text = selected.ToString();
            changeCooldown = 0.1f;
        }
    }
}

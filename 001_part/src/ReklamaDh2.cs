/*
 * Cycles an animated banner while enabled and opens a store page when clicked.
 */
using UnityEngine;
using System.Collections;

public class ReklamaDh2 : MonoBehaviour {
    public Animator Anim;

	void OnEnable () {
        StartCoroutine(Odliczaj());
	}

    void OnClick()
    {
        Application.OpenURL("market://details?id=com.evledor.dragonhills2");
    }

    IEnumerator Odliczaj()
    {
        while (true)
        {
            // Each cycle keeps the banner hidden 0.6 seconds, shows it for 5, then holds the
            // ending state one second before replaying.
            Anim.gameObject.SetActive(false);
            yield return new WaitForSeconds(0.6f);
            Anim.gameObject.SetActive(true);
            yield return new WaitForSeconds(5);
            Anim.CrossFade("Koniec", 0.03f, 0);
            yield return new WaitForSeconds(1);
            Anim.Play("AnimDH2 0");
        }
    }
}

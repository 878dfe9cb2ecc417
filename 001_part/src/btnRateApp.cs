/*
 * Shows the rate-this-game prompt in the language chosen by Org.instance.ObslMenuS.WybranyJezyk.
 * There is one title and message pair for each id from 0 to 4, and any other id shows nothing.
 */
using UnityEngine;

[System.Serializable]
public class btnRateApp : MonoBehaviour
{
    // Use this for initialization
    public virtual void Start()
    {
    }

    public virtual void OnClick()
    {
        // The id order of the prompt texts is 0 English, 1 German, 2 Russian, 3 Chinese and 4
        // Polish.
        if (Org.instance.ObslMenuS.WybranyJezyk == 0)
        {
            // Every branch follows askForReviewNow with resetAskForReview, so a new language
            // branch should keep both calls together.
            Prime31.EtceteraAndroid.askForReviewNow("Do you like this game?", "Please rate so we can keep the free updates coming", false);
            Prime31.EtceteraAndroid.resetAskForReview();
        }
        else if (Org.instance.ObslMenuS.WybranyJezyk == 1)
        {
            Prime31.EtceteraAndroid.askForReviewNow("Gefällt Dir dieses Spiel?", "Wenn ja, bitte bewerte es, sodass wir weiterhin kostenlose Updates veröffentlichen können.", false);
            Prime31.EtceteraAndroid.resetAskForReview();
        }
        else if (Org.instance.ObslMenuS.WybranyJezyk == 2)
        {
            Prime31.EtceteraAndroid.askForReviewNow("Вам понравилась эта игра?", "Если да, оцените его, чтобы наши обновления оставались бесплатными.", false);
            Prime31.EtceteraAndroid.resetAskForReview();
        }
        else if (Org.instance.ObslMenuS.WybranyJezyk == 3)
        {
            Prime31.EtceteraAndroid.askForReviewNow("你喜欢这个游戏吗？", "如果喜欢，请到 Google Play 做评价，那样我们便可以继续提供免费的更新。", false);
            Prime31.EtceteraAndroid.resetAskForReview();
        }
        else if (Org.instance.ObslMenuS.WybranyJezyk == 4)
        {
            Prime31.EtceteraAndroid.askForReviewNow("Lubisz naszą grę?", "Jeśli spodobała Ci się nasza gra, prosimy oceń ją. Stale pracujemy nad jej ulepszaniem.", false);
            Prime31.EtceteraAndroid.resetAskForReview();
        }
    }
}

/*
 * Reports unlocked achievements to Google Play Games through the Prime31 PlayGameServices plugin.
 * Start waits 1.8 seconds and then calls ZapiszAchivAndroid once, which does nothing unless the
 * player is signed in.
 */
using System.Collections;
using UnityEngine;
using Prime31;

public class mojGameCenter : MonoBehaviour
{
    public Achiv AchivSkr;

	// Use this for initialization
		public virtual void Awake(){

	}

    /// <summary>
    /// Walks AchivSkr.AchivMent by index from 0 to 13 and unlocks the achievement ID with the same
    /// two-digit suffix for each true entry. False entries are skipped, not revoked. The array must
    /// hold at least 14 entries, or the lookups throw IndexOutOfRangeException.
    /// </summary>
    public virtual void ZapiszAchivAndroid()
    {
        print("_________________ZApisujeAchiv___________________");
        if(PlayGameServices.isSignedIn()==true)
        {
		      if(AchivSkr.AchivMent[0]==true) 
				PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_00", false);
			if(AchivSkr.AchivMent[1]==true) 
				PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_01", false);
		    if(AchivSkr.AchivMent[2]==true) 
				PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_02", false);
			if(AchivSkr.AchivMent[3]==true) 
				PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_03", false);
            if (AchivSkr.AchivMent[4] == true)
                PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_04", false);
            if (AchivSkr.AchivMent[5] == true)
                PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_05", false);
			if(AchivSkr.AchivMent[6]==true) 
				PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_06", false);
			if(AchivSkr.AchivMent[7]==true) 
				PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_07", false);
			if(AchivSkr.AchivMent[8]==true) 
				PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_08", false);
			if(AchivSkr.AchivMent[9]==true) 
				PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_09", false);
			if(AchivSkr.AchivMent[10]==true) 
				PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_10", false);
			if(AchivSkr.AchivMent[11]==true) 
				PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_11", false);
			if(AchivSkr.AchivMent[12]==true) 
				PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_12", false);
			if(AchivSkr.AchivMent[13]==true) 
				PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_13", false);
        }
    }



    /// <summary>
    /// Unity runs an IEnumerator Start as a coroutine, so the wait delays only this call and not
    /// other scripts.
    /// </summary>
    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(1.8f);
        ZapiszAchivAndroid();

    }

     
     
    public virtual void Main()
    {
    }
         
    
}

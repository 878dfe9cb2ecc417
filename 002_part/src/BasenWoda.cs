/*
 * Water volume for the player and for loose physics objects. On first entry of the layer-13
 * player, OnTriggerEnter caches the player's You component and, if the player is not already
 * marked as in water, starts Wwodzie. Wwodzie switches the player to a diver and then, while
 * JestemWWodzie stays true and the player exists, applies buoyancy and dive pushes each frame.
 * Layer-19 rigidbodies entering lose gravity and are slowed. poczekaj blocks repeated player
 * entries for 0.3 s.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class BasenWoda : MonoBehaviour {
    public bool poczekaj;
    public You YouS;
    public GameObject Player;
    public bool wWodzie;
    public float PozWody;
    public Transform PlayerTrans;
    public AudioClip wWodzieA;
    public TresRybek Treser;
        public void Start() {
        // Volume is 1 when Org.Sound is false and 0 when it is true.
        if(!Org.Sound) GetComponent<AudioSource>().volume=1; else GetComponent<AudioSource>().volume=0;
    wWodzieA = (AudioClip) Resources.Load("PodWoda", typeof(AudioClip));
    }

    public IEnumerator Poczekaj() {
        yield return new WaitForSeconds(0.3f);
        poczekaj=false;
    }

    public void Update() {
    }

    public IEnumerator OnTriggerEnter(Collider other) {
        // The poczekaj flag and the 0.3 s Poczekaj reset stop one splash from triggering more than
        // once.
        if(other.gameObject.layer==13 && poczekaj==false){
            poczekaj=true;
            StartCoroutine(Poczekaj());
        // The player reference is set only once and then reused for later entries.
        if(Player==null) {Player=other.gameObject;YouS=(You)Player.GetComponent(typeof(You));PlayerTrans=Player.transform;}

        if(YouS.JestemWWodzie==false){
        Org.instance.Wwodzie=true;
        Org.wKasynie=true;
        Treser.RybkiSZilosc=0;
        bool zrobiony=false;
	
        // Advances mission 16 at most once per entry, and only when 16 was drawn in WylosowaneMis
        // and is not yet completed.
        for(int i=0; i<=Achiv.instance.WylosowaneMis.Length-1;i++){if(Achiv.instance.WylosowaneMis[i]==16 && Achiv.instance.MisjeDoOsiag[16]==false && zrobiony==false){Mision16(); zrobiony=true;}}

        // Ends any rocket ride first. yield return null puts off the rest of the setup by one
        // frame.
        if(YouS.WrakiecieJest==true){ if(object.Equals(YouS.RakCzopObj, true)){ YouS.CzopRakietaOut();  }else{ YouS.RakietaOut(); } yield return null;  }

        StartCoroutine( Wwodzie());
        YouS.DopOff();
        if(YouS.kostekLodu==true) YouS.StajeSieLodemOf();
        }
        }else if(other.gameObject.layer==19 && other.gameObject.GetComponent<Rigidbody>()!=null){
        other.gameObject.GetComponent<Rigidbody>().useGravity=false;
        // Objects keep a quarter of their speed, so a velocity of (8,0,0) becomes (2,0,0).
        other.gameObject.GetComponent<Rigidbody>().velocity=other.gameObject.GetComponent<Rigidbody>().velocity/4;
        }
    }

    public void Mision16(){
    Org.instance.Mision16=Org.instance.Mision16+1;

// Eight counted entries complete mission 16 and save the flags.
if(Org.instance.Mision16>=8){
Achiv.instance.MisjeDoOsiag[16]=true;
Save.SaveBoolArray("MisjeDoOsiag", Achiv.instance.MisjeDoOsiag);
}
    }

    /// <summary>
    /// Lets other code restart the swim loop without a new trigger entry.
    /// </summary>
    public void Przekaz(){
        StartCoroutine(Wwodzie());
    }

    public IEnumerator Wwodzie(){
        // Registers this pool in Org so other code can reach it, for example to call KoniecB.
        Org.instance.BasenWodaSkr=(BasenWoda)this.GetComponent(typeof(BasenWoda));
        GetComponent<AudioSource>().clip=wWodzieA;
        GetComponent<AudioSource>().loop=true;
        GetComponent<AudioSource>().Play();
        YouS.AudioPlywak=new AudioClip[3];
        YouS.AudioPlywak[0] = (AudioClip) Resources.Load("Plywak1", typeof(AudioClip));
        YouS.AudioPlywak[1] = (AudioClip) Resources.Load("Plywak2", typeof(AudioClip));
        YouS.AudioPlywak[2] = (AudioClip) Resources.Load("Plywak3", typeof(AudioClip));
        // The pool's own y is taken as the water surface. Below it buoyancy applies, and above it
        // gravity is turned back on.
        PozWody = gameObject.transform.position.y;
        YouS.JestemWWodzie=true;
        YouS.KontLudekObg.SetActive(false);
        YouS.Nurek.SetActive(true);
        // The You script is disabled while swimming, so this loop moves the player instead.
        YouS.enabled=false;
        YouS.zgniatacz.SetActive(false);
        Player.GetComponent<Rigidbody>().useGravity=false;
        Rigidbody rig=Player.GetComponent<Rigidbody>();
        rig.isKinematic = false;
        float nowyKont;
        Vector3 nowyWektor;
        while(YouS.JestemWWodzie==true && Player!=null) {
            Org.PozYou=PlayerTrans.position;

            if (PozWody>PlayerTrans.position.y) {
             if(rig.useGravity==true) rig.useGravity=false;

             
             if(YouS.Nura==false){
                // Without a dive request, velocity falls to 90% each frame and an upward
                // acceleration of 1 lifts the player. From 10 units/s, three frames leave about
                // 7.29 units/s.
                rig.velocity = rig.velocity * 0.9f;
                rig.AddForce(new Vector3(0, 1, 0), ForceMode.Acceleration);
             }else{
                // A dive request is used once: the diver turns to newWektor+90 degrees on z and is
                // pushed toward CelNur with acceleration 160 along the unit direction.
                YouS.Nura=false;
                nowyKont=YouS.newWektor+90;
                (YouS.NurekKont).transform.eulerAngles = new Vector3((YouS.NurekKont).transform.eulerAngles.x, (YouS.NurekKont).transform.eulerAngles.y, nowyKont);
                         nowyWektor = YouS.CelNur.position - (YouS.NurekKont).transform.position;
                         nowyWektor=nowyWektor.normalized;
                         rig.AddForce(nowyWektor*160, ForceMode.Acceleration);
             }
             
            } else if(Player.GetComponent<Rigidbody>().useGravity==false) {Player.GetComponent<Rigidbody>().useGravity=true;}
            yield return null;
        }
    }
            

public void KoniecB(){
    GetComponent<AudioSource>().Stop();
}

}

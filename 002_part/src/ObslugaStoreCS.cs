using UnityEngine;

/// <summary>
/// The iOS store's side of buying coins. KasaMn holds coins the store has paid for until
/// Org.DdawanieKupionejKasy adds them to the total. zakup1 and zakup2 flag a request for the
/// first and second coin pack; no iOS store is wired into this build, so nothing answers them.
/// </summary>
public class ObslugaStoreCS : MonoBehaviour
{
	public float KasaMn;
	public static bool zakup1;
	public static bool zakup2;
}

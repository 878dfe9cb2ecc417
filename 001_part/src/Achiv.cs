/*
 * Keeps the player's achievement and mission progress: it loads and saves the unlock flags, the
 * completion flags and the three offered mission slots through the Load and Save helpers, and
 * holds the title text for both in one of five languages. Awake must run before the other methods
 * are used, since it fills these arrays, draws the first three missions when none are stored and
 * derives the counters that the mission picker reads. When a mission is finished,
 * WymienMisjeNaNowa marks it, recounts through LiczenieZdobytychMisjiF and draws a replacement
 * from a range that moves up with progress, consulting ZostalaWolnaMisja once few missions remain.
 * AchivPlay is a coroutine that shows an achievement title popup for two seconds and saves the
 * unlock flags, and Jezyk rewrites the titles for language ids 0 to 4.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class Achiv : MonoBehaviour
{
	/// <summary>
	/// Unlock flag per achievement, indexed like AchivTytul; 14 entries when created here, and
	/// replaced in Awake by the array stored under the key AchivMent.
	/// </summary>
	public bool[] AchivMent;
	public Org OrgSkr;
	public string[] AchivTytul;
	public string[] AchivOpis;
	public bool test;
	public GameObject AchivObj;
	public UILabel tytulLab1;
	public UILabel tytulLab2;
	public GameObject tytulLab1Obj1;
	public GameObject tytulLab1Obj2;
	/// <summary>
	/// True while an AchivPlay popup is running; a second call made during that time is skipped.
	/// </summary>
	public bool wykonuje;
	/// <summary>
	/// Completion flag per mission, indexed like MisjeTytuly; 37 entries when created here, stored
	/// under the key MisjeDoOsiag.
	/// </summary>
	public bool[] MisjeDoOsiag;
	public string[] MisjeTytuly;
	/// <summary>
	/// Number of true entries in MisjeDoOsiag, set by LiczenieZdobytychMisjiF; WymienMisjeNaNowa
	/// uses it to choose the range it draws from.
	/// </summary>
	public int IloscZdobytychMisji;
	public int[] MisjeID;
	/// <summary>
	/// Indices of the three missions currently offered, stored under the key WylosowaneMis; each
	/// slot is refilled separately as its mission is completed.
	/// </summary>
	public int[] WylosowaneMis;
	public bool WszystkieZdobyte;
	public int naliczaj;
	public int los;
	public GameObject Kolko;
	public GameObject[] KoncowePaski;
	public GameObject MisjeTablObj;
	/// <summary>
	/// Completed missions divided by nine, truncated; the stored value is replaced in Awake.
	/// </summary>
	public int LvlMision;
	/// <summary>
	/// Completion count held as a float; the value loaded from storage is replaced by the live
	/// count during Awake.
	/// </summary>
	public float MisWyk;
	/// <summary>
	/// Set in Awake so other scripts can reach this component without holding a reference; if
	/// several exist, the one whose Awake runs last is kept.
	/// </summary>
	public static Achiv instance;

	public virtual void Awake()
	{
		instance = (Achiv) gameObject.GetComponent(typeof(Achiv));
		// Overwritten further down by the count-based formula, so this loaded value only lasts
		// until the end of Awake.
		LvlMision = Load.LoadInt("LvlMision");
		MisjeDoOsiag = Load.LoadBoolArray("MisjeDoOsiag");
		// No stored array means a first launch: a zeroed 37-entry array (missions 0 to 35 plus the
		// closing entry 36) is created and saved at once so later loads find it.
		if (MisjeDoOsiag == null)
		{
			MisjeDoOsiag = new bool[37];
			Save.SaveBoolArray("MisjeDoOsiag", MisjeDoOsiag);
		}
		// AchivTytul is not allocated here, so the inspector must give it at least 14 entries;
		// these strings match the ones Jezyk(0) writes.
		AchivTytul[0] = "LIKE A TIGER";
		AchivTytul[1] = "ENTER THE DRAGON";
		AchivTytul[2] = "GOLD JUMPER";
		AchivTytul[7] = "LONG WAY HOME";
		AchivTytul[3] = "DEMOLITION MASTER";
		AchivTytul[4] = "THE GAMBLING GURU";
		AchivTytul[5] = "THE GAMBLING PROBLEM";
		AchivTytul[6] = "FAST AND AGILE";
		AchivTytul[8] = "SO LUCKY";
		AchivTytul[9] = "GOOD FORTUNE";
		AchivTytul[10] = "THE BIGGEST CASINO WINNER";
		AchivTytul[13] = "DEEP FREEZE FREAK OUT";
		AchivTytul[11] = "GIANT POWER";
		AchivTytul[12] = "KLEPTOMANIAC";
		// A missing array is saved zeroed and then read back, so after this AchivMent holds the
		// stored flags rather than whatever the inspector set.
		if (Load.LoadBoolArray("AchivMent") == null)
		{
			AchivMent = new bool[14];
			Save.SaveBoolArray("AchivMent", AchivMent);
		}
		AchivMent = Load.LoadBoolArray("AchivMent");
		// This loaded value does not survive: both calls below end in LiczenieZdobytychMisjiF,
		// which sets MisWyk to the current completion count.
		MisWyk = (float) Load.LoadFloat("MisWyk");
		SprawdzenieCZyPierwszyRazMisje();
		LiczenieZdobytychMisjiF();
		// One mission level per nine completed missions, truncated: 20 completed gives 20 / 9 =
		// 2.22, so level 2.
		LvlMision = (int) (MisWyk / 9f);
		// MisjeTytuly needs at least 37 entries from the inspector; entry 36 is the closing text
		// and no draw can reach it, since every draw's exclusive upper bound is at most 36.
		MisjeTytuly[0] = "PLAY 2 GAMES";
		MisjeTytuly[1] = "REACH FLOOR 20";
		MisjeTytuly[2] = "COLLECT AN ENTIRE GROUP OF COINS IN ONE JUMP 5 TIMES IN A SINGLE RUN";
		MisjeTytuly[3] = "DEFEAT 5 POLICEMEN A SINGLE RUN";
		MisjeTytuly[4] = "GET TO THE 100TH FLOOR";
		MisjeTytuly[5] = "TRAVEL 900 FLOORS TOTAL WEARING A BUNNY BEANIES";
		MisjeTytuly[6] = "PURCHASE AND USE A ROCKET BLAST";
		MisjeTytuly[7] = "REACH FLOOR 200 WEARING A CAT'S EARS";
		MisjeTytuly[8] = "COLLECT 10 TV SETS IN A SINGLE RUN";
		MisjeTytuly[9] = "COLLECT 2000 COINS ";
		MisjeTytuly[10] = "TURN INTO A PILE OF BONES WHEN HIT BY A MISSILE 3 TIMES IN ONE GAME";
		MisjeTytuly[11] = "SMASH THE SAFE 10 TIMES IN A SINGLE RUN";
		MisjeTytuly[12] = "TRAVEL 250 FLOORS WITH A RAINBOW TRAIL IN A SINGLE RUN";
		MisjeTytuly[13] = "GET THE BATHTUB 10 TIMES IN ONE GAME";
		MisjeTytuly[14] = "FLY THE ROCKET 3 TIMES IN A SINGLE RUN";
		MisjeTytuly[15] = "BREAK THE BANK AT THE CASINO 2 TIMES IN A SINGLE RUN";
		MisjeTytuly[16] = "DIVE IN THE DROWNED ROOM 8 TIMES";
		MisjeTytuly[17] = "USE THE BOMB 6 TIMES";
		MisjeTytuly[18] = "REACH FLOOR 400 IN THE PIRATE HAT";
		MisjeTytuly[19] = "REACH FLOOR 200 WITHOUT USING A BATHTUB";
		MisjeTytuly[20] = "REACH FLOOR 8 AND DON\'T COLLECT ANY COINS";
		MisjeTytuly[21] = "REACH FLOOR 350 WITH DONUT TRAIL";
		MisjeTytuly[22] = "TRAVEL 100 FLOORS WITHOUT CRASHING ANY TV SETS";
		MisjeTytuly[23] = "TRAVEL 18 FLOORS TOTAL IN ONE GAME AS A GREEN MONSTER";
		MisjeTytuly[24] = "LAND THE BATHTUBS ON THE LADIES 3 TIMES";
		MisjeTytuly[25] = "GET THE ELIXIR 4 TIMES IN ONE GAME";
		MisjeTytuly[26] = "COLLECT 10000 COINS WEARING A HIPSTER HAT";
		MisjeTytuly[27] = "CATCH 500 GOLD FISHES IN THE DROWNED ROOM";
		MisjeTytuly[28] = "SMASH THE METAL FLOOR 8 TIMES";
		MisjeTytuly[29] = "COLLECT 5000 COINS IN A CROCODILE SUIT";
		MisjeTytuly[30] = "TAKE A CRAZY UFO RIDE AND DEFEAT 10 POLICEMEN";
		MisjeTytuly[31] = "DEFEAT 20 OLD LADIES WHILE WEARING A HORSE MASK";
		MisjeTytuly[32] = "CATCH ONE MORE SHRINK RAY WHILE YOU HAVE ALREADY BEEN SHRUNK";
		MisjeTytuly[33] = "GET SHOT BY A POLICEMAN WHILE YOU ARE A SMALL GUY";
		MisjeTytuly[34] = "GET KILL BETWEEN 100 and 200";
		MisjeTytuly[35] = "DESTROY THE CLOSET 10 TIMES WEARING A HIPSTER HAT ";
		MisjeTytuly[36] = "THE MISSION IS COMPLETED";
	}

	/// <summary>
	/// Rewrites both title arrays for a language id: 0 English, 1 German, 2 Russian, 3 Chinese, 4
	/// Polish. Any other id leaves the current strings in place. Labels already showing a title
	/// keep their text; a new achievement title appears the next time AchivPlay reads AchivTytul.
	/// </summary>
	public virtual void Jezyk(int id)
	{
		if (id == 0)
		{
			AchivTytul[0] = "LIKE A TIGER";
			AchivTytul[1] = "ENTER THE DRAGON";
			AchivTytul[2] = "GOLD JUMPER";
			AchivTytul[7] = "LONG WAY HOME";
			AchivTytul[3] = "DEMOLITION MASTER";
			AchivTytul[4] = "THE GAMBLING GURU";
			AchivTytul[5] = "THE GAMBLING PROBLEM";
			AchivTytul[6] = "FAST AND AGILE";
			AchivTytul[8] = "SO LUCKY";
			AchivTytul[9] = "GOOD FORTUNE";
			AchivTytul[10] = "THE BIGGEST CASINO WINNER";
			AchivTytul[13] = "DEEP FREEZE FREAK OUT";
			AchivTytul[11] = "GIANT POWER";
			AchivTytul[12] = "KLEPTOMANIAC";
			MisjeTytuly[0] = "PLAY 2 GAMES";
			MisjeTytuly[1] = "REACH FLOOR 20";
			MisjeTytuly[2] = "COLLECT AN ENTIRE GROUP OF COINS IN ONE JUMP 5 TIMES IN A SINGLE RUN";
			MisjeTytuly[3] = "DEFEAT 5 POLICEMEN A SINGLE RUN";
			MisjeTytuly[4] = "GET TO THE 100TH FLOOR";
			MisjeTytuly[5] = "TRAVEL 900 FLOORS TOTAL WEARING A BUNNY BEANIES";
			MisjeTytuly[6] = "PURCHASE AND USE A ROCKET BLAST";
			MisjeTytuly[7] = "REACH FLOOR 200 WEARING A CAT'S EARS";
			MisjeTytuly[8] = "COLLECT 10 TV SETS IN A SINGLE RUN";
			MisjeTytuly[9] = "COLLECT 2000 COINS ";
			MisjeTytuly[10] = "TURN INTO A PILE OF BONES WHEN HIT BY A MISSILE 3 TIMES IN ONE GAME";
			MisjeTytuly[11] = "SMASH THE SAFE 10 TIMES IN A SINGLE RUN";
			MisjeTytuly[12] = "TRAVEL 250 FLOORS WITH A RAINBOW TRAIL IN A SINGLE RUN";
			MisjeTytuly[13] = "GET THE BATHTUB 10 TIMES IN ONE GAME";
			MisjeTytuly[14] = "FLY THE ROCKET 3 TIMES IN A SINGLE RUN";
			MisjeTytuly[15] = "BREAK THE BANK AT THE CASINO 2 TIMES IN A SINGLE RUN";
			MisjeTytuly[16] = "DIVE IN THE DROWNED ROOM 8 TIMES";
			MisjeTytuly[17] = "USE THE BOMB 6 TIMES";
			MisjeTytuly[18] = "REACH FLOOR 400 IN THE PIRATE HAT";
			MisjeTytuly[19] = "REACH FLOOR 200 WITHOUT USING A BATHTUB";
			MisjeTytuly[20] = "REACH FLOOR 8 AND DON\'T COLLECT ANY COINS";
			MisjeTytuly[21] = "REACH FLOOR 350 WITH DONUT TRAIL";
			MisjeTytuly[22] = "TRAVEL 100 FLOORS WITHOUT CRASHING ANY TV SETS";
			MisjeTytuly[23] = "TRAVEL 18 FLOORS TOTAL IN ONE GAME AS A GREEN MONSTER";
			MisjeTytuly[24] = "LAND THE BATHTUBS ON THE LADIES 3 TIMES";
			MisjeTytuly[25] = "GET THE ELIXIR 4 TIMES IN ONE GAME";
			MisjeTytuly[26] = "COLLECT 10000 COINS WEARING A HIPSTER HAT";
			MisjeTytuly[27] = "CATCH 500 GOLD FISHES IN THE DROWNED ROOM";
			MisjeTytuly[28] = "SMASH THE METAL FLOOR 8 TIMES";
			MisjeTytuly[29] = "COLLECT 5000 COINS IN A CROCODILE SUIT";
			MisjeTytuly[30] = "TAKE A CRAZY UFO RIDE AND DEFEAT 10 POLICEMEN";
			MisjeTytuly[31] = "DEFEAT 20 OLD LADIES WHILE WEARING A HORSE MASK";
			MisjeTytuly[32] = "CATCH ONE MORE SHRINK RAY WHILE YOU HAVE ALREADY BEEN SHRUNK";
			MisjeTytuly[33] = "GET SHOT BY A POLICEMAN WHILE YOU ARE A SMALL GUY";
			MisjeTytuly[34] = "GET KILL BETWEEN 100 and 200";
			MisjeTytuly[35] = "DESTROY THE CLOSET 10 TIMES WEARING A HIPSTER HAT ";
			MisjeTytuly[36] = "THE MISSION IS COMPLETED";
		}
		else if (id == 1)
		{
			AchivTytul[0] = "WIE EIN TIGER";
			AchivTytul[1] = "ENTER THE DRAGON";
			AchivTytul[2] = "GOLDENER SPRINGER";
			AchivTytul[7] = "LANGER WEG NACH HAUSE";
			AchivTytul[3] = "DEMOLITION MASTER";
			AchivTytul[4] = "DER GLÜCKSSPIEL-GURU";
			AchivTytul[5] = "DAS GLÜCKSSPIEL-PROBLEM";
			AchivTytul[6] = "SCHNELL UND AGIL";
			AchivTytul[8] = "SO GLÜCKLICH";
			AchivTytul[9] = "GLÜCK";
			AchivTytul[10] = "DER GRÖSSTE CASINOGEWINNER";
			AchivTytul[13] = "KÄLTESCHOCK";
			AchivTytul[11] = "GROSSE MACHT";
			AchivTytul[12] = "KLEPTOMANE";
			MisjeTytuly[0] = "SPIELE 2 SPIELE";
			MisjeTytuly[1] = "ERREICHE GESCHOSS 20";
			MisjeTytuly[2] = "SAMMLE EINE GANZE GRUPPE COINS IN EINEM SPRUNG 5 MAL IN EINEM ZUG";
			MisjeTytuly[3] = "BESIEGE 5 POLIZISTEN IN EINEM ZUG";
			MisjeTytuly[4] = "ERREICHE DAS 100: GESCHOSS";
			MisjeTytuly[5] = "REISE 900 GESCHOSSE UND TRAGE DABEI EINEN BUNNY-BEANIE";
			MisjeTytuly[6] = "KAUFE UND BENUTZE EINEN ROCKET-BLAST";
			MisjeTytuly[7] = "ERREICHE GESCHOSS 200 UND TRAGE DABEI KATZENOHREN";
			MisjeTytuly[8] = "BEKOMME 10 TV-SETS IN EINEM ZUG";
			MisjeTytuly[9] = "CSAMMLE 2000 COINS";
			MisjeTytuly[10] = "VERWANDLE DICH IN EINEN HAUFEN KNOCHEN, WENN DU VON EINEM GESCHOSS 3 MAL HINTEREINANDER IN EINEM SPIEL GETROFFEN WIRST";
			MisjeTytuly[11] = "ZERSCHMETTERE DEN SAFE 10 MAL IN EINEM ZUG";
			MisjeTytuly[12] = "REISE 250 GESCHOSSE MIT EINEM REGENBOGENSCHWEIF IN EINEM ZUG";
			MisjeTytuly[13] = "BEKOMME DIE BADEWANNE 10 MAL IN EINEM SPIEL";
			MisjeTytuly[14] = "FLIEGE DIE RAKETE 3 MAL IN EINEM ZUG";
			MisjeTytuly[15] = "SPRENGE DIE BANK IM CASINO 2 MAL IN EINEM ZUG";
			MisjeTytuly[16] = "TAUCHE IM VERSUNKENEN ZIMMER 8 MAL";
			MisjeTytuly[17] = "VERWENDE DIE BOMBE 6 MAL";
			MisjeTytuly[18] = "ERREICHE GESCHOSS 400 IM PIRATENHUT";
			MisjeTytuly[19] = "ERREICHE GESCHOSS 200 OHNE EINE BADEWANNE ZU NUTZEN";
			MisjeTytuly[20] = "ERREICHE GESCHOSS 8 UND SAMMLE KEINE COINS";
			MisjeTytuly[21] = "ERREICHE GESCHOSS 350 OHNE DONUTSCHWEIF";
			MisjeTytuly[22] = "REISE 100 GESCHOSSE OHNE EIN TV SET ZU ZERSTÖREN";
			MisjeTytuly[23] = "REISE 18 GESCHOSSE IN EINEM SPIEL ALS GRÜNES MONSTER";
			MisjeTytuly[24] = "TREFFE DIE DAMEN 3 MAL MIT DEN BADEWANNEN";
			MisjeTytuly[25] = "BEKOMME DAS ELIXIER 4 MAL IN EINEM SPIEL";
			MisjeTytuly[26] = "SAMMLE 10000 COINS UND TRAGE DABEI EINEN HIPSTERHUT";
			MisjeTytuly[27] = "FANGE 500 GOLDENE FISCHE IM VERSUNKENEN ZIMMER";
			MisjeTytuly[28] = "ZERSTÖRE DEN METALLBODEN 8 MAL";
			MisjeTytuly[29] = "SAMMLE 5000 COINS IN EINEM KROKODILKOSTÜM";
			MisjeTytuly[30] = "UNTERNEHME EINE WILDE UFO-FAHRT UND BESIEGE 10 POLIZISTEN";
			MisjeTytuly[31] = "BESIEGE 20 ALTE DAMEN UND TRAGE DABEI EINE PFERDEMASKE";
			MisjeTytuly[32] = "FANGE EINEN WEITEREN SCHRUMPFSTRAHL NACHDEM DU SCHON GESCHRUMPFT BIST";
			MisjeTytuly[33] = "WERDE VON EINEM POLIZISTEN ANGESCHOSSEN WÄHREND DU EIN KLEINER TYP BIST";
			MisjeTytuly[34] = "WERDE GETÖTET ZWISCHEN 100 UND 200";
			MisjeTytuly[35] = "ZERSTÖRE DEN SCHRANK 10 MAL UND TRAGE DABEI EINEN HIPSTERHUT";
			MisjeTytuly[36] = "DIE MISSION WURDE ABGESCHLOSSEN";
		}
		else if (id == 2)
		{
			AchivTytul[0] = "Как Тигр";
			AchivTytul[1] = "Выход Дракона";
			AchivTytul[2] = "Золотой Прыгун";
			AchivTytul[7] = "Долгий путь домой";
			AchivTytul[3] = "Мастер разгрома";
			AchivTytul[4] = "Гуру азартных игр";
			AchivTytul[5] = "Зависимость от азартных игр";
			AchivTytul[6] = "Быстро и ловко";
			AchivTytul[8] = "Счастливчик";
			AchivTytul[9] = "Удача";
			AchivTytul[10] = "Величайший победитель Казино";
			AchivTytul[13] = "Ледяное безумие";
			AchivTytul[11] = "Гигантская мощность";
			AchivTytul[12] = "Клептоман";
			MisjeTytuly[0] = "СЫГРАТЬ 2 ИГРЫ";
			MisjeTytuly[1] = "ДОСТИГНУТЬ 20-ГО УРОВНЯ";
			MisjeTytuly[2] = "СОБРАТЬ ЦЕЛУЮ ГРУППУ МОНЕТ ЗА ОДИН ПРЫЖОК 5 РАЗ ЗА ОДИН ПРОХОД";
			MisjeTytuly[3] = "РАЗГРОМИТЬ 5 ПОЛИЦЕЙСКИХ ЗА ОДИН ПРОХОД";
			MisjeTytuly[4] = "ДОСТИГНУТЬ 100-ГО УРОВНЯ";
			MisjeTytuly[5] = "ПРОЙТИ 900 УРОВНЕЙ В ШАПОЧКЕ ЗАЙЧИКА";
			MisjeTytuly[6] = "КУПИТЬ И ПРИМЕНИТЬ ВЫСТРЕЛ РАКЕТЫ";
			MisjeTytuly[7] = "ДОСТИГНУТЬ 200-ГО УРОВНЯ В ШАПОЧКЕ С КОШАЧЬИМИ УШКАМИ";
			MisjeTytuly[8] = "СОБРАТЬ 10 ТЕЛЕВИЗОРОВ ЗА ОДИН ПРОХОД";
			MisjeTytuly[9] = "СОБРАТЬ 2000 МОНЕТ";
			MisjeTytuly[10] = "ПРЕВРАТИТЬСЯ В КУЧКУ КОСТЕЙ ПОСЛЕ УДАРА РАКЕТЫ 3 РАЗА ЗА ОДНУ ИГРУ";
			MisjeTytuly[11] = "РАЗГРОМИТЬ СЕЙФ 10 РАЗ ЗА ОДИН ПРОХОД";
			MisjeTytuly[12] = "ПРОЙТИ 250 УРОВНЕЙ, ОСТАВЛЯЯ РАДУЖНЫЙ СЛЕД, ЗА ОДИН ПРОХОД";
			MisjeTytuly[13] = "ПРИНЯТЬ ВАННУ 10 РАЗ ЗА ОДНУ ИГРУ";
			MisjeTytuly[14] = "ЛЕТАТЬ РАКЕТОЙ 3 РАЗА ЗА ОДИН ПРОХОД";
			MisjeTytuly[15] = "СОРВАТЬ БАНК В КАЗИНО 2 РАЗА ЗА ОДИН ПРОХОД";
			MisjeTytuly[16] = "НЫРЯТЬ В ЗАТОПЛЕННОЙ КОМНАТЕ 8 РАЗ";
			MisjeTytuly[17] = "ИСПОЛЬЗОВАТЬ БОМБУ 6 РАЗ";
			MisjeTytuly[18] = "ДОСТИГНУТЬ 400-ГО УРОВНЯ В ШЛЯПЕ ПИРАТА";
			MisjeTytuly[19] = "ДОСТИГНУТЬ 200-ГО УРОВНЯ БЕЗ ПРИМЕНЕНИЯ ВАННЫ";
			MisjeTytuly[20] = "ДОСТИГНУТЬ 8-ГО УРОВНЯ НЕ СОБРАВ НИ ОДНОЙ МОНЕТЫ";
			MisjeTytuly[21] = "ДОСТИГНУТЬ 350-ГО УРОВНЯ ОСТАВЛЯЯ ПОНЧИКОВЫЙ СЛЕД";
			MisjeTytuly[22] = "ПРОЙТИ В ЦЕЛОМ 100 УРОВНЕЙ НЕ РАЗБИВ НИ ОДНОГО ТЕЛЕВИЗОРА";
			MisjeTytuly[23] = "ПРОЙТИ 18 УРОВНЕЙ В ЦЕЛОМ ЗА ОДНУ ИГРУ КАК ЗЕЛЕНЫЙ МОНСТР";
			MisjeTytuly[24] = "СБРОСИТЬ ВАННЫ НА ТЕТОК 3 РАЗА";
			MisjeTytuly[25] = "ПРИНЯТЬ ЭЛИКСИР 4 РАЗА ЗА ОДНУ ИГРУ";
			MisjeTytuly[26] = "СОБРАТЬ 10000 МОНЕТ В ШЛЯПЕ ХИПСТЕРА";
			MisjeTytuly[27] = "ПОЙМАТЬ 500 ЗОЛОТЫХ РЫБОК В ЗАТОПЛЕННОЙ КОМНАТЕ";
			MisjeTytuly[28] = "ПРОБИТЬ МЕТАЛЛИЧЕСКИЙ ПОЛ 8 РАЗ";
			MisjeTytuly[29] = "СОБРАТЬ 5000 МОНЕТ В КОСТЮМЕ КРОКОДИЛА";
			MisjeTytuly[30] = "ПРОКАТИТЬСЯ НА НЛО И РАЗГРОМИТЬ 10 ПОЛИЦЕЙСКИХ";
			MisjeTytuly[31] = "РАЗГРОМИТЬ 20 ТЕТОК В КОСТЮМЕ ЛОШАДИ";
			MisjeTytuly[32] = "ПОЙМАТЬ ЕЩЕ ОДИН ЛУЧИК УЖЕ КАК ЛИЛИПУТ";
			MisjeTytuly[33] = "БЫТЬ ЗАСТРЕЛЕННЫМ ПОЛИЦЕЙСКИМ КАК ЛИЛИПУТ";
			MisjeTytuly[34] = "БЫТЬ УБИТЫМ МЕЖДУ 100 И 200";
			MisjeTytuly[35] = "РАЗРУШИТЬ ШКАФ 10 РАЗ В ШЛЯПЕ ХИПСТЕРА";
			MisjeTytuly[36] = "МИССИЯ ЗАВЕРШЕНА";
		}
		else if (id == 3)
		{
			AchivTytul[0] = "如狼似虎";
			AchivTytul[1] = "爆破专家";
			AchivTytul[2] = "淘金大盗";
			AchivTytul[7] = "回家路漫漫";
			AchivTytul[3] = "爆破专家";
			AchivTytul[4] = "赌博大师";
			AchivTytul[5] = "赌徒本色";
			AchivTytul[6] = "快速敏捷";
			AchivTytul[8] = "多么幸运";
			AchivTytul[9] = "好运气";
			AchivTytul[10] = "最大的赌场赢家";
			AchivTytul[13] = "深度冻结吓坏了";
			AchivTytul[11] = "巨人力量";
			AchivTytul[12] = "窃盗癖";
			MisjeTytuly[0] = "玩 2 个游戏";
			MisjeTytuly[1] = "抵达20楼";
			MisjeTytuly[2] = "一次过在一次跳跃中收集整套金币5次";
			MisjeTytuly[3] = "一次过击败5名警察";
			MisjeTytuly[4] = "到第100楼去";
			MisjeTytuly[5] = "穿着兔子帽走900层楼";
			MisjeTytuly[6] = "购买和使用火箭冲击";
			MisjeTytuly[7] = "穿着猫耳朵到第200楼去";
			MisjeTytuly[8] = "一次过收集10台电视机";
			MisjeTytuly[9] = "收集2000枚金币";
			MisjeTytuly[10] = "在一场比赛中被导弹击中3次即变成一堆白骨";
			MisjeTytuly[11] = "一次过击碎保险库10次";
			MisjeTytuly[12] = "带着彩虹径一次过走250层楼";
			MisjeTytuly[13] = "在一场比赛中取得浴缸10次";
			MisjeTytuly[14] = "一次过发放火箭3次";
			MisjeTytuly[15] = "一次过赢光庄家的钱2次";
			MisjeTytuly[16] = "潜入被水淹的房间8次";
			MisjeTytuly[17] = "使用炸弹6次";
			MisjeTytuly[18] = "戴上海盗帽走到第400楼去";
			MisjeTytuly[19] = "不用浴缸走到第200楼去";
			MisjeTytuly[20] = "到第8楼去但不要收集任何金币";
			MisjeTytuly[21] = "到第350楼去但不带甜甜圈尾巴";
			MisjeTytuly[22] = "走100层楼但不要撞毁任何电视机";
			MisjeTytuly[23] = "在一场比赛中以绿色怪物的身份走18层楼";
			MisjeTytuly[24] = "向女士们丢浴缸3次";
			MisjeTytuly[25] = "在一场比赛中获得仙丹4次";
			MisjeTytuly[26] = "戴上时髦的帽子去收集10000枚金币";
			MisjeTytuly[27] = "在被水淹的房间里捕捉500条金鱼";
			MisjeTytuly[28] = "击碎金属地板8次";
			MisjeTytuly[29] = "穿着鳄鱼套装去收集5000枚金币";
			MisjeTytuly[30] = "乘一倘疯狂的UFO之旅和击败10名警察";
			MisjeTytuly[31] = "戴着马面具去击败20个老太太";
			MisjeTytuly[32] = "反正你已经被缩小了，那就再照射一次收缩射线吧";
			MisjeTytuly[33] = "当你还是一个小家伙的时候被警察打了一枪";
			MisjeTytuly[34] = "在100和200之间被杀";
			MisjeTytuly[35] = "戴上时髦的帽子破坏衣柜10次";
			MisjeTytuly[36] = "任务完成";
		}
		else if (id == 4)
		{
			AchivTytul[0] = "JAK TYGRYS";
			AchivTytul[1] = "WEJŚCIE SMOKA";
			AchivTytul[2] = "WYTRAWNY SKOCZEK";
			AchivTytul[7] = "DŁUGA DROGA DO DOMU";
			AchivTytul[3] = "MISTRZ DEMOLKI";
			AchivTytul[4] = "GURU HAZARDU";
			AchivTytul[5] = "UZALEŻNIENIE OD HAZARDU";
			AchivTytul[6] = "SZYBKI I WŚCIEKŁY";
			AchivTytul[8] = "SZCZĘŚCIARZ";
			AchivTytul[9] = "DOBRA PASSA";
			AchivTytul[10] = "MOCNY GRACZ";
			AchivTytul[13] = "MROŻĄCA KREW PRZEJAŻDŻKA";
			AchivTytul[11] = "SIŁA GIGANTA";
			AchivTytul[12] = "KLEPTOMANIAK";
			MisjeTytuly[0] = "ZAGRAJ 2 RAZY";
			MisjeTytuly[1] = "DOJDŹ DO 20 PIĘTRA";
			MisjeTytuly[2] = "ZDOBĄDŹ „GENIALNY SKOK” 5 RAZY W JEDNEJ GRZE";
			MisjeTytuly[3] = "POKONAJ 5 POLICJANTÓW W CIĄGU JEDNEJ GRY";
			MisjeTytuly[4] = "DOTRZYJ DO 100 PIĘTRA";
			MisjeTytuly[5] = "PRZEJDŹ 900 PIĘTER MAJĄC KRÓLICZE USZY (NIEKONIECZNIE W JEDNEJ GRZE)";
			MisjeTytuly[6] = "KUP I UŻYJ KOSMICZNY START";
			MisjeTytuly[7] = "ZDOBĄDŹ 200 PIĘTRO NOSZĄC KOCIE USZKA";
			MisjeTytuly[8] = "ZGARNIJ 10 TELEWIZORÓW W JEDNEJ GRZE";
			MisjeTytuly[9] = "ZBIERZ 2000 MONET";
			MisjeTytuly[10] = "DAJ SIĘ TRAFIĆ RAKIECIE, 3 RAZY W JEDNEJ GRZE";
			MisjeTytuly[11] = "ROZWAL 10 SEJFÓW W JEDNEJ GRZE";
			MisjeTytuly[12] = "DOTRZYJ DO 250 PIĘTRA Z TĘCZOWĄ WSTĘGĄ";
			MisjeTytuly[13] = "UŻYJ WANNY 10 RAZY W CIĄGU JEDNEJ GRY";
			MisjeTytuly[14] = "PRZELEĆ RAKIETĄ 3 RAZY W JEDNEJ GRZE";
			MisjeTytuly[15] = "ROZWAL BANK W KASYNIE 2 RAZY W JEDNEJ GRZE";
			MisjeTytuly[16] = "ZANURKUJ 8 RAZY W ZATOPIONYM POKOJU";
			MisjeTytuly[17] = "6 RAZY UŻYJ BOMBY";
			MisjeTytuly[18] = "DOTRZYJ NA 400 PIĘTRO BĘDĄC PIRATEM";
			MisjeTytuly[19] = "DOSTAŃ SIĘ NA 200 PIĘTRO BEZ POMOCY WANNY";
			MisjeTytuly[20] = "DOJDŹ DO 8 PIĘTRA NIE ZBIERAJĄC PO DRODZE MONET";
			MisjeTytuly[21] = "DOJDŹ DO 350 PIĘTRA ZOSTAWIAJĄC ZA SOBĄ ŚLAD Z PĄCZKÓW";
			MisjeTytuly[22] = "PRZEJDŹ 100 PIĘTER BEZ NISZCZENIA TELEWIZORÓW";
			MisjeTytuly[23] = "BĘDĄC ZIELONYM OLBRZYMEM PRZEJDŹ 18 PIĘTER W JEDNEJ GRZE";
			MisjeTytuly[24] = "WYLĄDUJ 3 RAZY WANNĄ NA STARSZEJ PANI";
			MisjeTytuly[25] = "ZDOBĄDŹ ELIKSIR 4 RAZY PODCZAS JEDNEJ GRY";
			MisjeTytuly[26] = "ZBIERZ 10000 MONET MAJĄC NA GŁOWIE HIPSTERSKI KAPELUSZ";
			MisjeTytuly[27] = "ZŁAP 500 ZŁOTYCH RYBEK W ZATOPIONYM POKOJU";
			MisjeTytuly[28] = "ROZBIJ 8 RAZY METALOWĄ PODŁOGĘ";
			MisjeTytuly[29] = "WSKOCZ W KOSTIUM KROKODYLA I ZBIERZ 5000 MONET";
			MisjeTytuly[30] = "PRZELEĆ SIĘ UFO I PRZY OKAZJI OBEZWŁADNIJ 10 POLICJANTÓW";
			MisjeTytuly[31] = "POKONAJ 20 STARSZYCH PAŃ NOSZĄC MASKĘ KONIA";
			MisjeTytuly[32] = "PRZYJMIJ NA KLATĘ PROMIEŃ LASTERA, PODCZAS GDY JUŻ JESTEŚ POMNIEJSZONY";
			MisjeTytuly[33] = "DAJ SIĘ POSTRZELIĆ POLICJANTOWI KIEDY JESTEŚ POMNIEJSZONY";
			MisjeTytuly[34] = "ZGIŃ POMIĘDZY 100, A 200 PIĘTREM";
			MisjeTytuly[35] = "ZMIAŻDŻ 10 SZAF NOSZĄC HIPSTERSKI KAPELUSZ";
			MisjeTytuly[36] = "MISJA WYKONANA";
		}
	}

	public virtual void Update()
	{
	}

	/// <summary>
	/// Coroutine, so it has to be started with StartCoroutine to run past the wait. It saves
	/// AchivMent as it stands and sets no entry itself, so the flag for id must already be set for
	/// this save to store it. While wykonuje is true the whole body is skipped, save included, so
	/// an achievement reached during another popup's two seconds gets neither popup nor save from
	/// that call.
	/// </summary>
	public virtual IEnumerator AchivPlay(int id)
	{
		if (!this.wykonuje)
		{
			// Both labels get the same text, so whichever of the two objects is shown below
			// displays the title.
			this.tytulLab1.text = this.AchivTytul[id];
			this.tytulLab2.text = this.AchivTytul[id];
			// The sign of Org.PozYou.x picks the label object: 0 or more shows the first, a
			// negative value the second.
			if ((double) Org.PozYou.x >= 0.0)
			{
				this.tytulLab1Obj1.SetActive(true);
				this.tytulLab1Obj2.SetActive(false);
			}
			else
			{
				this.tytulLab1Obj1.SetActive(false);
				this.tytulLab1Obj2.SetActive(true);
			}
			// Set before the wait so any call arriving in the next two seconds is ignored.
			this.wykonuje = true;
			this.OrgSkr.SlowMo2 = true;
			// The popup object is activated first, then every script on it that has an AnimStart
			// method is called through SendMessage.
			this.AchivObj.SetActive(true);
			this.AchivObj.SendMessage("AnimStart");
			Save.SaveBoolArray("AchivMent", this.AchivMent);
			// Only this wait releases wykonuje; if this object is deactivated or destroyed during
			// it, the coroutine stops and wykonuje stays true.
			yield return new WaitForSeconds(2f);
			this.wykonuje = false;
		}
	}

	/// <summary>
	/// Called from Awake: loads the three offered mission slots, draws fresh ones when nothing is
	/// stored yet, then recounts completions so MisWyk and IloscZdobytychMisji agree with
	/// MisjeDoOsiag.
	/// </summary>
	public virtual void SprawdzenieCZyPierwszyRazMisje()
	{
		WylosowaneMis = Load.LoadIntArray("WylosowaneMis");
		if (WylosowaneMis == null)
		{
			// The draw fills this.WylosowaneMis in place, so the field must be allocated with
			// three slots before it runs.
			WylosowaneMis = new int[3];
			LosowaniePierwszyRazMisji();
		}
		LiczenieZdobytychMisjiF();
	}

	/// <summary>
	/// Draws three distinct missions from the first range, indices 0 to 11 (Random.Range with ints
	/// excludes the upper bound), and saves them. MisjeDoOsiag is not consulted here.
	/// </summary>
	public virtual void LosowaniePierwszyRazMisji()
	{
		int[] wylosowaneMis = null;
		wylosowaneMis = new int[3];
		// 1000 marks a slot not yet filled; it lies outside 0..11, so it never matches a draw.
		// Example: slot 0 draws 4, slot 1 redraws while it gets 4, slot 2 redraws while it gets
		// either earlier value.
		wylosowaneMis[0] = 1000;
		wylosowaneMis[1] = 1000;
		wylosowaneMis[2] = 1000;
		int index;
		// The loop runs to this.WylosowaneMis.Length but writes into the three-entry local, so the
		// field may hold no more than three entries.
		for (index = 0; index <= this.WylosowaneMis.Length - 1; ++index)
		{
			do
			{
				this.WylosowaneMis[index] = UnityEngine.Random.Range(0, 12);
			}
			while ((this.WylosowaneMis[index] == wylosowaneMis[0] || this.WylosowaneMis[index] == wylosowaneMis[1] || this.WylosowaneMis[index] == wylosowaneMis[2]));
			wylosowaneMis[index] = this.WylosowaneMis[index];
		}
		Save.SaveIntArray("WylosowaneMis", this.WylosowaneMis);
	}

	/// <summary>
	/// Marks mission zdobyta as done and puts a newly drawn mission into slot miejsce (0 to 2). The
	/// range depends on how many are done after marking: up to 9 draws from 0..11, 10 to 20 from
	/// 12..23, 21 to 31 from 24..35, and 32 to 35 from all of 0..35. Example: with 15 done,
	/// Random.Range(12, 24) yields 12 to 23, redrawn until it is neither in a slot nor done. This
	/// method writes nothing to storage.
	/// </summary>
	public virtual void WymienMisjeNaNowa(int zdobyta, int miejsce)
	{
		// Stays 0 when the count is 36 or more, since no branch then runs, and slot miejsce
		// receives mission 0.
		int index = 0;
		// Marked before the recount so the mission just finished counts toward the range; its slot
		// still holds zdobyta during the draw, but its done flag already rejects it.
		this.MisjeDoOsiag[zdobyta] = true;
		this.LiczenieZdobytychMisjiF();
		if (IloscZdobytychMisji <= 9)
		{
			do
			{
				index = UnityEngine.Random.Range(0, 12);
			}
			while ((index == this.WylosowaneMis[0] || index == this.WylosowaneMis[1] || index == this.WylosowaneMis[2] || this.MisjeDoOsiag[index]));
		}
		else if (this.IloscZdobytychMisji > 9 && this.IloscZdobytychMisji <= 20)
		{
			do
			{
				index = UnityEngine.Random.Range(12, 24);
			}
			while ((index == this.WylosowaneMis[0] || index == this.WylosowaneMis[1] || index == this.WylosowaneMis[2] || this.MisjeDoOsiag[index]));
		}
		else if (this.IloscZdobytychMisji > 20 && this.IloscZdobytychMisji <= 31)
		{
			do
			{
				index = UnityEngine.Random.Range(24, 36);
			}
			while ((index == this.WylosowaneMis[0] || index == this.WylosowaneMis[1] || index == this.WylosowaneMis[2] || this.MisjeDoOsiag[index]));
		}
		else if (this.IloscZdobytychMisji > 31 && this.IloscZdobytychMisji < 36)
		{
			// In the last range, completed missions are rejected outright, while a mission already
			// in a slot is accepted only once ZostalaWolnaMisja reports no unoffered, unfinished
			// mission left, so two slots can then hold the same mission.
			do
			{
				index = UnityEngine.Random.Range(0, 36);
			}
			while (this.MisjeDoOsiag[index] || ((index == this.WylosowaneMis[0] || index == this.WylosowaneMis[1] || index == this.WylosowaneMis[2]) && this.ZostalaWolnaMisja()));
		}
		// Only slot miejsce changes; the other two slots keep their missions.
		this.WylosowaneMis[miejsce] = index;
	}

	/// <summary>
	/// Counts the set flags over the whole array, entry 36 included, and copies the count into
	/// MisWyk as a float, from which Awake derives LvlMision.
	/// </summary>
	public virtual void LiczenieZdobytychMisjiF()
	{
		this.IloscZdobytychMisji = 0;
		for (int index = 0; index <= this.MisjeDoOsiag.Length - 1; ++index)
		{
			if (this.MisjeDoOsiag[index])
				this.IloscZdobytychMisji += 1;
		}
		this.MisWyk = (float) this.IloscZdobytychMisji;
	}

	/// <summary>
	/// True if any mission from 0 to 35 is neither done nor sitting in one of the three slots; the
	/// scan stops before 36, matching the widest draw range.
	/// </summary>
	private bool ZostalaWolnaMisja()
	{
		for (int i = 0; i < 36; i++)
		{
			if (!this.MisjeDoOsiag[i] && i != this.WylosowaneMis[0] && i != this.WylosowaneMis[1] && i != this.WylosowaneMis[2])
				return true;
		}
		return false;
	}
}

/*
 * Holds the game's shared state in static fields and provides static routines that save it to
 * PlayerPrefs, load it back, and push it into UI text, images, audio volumes and scene object
 * scales. The save methods join counters, level lists and area placement lists into comma- or
 * semicolon-separated strings. LOAD and AREA_PLACEMENT_LOAD split those strings again, keeping
 * current list values or using scalar defaults when a key is missing. The lists, arrays and UI
 * references these methods index are filled elsewhere and must be in place before the methods run.
 * Display methods read AreaNO_GL and the level lists to choose what to show.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
public static class SD
{
    public static GameObject  HIKARI,ReviewWindow,REVIEW_OBJ,RevieGetWindow, EsaMenuStart;
    public static List<GameObject> LEAF_LIST;
    public static GameObject AFTER_SHOP_WINDOW,SettingWindow;
    public static bool DebugFlg = false;
    /// <summary>
    /// rpoint and rPpoint are ObscuredInt, so their value is masked in memory. They convert to and
    /// from int implicitly, which LOAD's int.Parse assignments rely on. The 50 starting value
    /// matches the default LOAD uses when no rpoint key exists.
    /// </summary>
    public static ObscuredInt rpoint = 50,rPpoint=0;
    public static int rpointbuff = 0;
    public static bool StartFlg;
    public static int EsaMenu;
    public static Transform[] BatsuBTN_TR;
    public static int MAX_AREA_C_GL = 2;
    public static float RandomPopTime = 35;
    public static List<float> FIELD_MARGIN_LIST;
    public static bool PopActFlg = false;
    public static GameObject Guard_GL, GameStart_GL, PopWindow_GL, RewardWindow_GL, MovieIcon_GL, MovieIcon_GL2, MovieWindow_GL,ExitWindow,PICGuard;
    public static int ERRORFLG = 0;
    public static long TBUFF = 0, TLBUFF = 0, TLBUFF_CALC = 0;
    public static int WEATHER = 0;
    public static GameObject WGO_GL;
    public static GameObject CanvasGO_GL;
    public static GameObject ShineGo,ShineGoL;
    public static Text WeatherName, RainText,PRainText,PRainKText;
    public static float MovieStartTime = 45, MovieTime = 360;
    public static float MovieStartTime2 = 80, MovieTime2 = 290;
    public static string AppURL = "https://app.example/game", MailAddress = "support@maker.example";
    public static string REVIEW_URL = "https://play.google.com/store/apps/details?id=com.example.game";
    public static int MOVIE_ELEM = 0;
    public static bool syokaiflg = false;
    public static List<POINT_CLASS> LISTP_GL;
    public static List<ObscuredInt> ESA_LV_LIST_GL;
    public static List<ObscuredInt> AREA_LV_LIST_GL;
    public static List<GameObject> HamonGO_GL;
    public static List<GameObject> SuitekiGO_GL;
    public static List<List<Text>> TIME_V_LIST_GL;
    public static List<Transform> PAREA_LIST_GL;
    public static GameObject FIELD1_GL, FIELD2_GL;
    public static List<GameObject> FIELD_LIST_GL;
    public static GameObject PopMessageText_GL;
    public static FieldOBJScript FOBJ;
    public static List<CHAR_CLASS> CharList_GL,CharListR_GL,CharListL_GL;
    public static List<string> CharDetailListN_GL, CharDetailListR_GL, CharDetailListL_GL;
    public static string ZCNAME_GL, ZCDETAIL_GL;
    public static Text ZCNAME_LABEL_GL, ZCDETAIL_LABEL_GL;
    public static List<Text> ZCOUNTER_TEXT_LISTN_GL, ZCOUNTER_TEXT_LISTR_GL, ZCOUNTER_TEXT_LISTL_GL;
    public static List<Transform> ZC_N_CACHE_GL, ZC_R_CACHE_GL, ZC_L_CACHE_GL;
    public static List<int> EsaList_GL, REList_GL;
    public static Text[] ItemValueTXT_GL;
    public static List<Text> EsaCountTextList_GL,ESANAME_TEXT_LIST, ESADETAIL_TEXT_LIST, AREANAME_TEXT_LIST, AREADETAIL_TEXT_LIST, ESALV_VALUE_TEXT_GL, AREALV_VALUE_TEXT_GL;
    /// <summary>
    /// SAVE writes exactly this many entries of EsaList_GL and LOAD reads back at most this many,
    /// so the list needs at least 7 items.
    /// </summary>
    public static int EsaListCount = 7;
    public static List<int> ESALV_TABLE_GL, AREALV_TABLE_GL;
    public static List<string> ESALABEL_TABLE, AREALABEL_TABLE;
    public static List<int> ESALVUP_LIMIT, AREALVUP_LIMIT;
    public static List<POINT_CLASS> PointList1_GL, PointList2_GL, PointList3_GL, PointList4_GL;
    public static List<Image> C_ESA_IMG;
    public static List<List<Image>> E_GRAPH_LIST;
    /// <summary>
    /// CharCounter_GL bounds the save and load of CN_GL, CR_GL and CL_GL, while ZukanCounterGet
    /// walks CharCounterRead_GL indexes. With CharCounterRead_GL at 13 it can return at most 39,
    /// three per index.
    /// </summary>
    public static int CharCounter_GL = 13, CharCounterRead_GL = 13, AreaCount_GL = 4 ,PCountErea_GL = 5 ,MenuBTNCount_GL = 5;
    /// <summary>
    /// Parallel arrays indexed by the same character number. CCOUNTER_SAVE selects them by 0, 1 and
    /// 2, and ZukanCounterGet treats any positive value as found.
    /// </summary>
    public static int[] CN_GL,CR_GL, CL_GL;
    public static int ALREADY_FLG_GL = 0;
    public static int Z_CHARCOUNTER = 0, Z_RAINCOUNTER = 0, Z_ZUKANCOUNTER = 0, Z_ZUKANMAX_COUNTER = 39;
    public static float[] ESA_TIME_ARRAY;
    public static int[] AREA_R_BASE;
    public static float[] AREA_MAG_ARRAY;
    public static List<int> ESA_SECOND_BASE;
    public static GameObject[] RMArrayGo_GL;
    public static GameObject MenuAnimCache;
    public static GameObject[] HighLGO_GL;
    public static GameObject TyuuigakiGO_GL;
    public static GameObject EF_GO_GL;
    public static GameObject RPOINT_POPMES,RPOINT_POPMES2;
    public static AudioSource PopAudio, BuyAudio, GetAudio, SelectAudio, EsaSelectAudio, AmenokakeraAudio, MainAudio,AmeAudio,AsaAudio, HiruAudio, YuuAudio;
    public static GameObject GetEffect_GL;
    public static GameObject LVUPEFFECT_GL;
   public static Text CR_FRAG_TXT_GL,CR_TXT_GL;

    public static List<int> A_CHARNO_LIST1, A_CHARNO_LIST2, A_CHARNO_LIST3, A_CHARNO_LIST4;
    public static bool ENDFLG = false;
    public static bool MenuOpenFlg = false;
    public static bool A_CHANGE_FLG = false;
    public static int AreaNO_GL = 0,ESA_NO_GL=0;
    public static bool CIRCLE_FLG_GL = false,CIRCLE_WINDOW_FLG_GL=false;
    public static GameObject CodeWindow;
    public static string CODES = "CODE_PLACEHOLDER";
    //終了してよいかの防御より コードの入力回数
    public static int Egent = 0;
 //アイテムお店
    public static string ConfURL = "http://server.example/Tsuredure/CNetwork.php";
    public static string ITEM_KEY = "";
    public static string G_ID = "TD_GR";
    public static string G_ID_DK = "TD_GR2";
    public static bool AppCInitialized = false;
    //総投擲数
    //雨のかけら手に入れた金額
    public static int c_all = 0, rpoint_all = 0;
 public static float Max_X = 6, Max_Y = -6.5f, Min_X = -6, Min_Y = -11.8f;
    public static int HikariGetC_GL = 15;
    public static float ranX, ranY;
    public static float BGM_V_GL = 0.5f, SE_V_GL = 0.5f, AME_V_GL = 0.5f;
    public static int ACT_COUNT = 0, ACT_FLG = 0;
    public static float HD_TIME=40.0f;
    public static int AllShine = 0;
    /// <summary>
    /// Writes EsaList_GL as one comma-joined string plus several scalar counters, all as text, then
    /// flushes with PlayerPrefs.Save. For example, entries 3,0,1,0,0,0,2 build "3,0,1,0,0,0,2," and
    /// the trailing comma is cut before storing.
    /// </summary>
    public static void SAVE()
    {
        string buff = "";
        string limit = "";

        for (int j = 0; j < EsaListCount; j++)
        {
            buff += EsaList_GL[j] + ",";
        }

        // Drops the trailing separator by taking length minus one characters. This needs
        // EsaListCount to be at least 1 so that buff is not empty.
        limit = buff.Substring(0, (buff.Length - 1));
        PlayerPrefs.SetString("EsaList_GL", limit);
        limit = "";
        PlayerPrefs.SetString("ERRORFLG", ERRORFLG.ToString());
        PlayerPrefs.SetString("ACT_COUNT", ACT_COUNT.ToString());
        PlayerPrefs.SetString("ACT_FLG", ACT_FLG.ToString());
        // CF is declared at the end of the class. Field order does not matter for statics read
        // inside a method.
        PlayerPrefs.SetString("CF", CF.ToString());
        PlayerPrefs.SetString("EsaMenu", EsaMenu.ToString());
        PlayerPrefs.Save();
    }
    /// <summary>
    /// The volumes are written with the current culture's number format. BGMSELOAD's float.Parse
    /// reads them back with the current culture as well.
    /// </summary>
    public static void BGMSESAVE()
    {
        PlayerPrefs.SetString("BGM_V_GL", BGM_V_GL.ToString());
        PlayerPrefs.SetString("SE_V_GL", SE_V_GL.ToString());
        PlayerPrefs.SetString("AME_V_GL", AME_V_GL.ToString());
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Loads the three volumes, falling back to 0.5 for each missing key. It only sets the fields;
    /// SE_SET, BGM_SET and AME_SET are what apply a volume to the audio sources.
    /// </summary>
    public static void BGMSELOAD()
    {
        string buff = "";

        //セーブデータから情報を取得
        buff = PlayerPrefs.GetString("BGM_V_GL");
        // PlayerPrefs.GetString returns an empty string for a key that was never written.
        if (buff == "")
        {
            BGM_V_GL = 0.5f;
        }
        else
        {
            BGM_V_GL = float.Parse(buff);
        }
        //セーブデータから情報を取得
        buff = PlayerPrefs.GetString("SE_V_GL");
        if (buff == "")
        {
            SE_V_GL = 0.5f;
        }
        else
        {
            SE_V_GL = float.Parse(buff);
        }
        //セーブデータから情報を取得
        buff = PlayerPrefs.GetString("AME_V_GL");
        if (buff == "")
        {
            AME_V_GL = 0.5f;
        }
        else
        {
            AME_V_GL = float.Parse(buff);
        }
    }
    /// <summary>
    /// Joins ESA_LV_LIST_GL and AREA_LV_LIST_GL into separate comma strings. Each ObscuredInt is
    /// turned into text by string concatenation. LOAD restores only the first four values of each
    /// list, so any later levels saved here are not read back. Both lists need at least one entry
    /// for the trailing-comma trim.
    /// </summary>
    public static void LVSAVE()
    {
        EncryptedPlayerPrefs.keys = new string[] { "KEY_PLACEHOLDER_1", "KEY_PLACEHOLDER_2", "KEY_PLACEHOLDER_3", "KEY_PLACEHOLDER_4", "KEY_PLACEHOLDER_5" };
        string buff = "", limit = "";
        for (int j = 0; j < ESA_LV_LIST_GL.Count; j++)
        {
            buff += ESA_LV_LIST_GL[j] + ",";
        }
        limit = buff.Substring(0, (buff.Length - 1));
        PlayerPrefs.SetString("ESA_LV_LIST", limit);
        limit = "";
        buff = "";
        for (int j = 0; j < AREA_LV_LIST_GL.Count; j++)
        {
            buff += AREA_LV_LIST_GL[j] + ",";
        }
        limit = buff.Substring(0, (buff.Length - 1));
        PlayerPrefs.SetString("AREA_LV_LIST", limit);
        limit = "";

        PlayerPrefs.Save();
    }
    /// <summary>
    /// Activates only the leaf object whose index equals AreaNO_GL and deactivates the rest. For
    /// example, with four leaves and AreaNO_GL 1, only index 1 stays active. An AreaNO_GL outside
    /// the list leaves every leaf inactive.
    /// </summary>
    public static void LEAF_LIST_SET()
    {
        for (int j = 0; j < LEAF_LIST.Count; j++)
        {
            if (j != AreaNO_GL)
            {
                LEAF_LIST[j].SetActive(false);
            }
            else
            {
                LEAF_LIST[j].SetActive(true);
            }
        }
    }
    /// <summary>
    /// Serialises PointList1_GL and PointList2_GL, the two lists AREA_PLACEMENT_LOAD restores, as
    /// seven comma fields per point with records joined by ';'. For example, CHAR_NO 3, CHAR_ELEM
    /// 1, POP_FLG 1, POP_TIME 12.5, ESA_ELEM 2, POSX -1.5 and POSY -8 become
    /// "3,1,1,12.5,2,-1.5,-8". The invariant culture keeps '.' as the decimal mark, so no field
    /// gains an extra comma.
    /// </summary>
    public static void AREA_PLACEMENT_SAVE()
    {
        string buff = "";
        // CBUFF refers to the same list object, so it reads the live points and not a snapshot.
        List<POINT_CLASS> CBUFF = PointList1_GL;
        for (int j = 0; j < PointList1_GL.Count; j++)
        {
            buff = buff + CBUFF[j].CHAR_NO.ToString() + ","
                    + CBUFF[j].CHAR_ELEM.ToString() + ","
                    + CBUFF[j].POP_FLG.ToString() + ","
                    + CBUFF[j].POP_TIME.ToString(System.Globalization.CultureInfo.InvariantCulture) + ","
                    + CBUFF[j].ESA_ELEM.ToString()+","
                    + CBUFF[j].POSX.ToString(System.Globalization.CultureInfo.InvariantCulture)+ ","
                    + CBUFF[j].POSY.ToString(System.Globalization.CultureInfo.InvariantCulture) + ";";
                    

        }
        // Cuts the final ';'. The list must hold at least one point, because an empty buff gives a
        // negative length here.
        buff = buff.Substring(0, (buff.Length - 1));
        PlayerPrefs.SetString("AREA_P_1", buff);
        buff = "";
        CBUFF = PointList2_GL;
        for (int j = 0; j < PointList2_GL.Count; j++)
        {
            buff = buff + CBUFF[j].CHAR_NO.ToString() + "," 
                    + CBUFF[j].CHAR_ELEM.ToString() + "," 
                    + CBUFF[j].POP_FLG.ToString() + "," 
                    + CBUFF[j].POP_TIME.ToString(System.Globalization.CultureInfo.InvariantCulture)+","
                    + CBUFF[j].ESA_ELEM.ToString() + ","
                    + CBUFF[j].POSX.ToString(System.Globalization.CultureInfo.InvariantCulture) + ","
                    + CBUFF[j].POSY.ToString(System.Globalization.CultureInfo.InvariantCulture) + ";";
        }
        buff = buff.Substring(0, (buff.Length - 1));
        PlayerPrefs.SetString("AREA_P_2", buff);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Splits each saved area string on ';' into records and each record on ',' into fields, then
    /// overwrites the existing PointList entries by index. The lists must already hold at least as
    /// many entries as there are saved records. Records with fewer than seven fields are skipped.
    /// </summary>
    public static void AREA_PLACEMENT_LOAD()
    {
        EncryptedPlayerPrefs.keys = new string[] { "KEY_PLACEHOLDER_1", "KEY_PLACEHOLDER_2", "KEY_PLACEHOLDER_3", "KEY_PLACEHOLDER_4", "KEY_PLACEHOLDER_5" };
        string buff = "", limit = "";
        string[] TUMIKI;
        //エリア1番のアイテム配置を取得
        buff = PlayerPrefs.GetString("AREA_P_1");
        string[] INFO = buff.Split(';');
        // A missing key splits into a single empty record and is skipped. A saved list with
        // exactly one record is also not restored, since restoring requires two or more records.
        if (INFO.Length > 1)
        {
            for (int j = 0; j < INFO.Length; j++)
            {
                limit = INFO[j];
                TUMIKI = limit.Split(',');
                if (TUMIKI.Length > 6)
                {
                    PointList1_GL[j].CHAR_NO = int.Parse(TUMIKI[0]);
                    PointList1_GL[j].CHAR_ELEM = int.Parse(TUMIKI[1]);
                    PointList1_GL[j].POP_FLG = int.Parse(TUMIKI[2]);
                    // Times and positions are parsed with the invariant culture, as the save
                    // wrote them, so a decimal comma never splits a field.
                    PointList1_GL[j].POP_TIME = float.Parse(TUMIKI[3], System.Globalization.CultureInfo.InvariantCulture);
                    PointList1_GL[j].ESA_ELEM = int.Parse(TUMIKI[4]);
                    PointList1_GL[j].POSX = float.Parse(TUMIKI[5], System.Globalization.CultureInfo.InvariantCulture);
                    PointList1_GL[j].POSY = float.Parse(TUMIKI[6], System.Globalization.CultureInfo.InvariantCulture);
                }
            }
        }

        //エリア2番のアイテム配置を取得
        buff = PlayerPrefs.GetString("AREA_P_2");
        INFO = buff.Split(';');
        if (INFO.Length > 1)
        {
            for (int j = 0; j < INFO.Length; j++)
            {
                limit = INFO[j];
                TUMIKI = limit.Split(',');
                if (TUMIKI.Length > 6)
                {
                    PointList2_GL[j].CHAR_NO = int.Parse(TUMIKI[0]);
                    PointList2_GL[j].CHAR_ELEM = int.Parse(TUMIKI[1]);
                    PointList2_GL[j].POP_FLG = int.Parse(TUMIKI[2]);
                    PointList2_GL[j].POP_TIME = float.Parse(TUMIKI[3], System.Globalization.CultureInfo.InvariantCulture);
                    PointList2_GL[j].ESA_ELEM = int.Parse(TUMIKI[4]);
                    PointList2_GL[j].POSX = float.Parse(TUMIKI[5], System.Globalization.CultureInfo.InvariantCulture);
                    PointList2_GL[j].POSY = float.Parse(TUMIKI[6], System.Globalization.CultureInfo.InvariantCulture);
                }
            }
        }
        buff = "";
    }
    /// <summary>
    /// Stores ALREADY_FLG_GL as text. LOAD reads it back and treats a missing key as 0.
    /// </summary>
    public static void AlreadySAVE()
    {
        EncryptedPlayerPrefs.keys = new string[] { "KEY_PLACEHOLDER_1", "KEY_PLACEHOLDER_2", "KEY_PLACEHOLDER_3", "KEY_PLACEHOLDER_4", "KEY_PLACEHOLDER_5" };
        PlayerPrefs.SetString("ALREADY_FLG_GL", ALREADY_FLG_GL.ToString());
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Saves one counter array chosen by no: 0 selects CN_GL, 1 selects CR_GL and 2 selects CL_GL,
    /// each under its own key and joined by commas. Any other value writes nothing but still calls
    /// PlayerPrefs.Save. The chosen array needs at least CharCounter_GL entries.
    /// </summary>
    public static void CCOUNTER_SAVE(int no)
    {
        EncryptedPlayerPrefs.keys = new string[] { "KEY_PLACEHOLDER_1", "KEY_PLACEHOLDER_2", "KEY_PLACEHOLDER_3", "KEY_PLACEHOLDER_4", "KEY_PLACEHOLDER_5" };
        string buff = "", limit = "";
        switch (no)
        {
            case 0:
                for (int j = 0; j < CharCounter_GL; j++)
                {
                    buff = buff + CN_GL[j] + ",";
                }
                limit = buff.Substring(0, (buff.Length - 1));
                PlayerPrefs.SetString("CN_GL", limit);
                limit = "";
                break;
            case 1:
                for (int j = 0; j < CharCounter_GL; j++)
                {
                    buff = buff + CR_GL[j] + ",";
                }
                limit = buff.Substring(0, (buff.Length - 1));
                PlayerPrefs.SetString("CR_GL", limit);
                limit = "";
                break;
            case 2:
                for (int j = 0; j < CharCounter_GL; j++)
                {
                    buff = buff + CL_GL[j] + ",";
                }
                limit = buff.Substring(0, (buff.Length - 1));
                PlayerPrefs.SetString("CL_GL", limit);
                limit = "";
                break;
            default:
                break;
        }
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Stores the rpoint balances and totals as text. Egent is saved under the "ErrorCode" key,
    /// which is where LOAD reads it back from.
    /// </summary>
    public static void SAVE_FLGMENT()
    {
        EncryptedPlayerPrefs.keys = new string[] { "KEY_PLACEHOLDER_1", "KEY_PLACEHOLDER_2", "KEY_PLACEHOLDER_3", "KEY_PLACEHOLDER_4", "KEY_PLACEHOLDER_5" };
        PlayerPrefs.SetString("rpoint", rpoint.ToString());
        PlayerPrefs.SetString("rPpoint", rPpoint.ToString());
        PlayerPrefs.SetString("rpoint_all", rpoint_all.ToString());
        PlayerPrefs.SetString("AllShine", AllShine.ToString());
        PlayerPrefs.SetString("c_all", c_all.ToString());
        PlayerPrefs.SetString("ErrorCode", Egent.ToString());

        PlayerPrefs.Save();
    }
    /// <summary>
    /// LOAD reads this key back with no default, so if it was never saved ITEM_KEY becomes an empty
    /// string.
    /// </summary>
    public static void ITEMSTORE_KEY_SAVE()
    {
        PlayerPrefs.SetString("ITEM_KEY", ITEM_KEY.ToString());
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Refreshes the label, value and timing texts for ESA index no. The value is 5 +
    /// ESALV_TABLE_GL[no] × level, capped at 500. The time is ESA_TIME_ARRAY[no] minus the level,
    /// floored and kept at 2 or more. For example, with a table value of 10, level 3 and base time
    /// 30, the texts show 35 and 27. ESA_TIMEGET applies the same level subtraction only for
    /// indexes 0 to 2.
    /// </summary>
    public static void ESA_LV_UPDATE(int no)
    {
        int buff = 0;
        ESANAME_TEXT_LIST[no].text = ESALABEL_TABLE[no] + "Lv" + ESA_LV_LIST_GL[no].ToString();
        buff = 5 + ESALV_TABLE_GL[no] * ESA_LV_LIST_GL[no];
        // The cap means a table value of 20 at level 30 shows 500 instead of 605.
        if (buff > 500)
        {
            buff = 500;
        }
        ESALV_VALUE_TEXT_GL[no].text = buff.ToString();
        // Multiplying by 1.0f makes the subtraction a float before FloorToInt. A base of 10.5 at
        // level 2 gives 8.
        buff = Mathf.FloorToInt(ESA_TIME_ARRAY[no] - (ESA_LV_LIST_GL[no] * 1.0f));
        if (buff < 2)
        {
            buff = 2;
        }
        ESADETAIL_TEXT_LIST[no].text = buff.ToString() + "秒で出現";
        // RainText is assigned in LOAD, so LOAD has to run before this method.
        RainText.text = SD.rpoint.ToString();
    }
    /// <summary>
    /// Refreshes the texts for area index no. The value is AREA_R_BASE[no] + AREALV_TABLE_GL[no] ×
    /// level, and the detail text shows level × 5 percent. For example, level 4 shows 20 percent. A
    /// sibling button label is then switched according to whether the area is still at level 0.
    /// </summary>
    public static void AREA_LV_UPDATE(int no)
    {
        int buff = 0;
        AREANAME_TEXT_LIST[no].text = AREALABEL_TABLE[no] + "　Lv" + AREA_LV_LIST_GL[no].ToString();
        buff = AREA_R_BASE[no] + AREALV_TABLE_GL[no] * AREA_LV_LIST_GL[no];
        AREALV_VALUE_TEXT_GL[no].text = buff.ToString();
        AREADETAIL_TEXT_LIST[no].text = "獲得できる雨のかけらが" + (AREA_LV_LIST_GL[no] * 5) + "％アップ";
        RainText.text = SD.rpoint.ToString();
        if (SD.AREA_LV_LIST_GL[no] == 0)
        {
            // FindChild looks up a direct child named "kautxt" under the value text's parent.
            // Level 0 shows the unlock label, and any other level shows the level-up label.
            AREALV_VALUE_TEXT_GL[no].transform.parent.gameObject.transform.FindChild("kautxt").GetComponent<Text>().text = "解放";
        }
        else
        {
            AREALV_VALUE_TEXT_GL[no].transform.parent.gameObject.transform.FindChild("kautxt").GetComponent<Text>().text = "LVUP";

        }
    }
    
    /// <summary>
    /// Restores every saved key into the static fields. Lists and arrays are overwritten only where
    /// stored values exist, and scalars fall back to defaults. It also looks up the scene object
    /// named "rpoint" and takes its Text as RainText. GameObject.Find returns null when no active
    /// object has that name, so the GetComponent call then throws.
    /// </summary>
    public static void LOAD()
    {
        EncryptedPlayerPrefs.keys = new string[] { "KEY_PLACEHOLDER_1", "KEY_PLACEHOLDER_2", "KEY_PLACEHOLDER_3", "KEY_PLACEHOLDER_4", "KEY_PLACEHOLDER_5" };
        string buff = "";
        //Esaデータ取得
        buff = PlayerPrefs.GetString("EsaList_GL");
        string[] VALUES = buff.Split(',');

        // A missing key splits into one empty element, so the list is restored only when at least
        // two values were stored.
        if (VALUES.Length > 1)
        {
            for (int j = 0; j < SD.EsaListCount; j++)
            {
                // A shorter saved list leaves the remaining EsaList_GL entries unchanged.
                if (VALUES.Length > j)
                {
                    // Empty fields become 0. For example, "3,,1" restores 3, 0 and 1.
                    if (VALUES[j] == "")
                    {
                        VALUES[j] = "0";
                    }
                    SD.EsaList_GL[j] = int.Parse(VALUES[j]);
                }
            }
        }

        //セーブデータ取得
        buff = PlayerPrefs.GetString("CN_GL");
        VALUES = buff.Split(',');
      
        // This uses the same two-value rule and empty-to-zero handling as EsaList_GL, bounded by
        // CharCounter_GL.
        if (VALUES.Length > 1)
        {
            for (int j = 0; j < SD.CharCounter_GL; j++)
            {
                if (VALUES.Length > j)
                {
                    if (VALUES[j] == "")
                    {
                        VALUES[j] = "0";
                    }
                    SD.CN_GL[j] = int.Parse(VALUES[j]);
                }
            }
        }
        buff = PlayerPrefs.GetString("CR_GL");
        VALUES = buff.Split(',');

        if (VALUES.Length > 1)
        {
            for (int j = 0; j < SD.CharCounter_GL; j++)
            {
                if (VALUES.Length > j)
                {
                    if (VALUES[j] == "")
                    {
                        VALUES[j] = "0";
                    }
                    SD.CR_GL[j] = int.Parse(VALUES[j]);
                }
            }
        }
        buff = PlayerPrefs.GetString("CL_GL");
        VALUES = buff.Split(',');
   
        if (VALUES.Length > 1)
        {
            for (int j = 0; j < SD.CharCounter_GL; j++)
            {
                if (VALUES.Length > j)
                {
                    if (VALUES[j] == "")
                    {
                        VALUES[j] = "0";
                    }
                    SD.CL_GL[j] = int.Parse(VALUES[j]);
                }
            }
        }

        //雨のかけら手持ち情報を取得
        buff = PlayerPrefs.GetString("rpoint");
        // Each scalar key defaults to "0" when missing, but rpoint to the 50 a new game starts
        // with. Any non-numeric stored text still throws from int.Parse.
        if (buff == "")
        {
            buff = "50";
        }
        rpoint = int.Parse(buff);
        RainText = GameObject.Find("rpoint").GetComponent<Text>();
        RainText.text = SD.rpoint.ToString();
        buff = PlayerPrefs.GetString("rpoint_all");
        if (buff == "")
        {
            buff = "0";
        }
        rpoint_all = int.Parse(buff);
        buff = PlayerPrefs.GetString("AllShine");
        if (buff == "")
        {
            buff = "0";
        }
        AllShine = int.Parse(buff);
        buff = PlayerPrefs.GetString("c_all");
        if (buff == "")
        {
            buff = "0";
        }
        c_all = int.Parse(buff);
        buff = PlayerPrefs.GetString("rPpoint");
        if (buff == "")
        {
            buff = "0";
        }
        rPpoint = int.Parse(buff);

        //スタート時にヘルプを読んだかどうか
        buff = PlayerPrefs.GetString("ALREADY_FLG_GL");
        if (buff == "")
        {
            buff = "0";
        }
        ALREADY_FLG_GL = int.Parse(buff);
        buff = PlayerPrefs.GetString("ERRORFLG");
        if (buff == "")
        {
            buff = "0";
        }
        ERRORFLG = int.Parse(buff);
        buff = PlayerPrefs.GetString("ACT_COUNT");
        if (buff == "")
        {
            buff = "0";
        }
        ACT_COUNT = int.Parse(buff);
        buff = PlayerPrefs.GetString("ACT_FLG");
        if (buff == "")
        {
            buff = "0";
        }
        ACT_FLG = int.Parse(buff);
        buff = PlayerPrefs.GetString("CF");
        if (buff == "")
        {
            buff = "0";
        }
        CF= int.Parse(buff);
         buff = PlayerPrefs.GetString("EsaMenu");
        if (buff == "")
        {
            buff = "0";
        }
        EsaMenu = int.Parse(buff);
        //エサ、エリアの強化度合いをロード
        buff = PlayerPrefs.GetString("ErrorCode");
        if (buff == "")
        {
            buff = "0";
        }
        Egent = int.Parse(buff);
        buff = PlayerPrefs.GetString("ITEM_KEY");
        // No default is applied, so a missing key gives an empty ITEM_KEY.
        ITEM_KEY = buff;
        buff = PlayerPrefs.GetString("ESA_LV_LIST");
        VALUES = buff.Split(',');
        // Levels are restored only when at least four values are stored, and only indexes 0 to 3
        // are set. Any non-numeric field makes int.Parse throw.
        if (VALUES.Length > 3)
        {
            ESA_LV_LIST_GL[0] = int.Parse(VALUES[0]);
            ESA_LV_LIST_GL[1] = int.Parse(VALUES[1]);
            ESA_LV_LIST_GL[2] = int.Parse(VALUES[2]);
            ESA_LV_LIST_GL[3] = int.Parse(VALUES[3]);
        }
        buff = PlayerPrefs.GetString("AREA_LV_LIST");
        VALUES = buff.Split(',');
        if (VALUES.Length > 3)
        {
            AREA_LV_LIST_GL[0] = int.Parse(VALUES[0]);
            AREA_LV_LIST_GL[1] = int.Parse(VALUES[1]);
            AREA_LV_LIST_GL[2] = int.Parse(VALUES[2]);
            AREA_LV_LIST_GL[3] = int.Parse(VALUES[3]);
        }
    }

    /// <summary>
    /// Applies one volume to all six sound-effect sources. Each source must already be assigned.
    /// </summary>
    public static void SE_SET(float volume)
    {
        AmenokakeraAudio.volume = volume;
        BuyAudio.volume = volume;
        EsaSelectAudio.volume = volume;
        GetAudio.volume = volume;
        PopAudio.volume = volume;
        SelectAudio.volume = volume;
    }
    /// <summary>
    /// Applies one volume to the four background-music sources. MainAudio is handled separately by
    /// AME_SET.
    /// </summary>
    public static void BGM_SET(float volume)
    {
        AmeAudio.volume = volume;
        AsaAudio.volume = volume;
        HiruAudio.volume = volume;
        YuuAudio.volume = volume;
    }
    /// <summary>
    /// Only MainAudio takes this volume.
    /// </summary>
    public static void AME_SET(float volume)
    {
        MainAudio.volume = volume;
    }
    /// <summary>
    /// Returns the delay for an ESA index. For indexes 0 to 2 it is the base time minus the level,
    /// for index 3 it is the base time unchanged, and both are kept at 2 or more. For example, a
    /// base of 20 at level 25 gives -5, which becomes 2. Any other index returns 600.
    /// </summary>
    public static float ESA_TIMEGET(int esaelem)
    {
        float timebuff = 600.0f;
        switch (esaelem)
        {
            case 0:
                timebuff = SD.ESA_TIME_ARRAY[0] - (SD.ESA_LV_LIST_GL[esaelem] * 1.0f);
                break;
            case 1:
                timebuff = SD.ESA_TIME_ARRAY[1] - (SD.ESA_LV_LIST_GL[esaelem] * 1.0f);
                break;
            case 2:
                timebuff = SD.ESA_TIME_ARRAY[2] - (SD.ESA_LV_LIST_GL[esaelem] * 1.0f);
                break;
            case 3:
                timebuff = SD.ESA_TIME_ARRAY[3];
                break;
            default:
                break;
        }
        if (timebuff < 2.0f)
        {
            timebuff = 2.0f;
        }
        return timebuff;
    }
    /// <summary>
    /// Opens the circle panel and shows the placement group only for the current area. Areas are
    /// hidden and shown by scaling them to 0 or 1, which keeps them active. GameObject.Find needs
    /// them active to locate them again on the next call.
    /// </summary>
    public static void CircleON()
    {
        GameObject.Find("CIRCLE_BAR_PANEL").transform.localScale = new Vector2(1, 1);
        for (int j = 1; j <= AreaCount_GL; j++)
        {
            // Scene names are numbered from 1, so the loop covers PAREA_1 to PAREA_4 when
            // AreaCount_GL is 4.
            GameObject.Find("PAREA_" + j.ToString() + "/PLACEMENT").transform.localScale = new Vector2(0, 0);

        }
        // AreaNO_GL is 0-based, so area 0 maps to "PAREA_1/PLACEMENT".
        GameObject.Find("PAREA_" + (AreaNO_GL + 1).ToString() + "/PLACEMENT").transform.localScale = new Vector2(1, 1);
        GameObject.Find("CircleCloseBTN").transform.localScale = new Vector2(1, 1);
        TyuuigakiGO_GL.transform.localScale = new Vector2(1, 1);
        CIRCLE_WINDOW_FLG_GL = true;
    }
    /// <summary>
    /// Reverses CircleON by scaling the panel, every area's placement group, the close button and
    /// the note object to zero, then clears the window flag.
    /// </summary>
    public static void CircleOFF()
    {
        GameObject.Find("CIRCLE_BAR_PANEL").transform.localScale = new Vector2(0, 0);
        for (int j = 1; j <= AreaCount_GL; j++)
        {
            GameObject.Find("PAREA_" + j.ToString() + "/PLACEMENT").transform.localScale = new Vector2(0, 0);

        }
        GameObject.Find("CircleCloseBTN").transform.localScale = new Vector2(0, 0);
        TyuuigakiGO_GL.transform.localScale = new Vector2(0, 0);

        CIRCLE_WINDOW_FLG_GL = false;
    }
    /// <summary>
    /// Shows only the PAREA transform for the current area, then scales every child of the "hikari"
    /// object for that area up to full size. Here the object name uses the 0-based AreaNO_GL
    /// directly. Children of the other areas' hikari objects are left unchanged.
    /// </summary>
    public static void AREAMOVE_SET()
    {
        for (int j = 0; j < AreaCount_GL; j++)
        {
            PAREA_LIST_GL[j].localScale = new Vector2(0, 0);
            if (j == AreaNO_GL)
            {
                PAREA_LIST_GL[j].localScale = new Vector2(1, 1);
            }
        }
        foreach (Transform checkchild in GameObject.Find("hikari" + AreaNO_GL.ToString()).transform)
        {
            checkchild.gameObject.transform.localScale = new Vector2(1, 1);


        }
    }
    /// <summary>
    /// Copies only the first four ESA counts into ItemValueTXT_GL, even though EsaListCount is 7.
    /// </summary>
    public static void ESA_LIST_UPDATE()
    {
        SD.ItemValueTXT_GL[0].text = SD.EsaList_GL[0].ToString();
        SD.ItemValueTXT_GL[1].text = SD.EsaList_GL[1].ToString();
        SD.ItemValueTXT_GL[2].text = SD.EsaList_GL[2].ToString();
        SD.ItemValueTXT_GL[3].text = SD.EsaList_GL[3].ToString();
    }
    /// <summary>
    /// Skipped while A_CHANGE_FLG is true. Otherwise it picks the point list for AreaNO_GL and
    /// writes each slot's time text. A slot with POP_FLG 1 shows its floored POP_TIME, so 12.7
    /// becomes "12 s", and any other slot is blanked. TIME_V_LIST_GL for that area needs at least
    /// as many Text entries as the list has points.
    /// </summary>
    public static void TIME_VALUE_UPDATE()
    {
        int buff, count_buff;
        if (SD.A_CHANGE_FLG == false)
        {
            // For an AreaNO_GL outside 0 to 3, LISTP_GL stays this empty list, so no text is
            // written.
            SD.LISTP_GL = new List<POINT_CLASS>();

            switch (SD.AreaNO_GL)
            {
                case 0:
                    SD.LISTP_GL = SD.PointList1_GL;
                    break;
                case 1:
                    SD.LISTP_GL = SD.PointList2_GL;
                    break;
                case 2:
                    SD.LISTP_GL = SD.PointList3_GL;
                    break;
                case 3:
                    SD.LISTP_GL = SD.PointList4_GL;
                    break;
                default:
                    break;
            }
            // The inner loop runs only when j equals AreaNO_GL, so it runs at most once.
            for (int j = 0; j < AreaCount_GL; j++)
            {
                if (j == AreaNO_GL)
                {
                    for (count_buff = 0; count_buff < SD.LISTP_GL.Count; count_buff++)
                    {
                        if (SD.LISTP_GL[count_buff].POP_FLG == 1)
                        {
                            SD.TIME_V_LIST_GL[AreaNO_GL][count_buff].text = Mathf.FloorToInt(SD.LISTP_GL[count_buff].POP_TIME).ToString() + " s";
                        }
                        else
                        {
                            SD.TIME_V_LIST_GL[AreaNO_GL][count_buff].text = "";
                        }
                    }

                }
            }
        }
    }
    /// <summary>
    /// Enables the input guard and the popup, then puts the message into the popup's direct child
    /// named "detail".
    /// </summary>
    public static void POPWINDOW_MESSAGE(string message)
    {
        SD.Guard_GL.SetActive(true);
        SD.PopWindow_GL.SetActive(true);
        SD.PopWindow_GL.transform.FindChild("detail").GetComponent<Text>().text = message;
    }
    /// <summary>
    /// Counts how many of CN_GL, CR_GL and CL_GL are positive for each of the first
    /// CharCounterRead_GL indexes. It shows each matching cached transform and hides the ones at
    /// zero or below. For example, if index 2 has CN 1, CR 0 and CL 4, it adds 2 and hides only the
    /// R entry.
    /// </summary>
    public static int ZukanCounterGet()
    {
       
        int convol = 0;

        for (int j = 0; j < SD.CharCounterRead_GL; j++)
        {
                if (SD.CN_GL[j] > 0)
                {
                    convol = convol + 1;
                    SD.ZC_N_CACHE_GL[j].localScale = new Vector2(1.0f, 1.0f);

                }
                else
                {
                    SD.ZC_N_CACHE_GL[j].localScale = new Vector2(0.0f, 0.0f);
                }

                if (SD.CR_GL[j] > 0)
                {
                    convol = convol + 1;
                    SD.ZC_R_CACHE_GL[j].localScale = new Vector2(1.0f, 1.0f);
                }
                else
                {
                    SD.ZC_R_CACHE_GL[j].localScale = new Vector2(0.0f, 0.0f);
                }
                if (SD.CL_GL[j] > 0)
                {
                    convol = convol + 1;
                    SD.ZC_L_CACHE_GL[j].localScale = new Vector2(1.0f, 1.0f);
                }
                else
                {
                    SD.ZC_L_CACHE_GL[j].localScale = new Vector2(0.0f, 0.0f);
                }
            

        }
        return convol;
    }
    /// <summary>
    /// Resets the five slot images and time texts of every area to the image at C_ESA_IMG[4] and to
    /// blank. It then sets the current area's popped slots to the image indexed by their ESA_ELEM
    /// and calls SAVE. The point list for the area needs at least PCountErea_GL entries. An
    /// AreaNO_GL outside 0 to 3 leaves buff empty, so indexing it throws.
    /// </summary>
    public static void EsaUpdate()
    {

        List<POINT_CLASS> buff = new List<POINT_CLASS>();
        switch (AreaNO_GL)
        {
            case 0:
                buff = PointList1_GL;
                break;
            case 1:
                buff = PointList2_GL;
                break;
            case 2:
                buff = PointList3_GL;
                break;
            case 3:
                buff = PointList4_GL;
                break;
            default:
                break;
        }
        for (int j = 0; j < AreaCount_GL; j++)
        {
            E_GRAPH_LIST[j][0].sprite = C_ESA_IMG[4].sprite;
            E_GRAPH_LIST[j][1].sprite = C_ESA_IMG[4].sprite;
            E_GRAPH_LIST[j][2].sprite = C_ESA_IMG[4].sprite;
            E_GRAPH_LIST[j][3].sprite = C_ESA_IMG[4].sprite;
            E_GRAPH_LIST[j][4].sprite = C_ESA_IMG[4].sprite;
            TIME_V_LIST_GL[j][0].text ="";
            TIME_V_LIST_GL[j][1].text = "";
            TIME_V_LIST_GL[j][2].text = "";
            TIME_V_LIST_GL[j][3].text = "";
            TIME_V_LIST_GL[j][4].text = "";
        }
      
            for (int j = 0; j < PCountErea_GL; j++)
            {
                if (buff[j].POP_FLG == 1)
                {
                    E_GRAPH_LIST[AreaNO_GL][j].sprite = C_ESA_IMG[buff[j].ESA_ELEM].sprite;
                }
            }
         // SAVE persists EsaList_GL and the scalar counters. The point lists themselves are saved
         // only by AREA_PLACEMENT_SAVE.
         SAVE();
        
    }
    /// <summary>
    /// Parses an HTML-style colour string such as "#FF8800" through ColorUtility. The success flag
    /// is not returned, so callers get whatever colour the parse leaves in the out value.
    /// </summary>
    public static UnityEngine.Color ColorGet(string s16_c)
    {
        Color color;
        ColorUtility.TryParseHtmlString(s16_c, out color);
        return color;
    }
    /// <summary>
    /// Shows rPpoint and the count that AppC.ItemStore.GetItemCount returns for the G_ID item.
    /// </summary>
    public static void CRTEXT_SET()
    {
        CR_FRAG_TXT_GL.text = SD.rPpoint.ToString();
        CR_TXT_GL.text = AppC.ItemStore.GetItemCount(SD.G_ID).ToString();
    }
    /// <summary>
    /// CF is written by SAVE and read back by LOAD, which treats a missing key as 0.
    /// </summary>
    public static int CF = 0;
}

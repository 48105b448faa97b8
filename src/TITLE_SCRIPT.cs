/*
 * Builds the game's shared startup state by loading prefabs, finding scene objects and storing
 * them in static fields of SD, and filling fixed tables of characters, levels and labels. It then
 * calls SD.LOAD and applies the loaded data. Next it works out how long the app was away from the
 * two timestamps given by TimeManageScript, shortens pending pop timers, grants an idle bonus,
 * handles first launch, and picks a tint and BGM from the current hour. GameObject.Find only sees
 * active objects, so each object is cached before it is deactivated. Start ends by launching
 * promo, which fades the splash image, closes the menu, counts the launch, checks a store item and
 * switches the shop button.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Has no fields of its own; every value it builds is stored on SD.
/// </summary>
public class TITLE_SCRIPT : MonoBehaviour {
//起動時処理
    void Start () {
//PlayerPrefsに問題が起こって起動しない場合の作業用コード
        if(SD.DebugFlg){
            // With the debug flag set, all saved preferences are wiped before anything is loaded,
            // and again further down after SD.LOAD and the first-launch branch.
            PlayerPrefs.DeleteAll();
        }

//プレハブ読み込み
        SD.WGO_GL = (GameObject)Resources.Load("GetBTN");
        // Resources.Load returns null for a name it cannot find, and the cast keeps that null, so
        // a missing prefab only shows up when it is used.
        SD.ShineGo = (GameObject)Resources.Load("ShineGo");
        SD.ShineGoL = (GameObject)Resources.Load("ShineGoL");
        SD.EF_GO_GL = (GameObject)Resources.Load("EFANIM");
        SD.GetEffect_GL = (GameObject)Resources.Load("GetEffect");
        SD.RPOINT_POPMES = (GameObject)Resources.Load("RPOINT_POPMES");
        SD.RPOINT_POPMES2 = (GameObject)Resources.Load("RPOINT_POPMES2");
        SD.LVUPEFFECT_GL = (GameObject)Resources.Load("LvupEffect");
        SD.PopMessageText_GL = (GameObject)Resources.Load("PopMessageText");
        SD.HIKARI = (GameObject)Resources.Load("HIKARI");
        
//左下のエサ画像読み込み
        SD.C_ESA_IMG = new List<Image>();
        // ELEM1 to ELEM5 become indices 0 to 4. If any path is missing or its object is inactive,
        // Find returns null and GetComponent throws, which stops the rest of Start.
        SD.C_ESA_IMG.Add(GameObject.Find("ESAIMG/ELEM1").GetComponent<Image>());
        SD.C_ESA_IMG.Add(GameObject.Find("ESAIMG/ELEM2").GetComponent<Image>());
        SD.C_ESA_IMG.Add(GameObject.Find("ESAIMG/ELEM3").GetComponent<Image>());
        SD.C_ESA_IMG.Add(GameObject.Find("ESAIMG/ELEM4").GetComponent<Image>());
        SD.C_ESA_IMG.Add(GameObject.Find("ESAIMG/ELEM5").GetComponent<Image>());

//図鑑処理用の配列準備
        SD.CN_GL = new int[SD.CharCounter_GL];
        SD.CR_GL = new int[SD.CharCounter_GL];
        SD.CL_GL = new int[SD.CharCounter_GL];
        // One slot per character id in each of the three counters, all zero before SD.LOAD runs.
        for(int i = 0; i < SD.CharCounter_GL; i++){
            SD.CN_GL[i] = 0;
            SD.CR_GL[i] = 0;
            SD.CL_GL[i] = 0;
        }

        // Exactly four texts, so indices 0 to 3 follow ItemValue1TXT to ItemValue4TXT.
        SD.ItemValueTXT_GL = new Text[4];
        SD.ItemValueTXT_GL[0] = GameObject.Find("ItemValue1TXT").GetComponent<Text>();
        SD.ItemValueTXT_GL[1] = GameObject.Find("ItemValue2TXT").GetComponent<Text>();
        SD.ItemValueTXT_GL[2] = GameObject.Find("ItemValue3TXT").GetComponent<Text>();
        SD.ItemValueTXT_GL[3] = GameObject.Find("ItemValue4TXT").GetComponent<Text>();
        SD.CanvasGO_GL = GameObject.Find("Canvas");

//メニュー関連
        SD.HighLGO_GL = new GameObject[SD.MenuBTNCount_GL];
        SD.HighLGO_GL[0] = GameObject.Find("ALLPANEL/PICWND/BTN01IMG/waku");
        SD.HighLGO_GL[1] = GameObject.Find("ALLPANEL/PICWND/BTN02IMG/waku");
        SD.HighLGO_GL[2] = GameObject.Find("ALLPANEL/PICWND/BTN03IMG/waku");
        SD.HighLGO_GL[3] = GameObject.Find("ALLPANEL/PICWND/BTN04IMG/waku");
        SD.HighLGO_GL[4] = GameObject.Find("ALLPANEL/PICWND/BTN05IMG/waku");
        // Five highlights and five menu panels are filled in, so MenuBTNCount_GL must be exactly 5
        // for both to work.
        for(int i = 0; i < SD.MenuBTNCount_GL; i++){
            // Each highlight frame starts hidden by zero scale rather than SetActive(false), so
            // the object stays active.
            SD.HighLGO_GL[i].transform.localScale = new Vector2(0, 0);
        }
        SD.MenuAnimCache = GameObject.Find("AnimGUI");
        // AnimGUI is found first and only then deactivated. Once inactive it can no longer be
        // reached by GameObject.Find, so SD.MenuAnimCache is the only handle to it. The windows
        // below follow the same find-then-hide order.
        SD.MenuAnimCache.SetActive(false);

        SD.RMArrayGo_GL = new GameObject[SD.MenuBTNCount_GL];
        // Panel order ESA, ZUKAN, AREA, KIROKU, SHOP gives indices 0 to 4, the same indices as
        // BTN01IMG to BTN05IMG in HighLGO_GL.
        SD.RMArrayGo_GL[0] = GameObject.Find("ESA");
        SD.RMArrayGo_GL[1] = GameObject.Find("ZUKAN");
        SD.RMArrayGo_GL[2] = GameObject.Find("AREA");
        SD.RMArrayGo_GL[3] = GameObject.Find("KIROKU");
        SD.RMArrayGo_GL[4] = GameObject.Find("SHOP");

        SD.SettingWindow = GameObject.Find("SettingWindow");
        SD.SettingWindow.SetActive(false);

        SD.CodeWindow = GameObject.Find("CodeWindow");
        SD.CodeWindow.SetActive(false);

//SE読み込み
        SD.PopAudio = GameObject.Find("PopAudio").GetComponent<AudioSource>();
        SD.BuyAudio = GameObject.Find("BuyAudio").GetComponent<AudioSource>();
        SD.GetAudio = GameObject.Find("GetAudio").GetComponent<AudioSource>();
        SD.SelectAudio = GameObject.Find("SelectAudio").GetComponent<AudioSource>();
        SD.EsaSelectAudio = GameObject.Find("EsaSelectAudio").GetComponent<AudioSource>();
        SD.AmenokakeraAudio = GameObject.Find("AmenokakeraAudio").GetComponent<AudioSource>();

//BGM読み込み
        SD.MainAudio = GameObject.Find("main").GetComponent<AudioSource>();
        // The object named main2 is cached as AmeAudio. That is the track started for the night
        // band, and on first launch, further down.
        SD.AmeAudio = GameObject.Find("main2").GetComponent<AudioSource>();
        SD.AsaAudio = GameObject.Find("AsaAudio").GetComponent<AudioSource>();
        SD.HiruAudio = GameObject.Find("HiruAudio").GetComponent<AudioSource>();
        SD.YuuAudio = GameObject.Find("YuuAudio").GetComponent<AudioSource>();

//エサ所持数リストを作る
        SD.EsaList_GL = new List<int>();
        // Seven held-food counts start at zero. SD.LOAD and the first-launch branch change them
        // later.
        SD.EsaList_GL.Add(0);
        SD.EsaList_GL.Add(0);
        SD.EsaList_GL.Add(0);
        SD.EsaList_GL.Add(0);
        SD.EsaList_GL.Add(0);
        SD.EsaList_GL.Add(0);
        SD.EsaList_GL.Add(0);

        SD.EsaCountTextList_GL = new List<Text>();
        // There are six count labels, ESA_ITEM1 to ESA_ITEM6, while the name, detail and cost
        // texts further down only cover ESA_ITEM1 to ESA_ITEM3.
        SD.EsaCountTextList_GL.Add(GameObject.Find("ESA_ITEM1/Count").GetComponent<Text>());
        SD.EsaCountTextList_GL.Add(GameObject.Find("ESA_ITEM2/Count").GetComponent<Text>());
        SD.EsaCountTextList_GL.Add(GameObject.Find("ESA_ITEM3/Count").GetComponent<Text>());
        SD.EsaCountTextList_GL.Add(GameObject.Find("ESA_ITEM4/Count").GetComponent<Text>());
        SD.EsaCountTextList_GL.Add(GameObject.Find("ESA_ITEM5/Count").GetComponent<Text>());
        SD.EsaCountTextList_GL.Add(GameObject.Find("ESA_ITEM6/Count").GetComponent<Text>());

//えさの獲得量レベル配列の初期設定
        SD.ESA_LV_LIST_GL = new List<ObscuredInt>();
        // Four food levels start at 1, stored as ObscuredInt, which is built from each int through
        // its implicit conversion.
        SD.ESA_LV_LIST_GL.Add(1);
        SD.ESA_LV_LIST_GL.Add(1);
        SD.ESA_LV_LIST_GL.Add(1);
        SD.ESA_LV_LIST_GL.Add(1);

//エリアの獲得量レベル配列の初期設定
        SD.AREA_LV_LIST_GL = new List<ObscuredInt>();
        // Area levels start as 1, 0, 0, 0, so only the first area begins at a nonzero level.
        SD.AREA_LV_LIST_GL.Add(1);
        SD.AREA_LV_LIST_GL.Add(0);
        SD.AREA_LV_LIST_GL.Add(0);
        SD.AREA_LV_LIST_GL.Add(0);

//キャラクターリストの作成
        SD.CharList_GL = new List<CHAR_CLASS>();
        // Ids equal list positions 0 to 12, so CharList_GL[i] has id i. The same index picks the
        // detail strings from CharDetailSet and the zukan transforms from ZCCACHE.
        SD.CharList_GL.Add(new CHAR_CLASS(0, "かたつむり", 20, 0, 0, 0.75f,
(GameObject)Resources.Load("Katatsumuri")));
        SD.CharList_GL.Add(new CHAR_CLASS(1, "かえる", 28, 0, 0, 0.75f, (GameObject)Resources.Load("kaeru")));
        SD.CharList_GL.Add(new CHAR_CLASS(2, "あめんぼ", 32, 0, 0, 0.65f, (GameObject)Resources.Load("amenbo")));
        SD.CharList_GL.Add(new CHAR_CLASS(3, "てんとうむし", 29, 0, 0, 0.50f, (GameObject)Resources.Load("tentoumushi")));
        SD.CharList_GL.Add(new CHAR_CLASS(4, "きちょう", 36, 0, 0, 0.75f, (GameObject)Resources.Load("kityou")));
        SD.CharList_GL.Add(new CHAR_CLASS(5, "あげはちょう", 40, 0, 0, 0.99f, (GameObject)Resources.Load("agehatyou")));
        SD.CharList_GL.Add(new CHAR_CLASS(6, "こがねむし", 75, 0, 1, 0.75f, (GameObject)Resources.Load("koganemushi")));
        SD.CharList_GL.Add(new CHAR_CLASS(7, "くろあげは", 78, 0, 2, 0.99f, (GameObject)Resources.Load("kuroageha")));
        SD.CharList_GL.Add(new CHAR_CLASS(8, "ねずみ", 100, 0, 3, 2.85f, (GameObject)Resources.Load("nezumi")));
        SD.CharList_GL.Add(new CHAR_CLASS(9, "とかげ", 88, 0, 4, 1.15f, (GameObject)Resources.Load("tokage")));
        SD.CharList_GL.Add(new CHAR_CLASS(10, "とんぼ", 84, 0, 5, 0.95f, (GameObject)Resources.Load("tonbo")));
        SD.CharList_GL.Add(new CHAR_CLASS(11, "ばった", 89, 0, 6, 1.25f, (GameObject)Resources.Load("batta")));
        SD.CharList_GL.Add(new CHAR_CLASS(12, "ねこ", 125, 0, 7, 2.85f, (GameObject)Resources.Load("neko")));
        
//Rキャラクターリスト作成
        SD.CharListR_GL = new List<CHAR_CLASS>();
        // Mirrors CharList_GL entry for entry: same ids and the same third, fifth and sixth
        // arguments, with prefixed names and prefab names ending in R.
        SD.CharListR_GL.Add(new CHAR_CLASS(0, "レアなかたつむり", 20, 0, 0, 0.75f, (GameObject)Resources.Load("KatatsumuriR")));
        SD.CharListR_GL.Add(new CHAR_CLASS(1, "レアなかえる", 28, 0, 0, 0.75f, (GameObject)Resources.Load("kaeruR")));
        SD.CharListR_GL.Add(new CHAR_CLASS(2, "レアなあめんぼ", 32, 0, 0, 0.65f, (GameObject)Resources.Load("amenboR")));
        SD.CharListR_GL.Add(new CHAR_CLASS(3, "レアなてんとうむし", 29, 0, 0, 0.50f, (GameObject)Resources.Load("tentoumushiR")));
        SD.CharListR_GL.Add(new CHAR_CLASS(4, "レアなきちょう", 36, 0, 0, 0.75f, (GameObject)Resources.Load("kityouR")));
        SD.CharListR_GL.Add(new CHAR_CLASS(5, "レアなあげはちょう", 40, 0, 0, 0.99f, (GameObject)Resources.Load("agehatyouR")));
        SD.CharListR_GL.Add(new CHAR_CLASS(6, "レアなこがねむし", 75, 0, 1, 0.75f, (GameObject)Resources.Load("koganemushiR")));
        SD.CharListR_GL.Add(new CHAR_CLASS(7, "レアなくろあげは", 78, 0, 2, 0.99f, (GameObject)Resources.Load("kuroagehaR")));
        SD.CharListR_GL.Add(new CHAR_CLASS(8, "レアなねずみ", 100, 0, 3, 2.85f, (GameObject)Resources.Load("nezumiR")));
        SD.CharListR_GL.Add(new CHAR_CLASS(9, "レアなとかげ", 88, 0, 4, 1.15f, (GameObject)Resources.Load("tokageR")));
        SD.CharListR_GL.Add(new CHAR_CLASS(10, "レアなとんぼ", 84, 0, 5, 0.95f, (GameObject)Resources.Load("tonboR")));
        SD.CharListR_GL.Add(new CHAR_CLASS(11, "レアなばった", 89, 0, 6, 1.25f, (GameObject)Resources.Load("battaR")));
        SD.CharListR_GL.Add(new CHAR_CLASS(12, "レアなねこ", 125, 0, 7, 2.85f, (GameObject)Resources.Load("nekoR")));

//Lキャラクターリストの作成
        SD.CharListL_GL = new List<CHAR_CLASS>();
        // Keeps the same ids, fifth and sixth arguments and prefabs ending in L, but the third
        // argument is larger than in the N and R lists, for example 90 against 20 for id 0.
        SD.CharListL_GL.Add(new CHAR_CLASS(0, "激レアなかたつむり", 90, 0, 0, 0.75f,
(GameObject)Resources.Load("KatatsumuriL")));
        SD.CharListL_GL.Add(new CHAR_CLASS(1, "激レアなかえる", 100, 0, 0, 0.75f, (GameObject)Resources.Load("kaeruL")));
        SD.CharListL_GL.Add(new CHAR_CLASS(2, "激レアなあめんぼ", 110, 0, 0, 0.65f, (GameObject)Resources.Load("amenboL")));
        SD.CharListL_GL.Add(new CHAR_CLASS(3, "激レアなてんとうむし", 120, 0, 0, 0.50f, (GameObject)Resources.Load("tentoumushiL")));
        SD.CharListL_GL.Add(new CHAR_CLASS(4, "激レアなきちょう", 140, 0, 0, 0.75f, (GameObject)Resources.Load("kityouL")));
        SD.CharListL_GL.Add(new CHAR_CLASS(5, "激レアなあげはちょう", 160, 0, 0, 0.99f, (GameObject)Resources.Load("agehatyouL")));
        SD.CharListL_GL.Add(new CHAR_CLASS(6, "激レアなこがねむし", 250, 0, 1, 0.75f, (GameObject)Resources.Load("koganemushiL")));
        SD.CharListL_GL.Add(new CHAR_CLASS(7, "激レアなくろあげは", 232, 0, 2, 0.99f, (GameObject)Resources.Load("kuroagehaL")));
        SD.CharListL_GL.Add(new CHAR_CLASS(8, "激レアなねずみ", 260, 0, 3, 2.85f, (GameObject)Resources.Load("nezumiL")));
        SD.CharListL_GL.Add(new CHAR_CLASS(9, "激レアなとかげ", 248, 0, 4, 1.15f, (GameObject)Resources.Load("tokageL")));
        SD.CharListL_GL.Add(new CHAR_CLASS(10, "激レアなとんぼ", 324, 0, 5, 0.95f, (GameObject)Resources.Load("tonboL")));
        SD.CharListL_GL.Add(new CHAR_CLASS(11, "激レアなばった", 369, 0, 6, 1.25f, (GameObject)Resources.Load("battaL")));
        SD.CharListL_GL.Add(new CHAR_CLASS(12, "激レアなねこ", 415, 0, 7, 2.85f, (GameObject)Resources.Load("nekoL")));

        SD.A_CHARNO_LIST1 = new List<int>();
        // The first id list holds only ids 0 to 6, while lists 2, 3 and 4 each hold all 13 ids, 0
        // to 12.
        SD.A_CHARNO_LIST1.Add(0);
        SD.A_CHARNO_LIST1.Add(1);
        SD.A_CHARNO_LIST1.Add(2);
        SD.A_CHARNO_LIST1.Add(3);
        SD.A_CHARNO_LIST1.Add(4);
        SD.A_CHARNO_LIST1.Add(5);
        SD.A_CHARNO_LIST1.Add(6);

        SD.A_CHARNO_LIST2 = new List<int>();
        SD.A_CHARNO_LIST2.Add(0);
        SD.A_CHARNO_LIST2.Add(1);
        SD.A_CHARNO_LIST2.Add(2);
        SD.A_CHARNO_LIST2.Add(3);
        SD.A_CHARNO_LIST2.Add(4);
        SD.A_CHARNO_LIST2.Add(5);
        SD.A_CHARNO_LIST2.Add(6);
        SD.A_CHARNO_LIST2.Add(7);
        SD.A_CHARNO_LIST2.Add(8);
        SD.A_CHARNO_LIST2.Add(9);
        SD.A_CHARNO_LIST2.Add(10);
        SD.A_CHARNO_LIST2.Add(11);
        SD.A_CHARNO_LIST2.Add(12);

        SD.A_CHARNO_LIST3 = new List<int>();
        SD.A_CHARNO_LIST3.Add(0);
        SD.A_CHARNO_LIST3.Add(1);
        SD.A_CHARNO_LIST3.Add(2);
        SD.A_CHARNO_LIST3.Add(3);
        SD.A_CHARNO_LIST3.Add(4);
        SD.A_CHARNO_LIST3.Add(5);
        SD.A_CHARNO_LIST3.Add(6);
        SD.A_CHARNO_LIST3.Add(7);
        SD.A_CHARNO_LIST3.Add(8);
        SD.A_CHARNO_LIST3.Add(9);
        SD.A_CHARNO_LIST3.Add(10);
        SD.A_CHARNO_LIST3.Add(11);
        SD.A_CHARNO_LIST3.Add(12);

        SD.A_CHARNO_LIST4 = new List<int>();
        SD.A_CHARNO_LIST4.Add(0);
        SD.A_CHARNO_LIST4.Add(1);
        SD.A_CHARNO_LIST4.Add(2);
        SD.A_CHARNO_LIST4.Add(3);
        SD.A_CHARNO_LIST4.Add(4);
        SD.A_CHARNO_LIST4.Add(5);
        SD.A_CHARNO_LIST4.Add(6);
        SD.A_CHARNO_LIST4.Add(7);
        SD.A_CHARNO_LIST4.Add(8);
        SD.A_CHARNO_LIST4.Add(9);
        SD.A_CHARNO_LIST4.Add(10);
        SD.A_CHARNO_LIST4.Add(11);
        SD.A_CHARNO_LIST4.Add(12);

//HamonとSuitekiのリスト作成
        SD.HamonGO_GL = new List<GameObject>();
        // Index 0 is Field1 and index 1 is Field2, the same order as FIELD_LIST_GL and the two
        // point lists built below.
        SD.HamonGO_GL.Add(GameObject.Find("Field1/Hamon"));
        SD.HamonGO_GL.Add(GameObject.Find("Field2/Hamon"));
        SD.HamonGO_GL[1].SetActive(false); //Field2は非表示

        SD.SuitekiGO_GL = new List<GameObject>();
        SD.SuitekiGO_GL.Add(GameObject.Find("Field1/Suiteki"));
        SD.SuitekiGO_GL.Add(GameObject.Find("Field2/Suiteki"));
        SD.SuitekiGO_GL[1].SetActive(false); //Field2は非表示

//ズームウインドウのテキストを用意
        CharDetailSet();
        SD.ZCNAME_LABEL_GL = GameObject.Find("Zcharname").GetComponent<Text>();
        SD.ZCDETAIL_LABEL_GL = GameObject.Find("ZcharDetail").GetComponent<Text>();

        SD.Guard_GL = GameObject.Find("POPWINDOWGuard");
        SD.Guard_GL.SetActive(false);

        SD.PICGuard = GameObject.Find("PICGuard");
        SD.PICGuard.SetActive(false);

//ゲームスタートの実体をキャッシュする
        SD.GameStart_GL = GameObject.Find("GAMESTART");
        SD.GameStart_GL.SetActive(false);

//ポップウインドウの実体をキャッシュする
        SD.PopWindow_GL = GameObject.Find("POPWINDOW");
        SD.PopWindow_GL.SetActive(false);

//動画起動スクリーンのポップができるように仕込む
        SD.RewardWindow_GL = GameObject.Find("REWORDWINDOW");
        // The reward window is both scaled to zero and deactivated, so showing it needs
        // SetActive(true) and a nonzero scale. The playback window below is set up the same way.
        SD.RewardWindow_GL.transform.localScale = new Vector2(0, 0);
        SD.RewardWindow_GL.SetActive(false);

//動画プレイヤーのポップができるように仕込む
        SD.MovieWindow_GL = GameObject.Find("PLAYBACKWINDOW");
        SD.MovieWindow_GL.transform.localScale = new Vector2(0, 0);
        SD.MovieWindow_GL.SetActive(false);

        SD.ExitWindow = GameObject.Find("EXITWINDOW");
        SD.ExitWindow.SetActive(false);

        //エサの自動減算時間配列
        SD.ESA_TIME_ARRAY = new float[4];
        // Four entries, the same count as ESA_LV_LIST_GL and ESALABEL_TABLE.
        SD.ESA_TIME_ARRAY[0] = 1201;
        SD.ESA_TIME_ARRAY[1] = 601;
        SD.ESA_TIME_ARRAY[2] = 181;
        SD.ESA_TIME_ARRAY[3] = 3;

//エサのレベルアップ上限値
        SD.ESALVUP_LIMIT = new List<int>();
        SD.ESALVUP_LIMIT.Add(600);
        SD.ESALVUP_LIMIT.Add(350);
        SD.ESALVUP_LIMIT.Add(100);
        SD.ESALVUP_LIMIT.Add(1);

//エリアのレベルアップ上限値
        SD.AREALVUP_LIMIT = new List<int>();
        SD.AREALVUP_LIMIT.Add(50);
        SD.AREALVUP_LIMIT.Add(50);
        SD.AREALVUP_LIMIT.Add(50);
        SD.AREALVUP_LIMIT.Add(50);

//エサのレベルアップテーブル
        SD.ESALV_TABLE_GL = new List<int>();
        SD.ESALV_TABLE_GL.Add(1); /*指定レベルで獲得量1*/
        SD.ESALV_TABLE_GL.Add(3); /*指定レベルで獲得量3*/
        SD.ESALV_TABLE_GL.Add(15); /*指定レベルで獲得量15*/

//エリアの基本獲得量テーブル
        SD.AREA_R_BASE = new int[SD.AreaCount_GL];
        // Four entries are written, so AreaCount_GL must be at least 4 or this throws
        // IndexOutOfRangeException. A larger count leaves the extra entries at zero.
        SD.AREA_R_BASE[0] = 100;
        SD.AREA_R_BASE[1] = 500;
        SD.AREA_R_BASE[2] = 1000;
        SD.AREA_R_BASE[3] = 2500;

//エリアのレベルアップテーブル
        SD.AREALV_TABLE_GL = new List<int>();
        SD.AREALV_TABLE_GL.Add(60);
        SD.AREALV_TABLE_GL.Add(100);
        SD.AREALV_TABLE_GL.Add(180);
        SD.AREALV_TABLE_GL.Add(300);

//ポイント表示テキストを取得
        SD.CR_FRAG_TXT_GL = GameObject.Find("SHOP/PICFRAGMENT/rpoint2").GetComponent<Text>();
        SD.CR_TXT_GL = GameObject.Find("SHOP/PICFRAGMENT/cristalv").GetComponent<Text>();

        // These counts limit the lookups below to ESA_ITEM1 to ESA_ITEM3 and AREA_ITEM1 to
        // AREA_ITEM2. Raising them needs matching objects in the scene.
        int itemMAX = 3; /*ESA_ITEMの項目数*/
        int itemMAX2 = 2; /*AREA_ITEMの項目数*/

//ESA_ITEMの名前と詳細描写をキャッシュする
        SD.ESANAME_TEXT_LIST = new List<Text>();
        for(int i = 0; i < itemMAX; i++){
            // The path is built as "ESA_ITEM" + (i + 1) + "/ItemName", so i = 0 finds
            // ESA_ITEM1/ItemName.
            SD.ESANAME_TEXT_LIST.Add(GameObject.Find("ESA_ITEM" + (i + 1) + "/ItemName").GetComponent<Text>());
        }
        SD.ESADETAIL_TEXT_LIST = new List<Text>();
        for(int i = 0; i < itemMAX; i++){
            SD.ESADETAIL_TEXT_LIST.Add(GameObject.Find("ESA_ITEM" + (i + 1) + "/Detail").GetComponent<Text>());
        }
//ESA_ITEMのレベルアップ必要コストのテキスト
        SD.ESALV_VALUE_TEXT_GL = new List<Text>();
        for(int i = 0; i < itemMAX; i++){
            SD.ESALV_VALUE_TEXT_GL.Add(GameObject.Find("ESA_ITEM" + (i + 1) + "/LvupBTN/Value").GetComponent<Text>());
        }
//AREA_ITEMの名前と詳細描写をキャッシュする
        SD.AREANAME_TEXT_LIST = new List<Text>();
        for(int i = 0; i < itemMAX2; i++){
            SD.AREANAME_TEXT_LIST.Add(GameObject.Find("AREA_ITEM" + (i + 1) + "/ItemName").GetComponent<Text>());
        }
        SD.AREADETAIL_TEXT_LIST = new List<Text>();
        for(int i = 0; i < itemMAX2; i++){
            SD.AREADETAIL_TEXT_LIST.Add(GameObject.Find("AREA_ITEM" + (i + 1) + "/Detail").GetComponent<Text>());
        }

//AREA_ITEMのレベルアップ必要コストのテキスト
        SD.AREALV_VALUE_TEXT_GL = new List<Text>();
        for(int i = 0; i < itemMAX2; i++){
            SD.AREALV_VALUE_TEXT_GL.Add(GameObject.Find("AREA_ITEM" + (i + 1) + "/LvupBTN/Value").GetComponent<Text>());
        }

//エサのラベルテーブル
        SD.ESALABEL_TABLE = new List<string>();
        SD.ESALABEL_TABLE.Add("えさ");
        SD.ESALABEL_TABLE.Add("高級えさ");
        SD.ESALABEL_TABLE.Add("最高級えさ");
        SD.ESALABEL_TABLE.Add("プレミアムえさ");

//エリアのラベルテーブル
        SD.AREALABEL_TABLE = new List<string>();
        SD.AREALABEL_TABLE.Add("エリア1");
        SD.AREALABEL_TABLE.Add("エリア2");
        SD.AREALABEL_TABLE.Add("エリア3");
        SD.AREALABEL_TABLE.Add("エリア4");

//エリア番号の初期化
        SD.AreaNO_GL = 0;

//注意書きキャッシュ
        SD.TyuuigakiGO_GL = GameObject.Find("tyuuigakiC");

        SD.AFTER_SHOP_WINDOW = GameObject.Find("AFTER_SHOP_WINDOW");
        SD.AFTER_SHOP_WINDOW.transform.localScale = new Vector2(0, 0);
        SD.AFTER_SHOP_WINDOW.SetActive(false);

//口コミ更新用
        SD.REVIEW_OBJ = GameObject.Find("REVIEW_OBJ");
        // REVIEW_OBJ is only scaled to zero and stays active, unlike the two review windows below,
        // which are deactivated.
        SD.REVIEW_OBJ.transform.localScale = new Vector2(0, 0);

        SD.ReviewWindow = GameObject.Find("ReviewWindow");
        SD.ReviewWindow.SetActive(false);
        SD.RevieGetWindow = GameObject.Find("RevieGetWindow");
        SD.RevieGetWindow.SetActive(false);

//えさメニューの初回起動を印す
        SD.EsaMenuStart = GameObject.Find("EsaMenuStart");
        SD.EsaMenuStart.SetActive(false);

//葉っぱリスト作成
        SD.LEAF_LIST = new List<GameObject>();
        SD.LEAF_LIST.Add(GameObject.Find("LeafGroup/Leaf01"));
        SD.LEAF_LIST.Add(GameObject.Find("LeafGroup/Leaf02"));
        SD.LEAF_LIST.Add(GameObject.Find("LeafGroup/Leaf03"));
        SD.LEAF_LIST.Add(GameObject.Find("LeafGroup/Leaf04"));
        // LEAF_LIST_SET runs only after all four leaves are in the list.
        SD.LEAF_LIST_SET();

//フィールド群キャッシュ
        SD.FIELD_LIST_GL = new List<GameObject>();
        SD.FIELD_LIST_GL.Add(GameObject.Find("Field1"));
        SD.FIELD_LIST_GL.Add(GameObject.Find("Field2"));

//ポップウインドウのバツボタン群
        SD.BatsuBTN_TR = new Transform[2];
        // Both close buttons start at zero scale. Index 0 is the right button's batsu and index 1
        // is the left one's.
        SD.BatsuBTN_TR[0] = GameObject.Find("FRightBTN/batsu").transform;
        SD.BatsuBTN_TR[0].localScale = new Vector2(0, 0);
        SD.BatsuBTN_TR[1] = GameObject.Find("FLeftBTN/batsu").transform;
        SD.BatsuBTN_TR[1].localScale = new Vector2(0, 0);

//PAREAリストをキャッシュ
        SD.PAREA_LIST_GL = new List<Transform>();
        for(int i = 1; i <= SD.AreaCount_GL; i++){
            // i starts at 1 to match the object names, so list index i - 1 holds PAREA_i, up to
            // PAREA_AreaCount_GL.
            SD.PAREA_LIST_GL.Add( GameObject.Find("PAREA_" + i).transform );
        }

//PointListデータ生成
        int areaIndex = 0;
        string WorkPosSTR = string.Empty;
        int listIndex = 1;

//leftField用のポイントリスト用意
        WorkPosSTR = "Field1/Point/P";
        SD.PointList1_GL = new List<POINT_CLASS>();
        // Each point takes the world x and y of Field1/Point/P1 to P5, calling Find twice per
        // point. The second argument, 0 to 4, is the point's index, and areaIndex is 0 for this
        // field.
        SD.PointList1_GL.Add(new POINT_CLASS( areaIndex, 0, GameObject.Find(WorkPosSTR + listIndex).transform.position.x, GameObject.Find(WorkPosSTR + listIndex).transform.position.y, 0, 0, 0, 9999999, -1));
        listIndex++;
        SD.PointList1_GL.Add(new POINT_CLASS( areaIndex, 1, GameObject.Find(WorkPosSTR + listIndex).transform.position.x, GameObject.Find(WorkPosSTR + listIndex).transform.position.y, 0, 0, 0, 9999999, -1));
        listIndex++;
        SD.PointList1_GL.Add(new POINT_CLASS( areaIndex, 2, GameObject.Find(WorkPosSTR + listIndex).transform.position.x, GameObject.Find(WorkPosSTR + listIndex).transform.position.y, 0, 0, 0, 9999999, -1));
        listIndex++;
        SD.PointList1_GL.Add(new POINT_CLASS( areaIndex, 3, GameObject.Find(WorkPosSTR + listIndex).transform.position.x, GameObject.Find(WorkPosSTR + listIndex).transform.position.y, 0, 0, 0, 9999999, -1));
        listIndex++;
        SD.PointList1_GL.Add(new POINT_CLASS( areaIndex, 4, GameObject.Find(WorkPosSTR + listIndex).transform.position.x, GameObject.Find(WorkPosSTR + listIndex).transform.position.y, 0, 0, 0, 9999999, -1));
        listIndex++;

        // listIndex goes back to 1 and areaIndex becomes 1, so Field2's points are again P1 to P5
        // but tagged with area 1.
        listIndex = 1;
        areaIndex++;

//rightField用のポイントリスト用意
        WorkPosSTR = "Field2/Point/P";
        SD.PointList2_GL = new List<POINT_CLASS>();
        SD.PointList2_GL.Add(new POINT_CLASS( areaIndex, 0, GameObject.Find(WorkPosSTR + listIndex).transform.position.x, GameObject.Find(WorkPosSTR + listIndex).transform.position.y, 0, 0, 0, 9999999, -1));
        listIndex++;
        SD.PointList2_GL.Add(new POINT_CLASS( areaIndex, 1, GameObject.Find(WorkPosSTR + listIndex).transform.position.x, GameObject.Find(WorkPosSTR + listIndex).transform.position.y, 0, 0, 0, 9999999, -1));
        listIndex++;
        SD.PointList2_GL.Add(new POINT_CLASS( areaIndex, 2, GameObject.Find(WorkPosSTR + listIndex).transform.position.x, GameObject.Find(WorkPosSTR + listIndex).transform.position.y, 0, 0, 0, 9999999, -1));
        listIndex++;
        SD.PointList2_GL.Add(new POINT_CLASS( areaIndex, 3, GameObject.Find(WorkPosSTR + listIndex).transform.position.x, GameObject.Find(WorkPosSTR + listIndex).transform.position.y, 0, 0, 0, 9999999, -1));
        listIndex++;
        SD.PointList2_GL.Add(new POINT_CLASS( areaIndex, 4, GameObject.Find(WorkPosSTR + listIndex).transform.position.x, GameObject.Find(WorkPosSTR + listIndex).transform.position.y, 0, 0, 0, 9999999, -1));
        listIndex++;

//エリアキャッシュを場所情報管理クラスに教える
        SD.AREA_PLACEMENT_LOAD();

//BGMSEのロードとサウンドの設定と確認
        SD.BGMSELOAD();
        // Called with SD.BGM_V_GL, SD.SE_V_GL and SD.AME_V_GL as they stand before SD.LOAD runs
        // further down.
        SD.BGM_SET(SD.BGM_V_GL);
        SD.SE_SET(SD.SE_V_GL);
        SD.AME_SET(SD.AME_V_GL);

//リザルトウインドウ用のリストを用意する
        SD.LISTP_GL = new List<POINT_CLASS>();

//エサの取得時間表示テキストのリスト
        SD.TIME_V_LIST_GL = new List<List<Text>>();

//図鑑の画像とポイントテキストをキャッシュする
        C_ESA_SET();

//FieldOBJスクリプトをキャッシュ
        SD.FOBJ = GameObject.Find("FieldOBJ").GetComponent<FieldOBJScript>();

//動画アイコンをキャッシュする
        SD.MovieIcon_GL = GameObject.Find("MOVIE_OBJ"); 
        // MOVIE_OBJ and MOVIE_OBJ2 are hidden by scale only, so they stay active.
        SD.MovieIcon_GL.transform.localScale = new Vector2(0, 0);

        SD.MovieIcon_GL2 = GameObject.Find("MOVIE_OBJ2"); 
        SD.MovieIcon_GL2.transform.localScale = new Vector2(0, 0);

//図鑑ズーム用キャラ画像のキャッシュ
        SD.ZC_N_CACHE_GL = new List<Transform>();
        SD.ZC_R_CACHE_GL = new List<Transform>();
        SD.ZC_L_CACHE_GL = new List<Transform>();
        // The three lists must exist before ZCCACHE, which only appends to them.
        ZCCACHE();

//データロード
        SD.LOAD();

//広告除去済みなら動画広告を破棄する
        if(SD.ERRORFLG == 1){
           // Runs after SD.LOAD, so ERRORFLG holds the saved value. promo sets ERRORFLG to 1 only
           // after Start has finished, so this destroy is reached on a later launch.
           Destroy(GameObject.Find("AdfurikunMovieRewardUtility"));
        }

//時間を取る
        string T = SD.FOBJ.GetComponent<TimeManageScript>().GetTime();
        // Both times come from TimeManageScript on SD.FOBJ, so the FieldOBJ lookup above must come
        // first.
        string TIN = SD.FOBJ.GetComponent<TimeManageScript>().GetTimeNOW();
        SD.TLBUFF = long.Parse(T);
        // The dates are subtracted rather than these two longs: going from 235930 to 000030 of the
        // next day, the longs jump by a large amount, while the parsed dates give 60 seconds.
        SD.TBUFF = long.Parse(TIN);
        // This is the number of whole seconds since the last recorded time, read from the two
        // yyyyMMddHHmmss strings. If it is zero or negative, for example when the clock was set
        // back, the idle block below is skipped. long.Parse throws if either string is not a plain
        // integer.
        SD.TLBUFF_CALC = (long)(System.DateTime.ParseExact(TIN, "yyyyMMddHHmmss", System.Globalization.CultureInfo.InvariantCulture) - System.DateTime.ParseExact(T, "yyyyMMddHHmmss", System.Globalization.CultureInfo.InvariantCulture)).TotalSeconds;

//PopTime の値を TLBUFF_CALCの分減らす
        if(SD.TLBUFF_CALC > 0){
//leftField用
            for(int i = 0; i < SD.PointList1_GL.Count; i++){
                // Only points with POP_FLG 1 are shortened, and by the full elapsed seconds,
                // before the one-day cap below. Example: POP_TIME 300 with 1000 seconds away gives
                // -700, which is clamped to 1.
                if(SD.PointList1_GL[i].POP_FLG == 1){
                    SD.PointList1_GL[i].POP_TIME -= SD.TLBUFF_CALC;
//プールを使うのでマイナスになると障害が起こる
                    if(SD.PointList1_GL[i].POP_TIME <= 1){
                        SD.PointList1_GL[i].POP_TIME = 1;
                    }
                }
            }
//rightField用
            for(int i = 0; i < SD.PointList2_GL.Count; i++){
                // Same adjustment for Field2's points.
                if(SD.PointList2_GL[i].POP_FLG == 1){
                    SD.PointList2_GL[i].POP_TIME -= SD.TLBUFF_CALC;
//プールを使うのでマイナスになると障害が起こる
                    if(SD.PointList2_GL[i].POP_TIME <= 1){
                        SD.PointList2_GL[i].POP_TIME = 1;
                    }
                }
            }
            // The cap comes after the pop timers were shortened, so it only limits the bonus
            // below, to at most 86400 seconds.
            if(SD.TLBUFF_CALC > 60*60*24){ //一日までしか有効にしない
                 SD.TLBUFF_CALC = 60*60*24;
            }
            // The bonus is 3 per whole 100 seconds away: 3600 s gives 36 * 3 = 108. The 700 limit
            // is reached from 23400 s (234 * 3 = 702), well under the one-day cap, which alone
            // would give 2592.
            int workbuff = Mathf.FloorToInt(SD.TLBUFF_CALC * 0.01f)*3;
            if(workbuff >= 700){
                workbuff = 700;
            }
            if(workbuff >= 1){
                // The message shows workbuff. The amount goes into rpointbuff, not rpoint, and is
                // saved at once through SAVE_FLGMENT.
                GameObject.Find("hBonus").GetComponent<Text>().text = "放置ボーナスで雨のかけらを" + workbuff + "個入手しました";
                SD.rpointbuff += workbuff;
                SD.SAVE_FLGMENT();
            }else{
                // With under 100 seconds away the bonus is 0 and the text is cleared. When elapsed
                // time is not positive, this whole block is skipped and the text is left as it
                // was.
                GameObject.Find("hBonus").GetComponent<Text>().text = string.Empty;
            }
        }

//初回起動時の処理
        if(SD.ALREADY_FLG_GL == 0){
            // First launch is detected by ALREADY_FLG_GL still being 0 after SD.LOAD. Setting it
            // to 1 and calling AlreadySAVE keeps this branch from running again.
            SD.ALREADY_FLG_GL = 1;
            SD.syokaiflg = true;

            for(int i = 0; i < 4; i++){
                // Gives 3 of each of the first four food kinds, indices 0 to 3 of the seven
                // counts.
                SD.EsaList_GL[i] = SD.EsaList_GL[i] + 3;
            }

            // SAVE runs before ESA_LIST_UPDATE and AlreadySAVE. Both movie start times are set to
            // 240 only in this branch.
            SD.SAVE();
            SD.ESA_LIST_UPDATE();
            SD.AlreadySAVE();
            SD.MovieStartTime = 240.0f;
            SD.MovieStartTime2 = 240.0f;
        }else{
            SD.syokaiflg = false;
        }

//デバッグ用強制データ初期化 SDはデバッグON/OFF
        if(SD.DebugFlg){
            // Debug reset after loading deletes saved data, forces rpoint to 50 and rpointbuff to
            // 0, and redraws the rpoint label, so any idle bonus added above is dropped.
            PlayerPrefs.DeleteAll();
            PlayerPrefs.Save();
            SD.rpoint = 50;
            SD.rpointbuff = 0;
            SD.RainText = GameObject.Find("rpoint").GetComponent<Text>();
            SD.RainText.text = SD.rpoint.ToString();
            PlayerPrefs.Save();
        }

//ロード後にデータ更新してインスタンス上で使えるようにしておく
        SD.ESA_LV_UPDATE(0);
        SD.ESA_LV_UPDATE(1);
        SD.ESA_LV_UPDATE(2);
        SD.AREA_LV_UPDATE(0);
        SD.AREA_LV_UPDATE(1);


        SystemMethod sMethod = new SystemMethod();

        int nowH = sMethod.HourGet();
        if(SD.syokaiflg){
           // On first launch the hour is forced to 12, which falls in the 10 to 15 band below.
           nowH = 12;
        }

        //スプライト配列
        SpriteRenderer[] ary = new SpriteRenderer[SD.AreaCount_GL];
        // ary holds AreaCount_GL entries, so MAX_AREA_C_GL must not be more than that. Each
        // FieldNsprite object must exist and be active.
        for(int i = 0; i < SD.MAX_AREA_C_GL; i++){
            // Names run Field1sprite, Field2sprite and so on, one per index.
            ary[i] = GameObject.Find("Field" + (i+1) + "sprite").GetComponent<SpriteRenderer>();
        }

        // The four bands cover 0 to 23 with no overlap: 19 to 23 plus 0 to 3, then 4 to 9, 10 to
        // 15 and 16 to 18. Each band tints every field sprite with one color, sets WEATHER to a
        // value from 0 to 3 and starts one BGM. If MAX_AREA_C_GL is 0, WEATHER is not assigned
        // here and keeps its prior value.
        if(nowH >= 19 || nowH <= 3) {
            for(int i = 0; i < SD.MAX_AREA_C_GL; i++){
                 ary[i].color = SD.ColorGet("#5D8EB7FF");
            //WEATHER(0:朝 1:昼 2:夕方 3:夜)
                 SD.WEATHER = 3;
            }
            // Night plays AmeAudio unconditionally. The other bands play AmeAudio when syokaiflg
            // is set and their own track otherwise.
            SD.AmeAudio.Play();
        }
        if(nowH >= 4 && nowH <= 9) {
            for(int i = 0; i < SD.MAX_AREA_C_GL; i++){
                 ary[i].color = SD.ColorGet("#AADBFFFF");
                 SD.WEATHER = 0;
            }
            if(SD.syokaiflg){
                SD.AmeAudio.Play();
            }else{
                SD.AsaAudio.Play();
            }
        }
        if(nowH >= 10 && nowH <= 15) {
            for(int i = 0; i < SD.MAX_AREA_C_GL; i++){
                ary[i].color = SD.ColorGet("#FFFFFFFF");
                SD.WEATHER = 1;
            }
            if(SD.syokaiflg){
                SD.AmeAudio.Play();
            }else{
                SD.HiruAudio.Play();
            }

        }
        if(nowH >= 16 && nowH <= 18) {
            for(int i = 0; i < SD.MAX_AREA_C_GL; i++){
                ary[i].color = SD.ColorGet("#FFE9B0FF");
                SD.WEATHER = 2;
            }
            if(SD.syokaiflg){
                SD.AmeAudio.Play();
            }else{
                SD.YuuAudio.Play();
            }
        }
        List<string> wNameSet = new List<string>() {
            "時間帯：朝",
            "時間帯：昼",
            "時間帯：夕方",
            "時間帯：夜"
        };
        SD.WeatherName = GameObject.Find("WeatherName").GetComponent<Text>();
        // WEATHER indexes wNameSet, so it must be 0 to 3. The list order morning, day, evening,
        // night matches the values set above.
        SD.WeatherName.text = wNameSet[SD.WEATHER];

//コード入力済みならコード入力ボタンを消す
        if(SD.CF == 1){
            // When SD.CF is 1, the code button is hidden by zero scale.
            GameObject.Find("CodeIcon").transform.localScale = new Vector2(0, 0);
        }

//スリープ回避指定
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        SD.CircleOFF();

        SD.AREAMOVE_SET();

        // promo is started last, so every SD field above is set before its first step, which
        // begins with a 1.4 s wait.
        StartCoroutine(promo());
    }

	/// <summary>
	/// Runs as a coroutine started from Start. Each yield hands control back to Unity, so other
	/// scripts keep running during the waits.
	/// </summary>
	public IEnumerator promo(){
//プロモーション画像をフェードアウトしてからメニューを閉じる
        yield return new WaitForSeconds(1.4f);

        // The loop starts at 1, so Field1 at index 0 stays visible and every other field is shrunk
        // to zero scale.
        for(int i = 1; i < SD.FIELD_LIST_GL.Count; i++){
            SD.FIELD_LIST_GL[i].transform.localScale = new Vector2(0, 0);
        }

        CanvasGroup imgbuff = GameObject.Find("PromoImg").GetComponent<CanvasGroup>();

        int j = 0;
        // 40 steps of 0.05 s, about 2 s in all. Alpha falls by 0.03 per step, from 1.0 at j = 0 to
        // 0.1 at j = 30.
        while(j < 40){
            imgbuff.alpha = 1.0f - j * 0.03f;
            yield return new WaitForSeconds(0.05f);
            j++;
        }

        // After the fade the image is also scaled to zero, then the menu is closed through SCClose
        // on SCCloseBTN.
        GameObject.Find("PromoImg").transform.localScale = new Vector2(0, 0);
        GameObject.Find("SCCloseBTN").GetComponent<MenuOpenCloseBtnScript>().SCClose();

//アプリ起動回数を加算
        SD.ACT_COUNT++;
//保存
        SD.SAVE();

//広告除去アイテムを購入済みか判定する
//サーバ接続とローカルデータとのリンクまで成功しないと呼ばれません
        if(SD.ERRORFLG == 0 && SD.AppCInitialized){
            // Reached only while ERRORFLG is 0 and AppC has been initialized. A count of exactly 1
            // sets ERRORFLG to 1 and saves; any other count leaves it unchanged.
            int retnb = AppC.ItemStore.GetItemCount(SD.G_ID_DK);

            if(retnb == 1){
                SD.ERRORFLG = 1;
                SD.SAVE();
            }
        }

//ショップボタンの表示切り替え
        if(SD.AppCInitialized){
            // With AppC initialized, the cover MBTN_5HUTA is hidden. Otherwise MBTN_5 is hidden
            // and the cover is shown at scale 1.
            GameObject.Find("MBTN_5HUTA").transform.localScale = new Vector2(0, 0);
        }else{
            GameObject.Find("MBTN_5").transform.localScale = new Vector2(0, 0);
            GameObject.Find("MBTN_5HUTA").transform.localScale = new Vector2(1, 1);
        }
    }

//図鑑ズーム用にキャラ画像のキャッシュを作る
    public void ZCCACHE(){
       // For ZUKAN_1 up to ZUKAN_CharCounterRead_GL, caches the ZCHAR1, ZCHAR2 and ZCHAR3
       // transforms into the N, R and L lists, so index i is entry ZUKAN_(i+1). It only appends,
       // so the lists must already exist, and a second call would double them.
       string ObjNameSTR = "ZUKAN_";
       string ObjNameWorkSTR = string.Empty;

       for(int i = 0 ; i < SD.CharCounterRead_GL; i++){
           ObjNameWorkSTR = ObjNameSTR + (i+1);
           SD.ZC_N_CACHE_GL.Add(GameObject.Find(ObjNameWorkSTR + "/ZCHAR1"). transform); //N
           SD.ZC_R_CACHE_GL.Add(GameObject.Find(ObjNameWorkSTR + "/ZCHAR2"). transform); //R
           SD.ZC_L_CACHE_GL.Add(GameObject.Find(ObjNameWorkSTR + "/ZCHAR3"). transform); //L
       }

       ObjNameWorkSTR = string.Empty;
    }

//エリアメニューのエサ画像と時間テキストのキャッシュを作る
    public void C_ESA_SET(){
       // {0} becomes the area number: area 1 gives MENUPANEL/PAREA_1/C_ESA, and appending 1/E_IMG
       // gives MENUPANEL/PAREA_1/C_ESA1/E_IMG.
       string ObjNameSTR = "MENUPANEL/PAREA_{0}/C_ESA";
       string ObjNameWorkSTR = string.Empty;
       List<Text> workList = new List<Text>();

//アイテム画像リスト作る
       SD.E_GRAPH_LIST = new List<List<Image>>();
       List<Image> workImgList = new List<Image>();

//エリア数のループを回してオブジェクト検索して各エリアの画像リストを作る
       for(int i = 1; i <= SD.AreaCount_GL; i++){
           ObjNameWorkSTR = string.Format(ObjNameSTR, i.ToString());

           // A fresh list is made per area, so E_GRAPH_LIST[a][s] is slot s + 1 of area a + 1.
           workImgList = new List<Image>();
           workImgList.Add(GameObject.Find(ObjNameWorkSTR + "1/E_IMG").GetComponent<Image>());
           workImgList.Add(GameObject.Find(ObjNameWorkSTR + "2/E_IMG").GetComponent<Image>());
           workImgList.Add(GameObject.Find(ObjNameWorkSTR + "3/E_IMG").GetComponent<Image>());
           workImgList.Add(GameObject.Find(ObjNameWorkSTR + "4/E_IMG").GetComponent<Image>());
           workImgList.Add(GameObject.Find(ObjNameWorkSTR + "5/E_IMG").GetComponent<Image>());

           SD.E_GRAPH_LIST.Add(workImgList);

           // Same five slots, now their TimeValue texts. TIME_V_LIST_GL must exist before this
           // method runs, as Start ensures.
           workList = new List<Text>();
           workList.Add(GameObject.Find(ObjNameWorkSTR + "1/TimeValue").GetComponent<Text>());
           workList.Add(GameObject.Find(ObjNameWorkSTR + "2/TimeValue").GetComponent<Text>());
           workList.Add(GameObject.Find(ObjNameWorkSTR + "3/TimeValue").GetComponent<Text>());
           workList.Add(GameObject.Find(ObjNameWorkSTR + "4/TimeValue").GetComponent<Text>());
           workList.Add(GameObject.Find(ObjNameWorkSTR + "5/TimeValue").GetComponent<Text>());

           SD.TIME_V_LIST_GL.Add(workList);
       }

//図鑑のスクロール位置を初期化しておく
       GameObject.Find("ZUKAN/ScrollView/Viewport/Content").
       GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);

//ZukanManageScriptからアクセスするテキストリストをここで作る
       SD.ZCOUNTER_TEXT_LISTN_GL = new List<Text>();
       SD.ZCOUNTER_TEXT_LISTR_GL = new List<Text>();
       SD.ZCOUNTER_TEXT_LISTL_GL = new List<Text>();

       ZukanTextCache();
    }

//図鑑で使うテキスト群を取得したい
    public void ZukanTextCache(){
        string ObjNameSTR = "ZUKAN_";
        string ObjNameWorkSTR = string.Empty;
        string ObjNameNO = string.Empty;

        // bg1, bg2 and bg3 under each ZUKAN_(i+1) give the N, R and L counters, one text per
        // character in each list, in the same index order as ZCCACHE.
        for(int i = 0 ; i < SD.CharCounterRead_GL; i++){
            ObjNameWorkSTR = ObjNameSTR + (i+1);
            ObjNameNO = ObjNameWorkSTR + "/bg1/CCOUNTER";
            SD.ZCOUNTER_TEXT_LISTN_GL.Add(GameObject.Find(ObjNameNO).GetComponent<Text>()); //N
            ObjNameNO = ObjNameWorkSTR + "/bg2/CCOUNTER";
            SD.ZCOUNTER_TEXT_LISTR_GL.Add(GameObject.Find(ObjNameNO).GetComponent<Text>()); //R
            ObjNameNO = ObjNameWorkSTR + "/bg3/CCOUNTER";
            SD.ZCOUNTER_TEXT_LISTL_GL.Add(GameObject.Find(ObjNameNO).GetComponent<Text>()); //L
        }
    }

    public void CharDetailSet(){
        // Three parallel lists with one string per character, in id order 0 to 12, so the N, R and
        // L texts for id i sit at index i. Each call replaces the lists instead of appending to
        // old ones.
        SD.CharDetailListN_GL = new List<string>();
        SD.CharDetailListR_GL = new List<string>();
        SD.CharDetailListL_GL = new List<string>();

//かたつむり
        SD.CharDetailListN_GL.Add("雨の日によく出現する");
        SD.CharDetailListR_GL.Add("基本的に植物を食べるが、稀に肉食性の個体もいる");
        SD.CharDetailListL_GL.Add("殻は器官の一部なので、無理に取ったら死ぬ");
//カエル
        SD.CharDetailListN_GL.Add("水辺の植物の上や森林などに生息する");
        SD.CharDetailListR_GL.Add("基本的に生き餌しか食べない");
        SD.CharDetailListL_GL.Add("寒くなってくると冬眠する");
//アメンボ
        SD.CharDetailListN_GL.Add("水たまりやたんぼによく出現する");
        SD.CharDetailListR_GL.Add("表面張力を利用して水面に浮かんでいる");
        SD.CharDetailListL_GL.Add("羽があるので実は飛べる");
//てんとうむし
        SD.CharDetailListN_GL.Add("葉っぱの上などにくっついている");
        SD.CharDetailListR_GL.Add("殆どの個体は肉食");
        SD.CharDetailListL_GL.Add("物理刺激を受けると死んだふりをするなどしてやり過ごす");
//キチョウ
        SD.CharDetailListN_GL.Add("よく見るクリーム色の蝶");
        SD.CharDetailListR_GL.Add("羽には微妙に黒い斑点が付いている");
        SD.CharDetailListL_GL.Add("夏に生まれた場合は寿命が2週間ほどしかない");
//アゲハチョウ
        SD.CharDetailListN_GL.Add("花の上とかに乗っている蝶");
        SD.CharDetailListR_GL.Add("南極大陸を除く全ての大陸に分布する");
        SD.CharDetailListL_GL.Add("卵から羽化まで12日くらい");
//コガネムシ
        SD.CharDetailListN_GL.Add("光沢のある緑色の虫");
        SD.CharDetailListR_GL.Add("カナブンと似ている");
        SD.CharDetailListL_GL.Add("幼虫が大発生すると根を食べ尽くすので樹木が枯れる");
//クロアゲハ
        SD.CharDetailListN_GL.Add("羽に白い帯がある黒いアゲハチョウ");
        SD.CharDetailListR_GL.Add("4月～8月くらいに出現する");
        SD.CharDetailListL_GL.Add("体長が7センチ程ある場合もあり、結構大きい");
//ネズミ
        SD.CharDetailListN_GL.Add("よくいる野生のネズミ");
        SD.CharDetailListR_GL.Add("殆どは夜行性");
        SD.CharDetailListL_GL.Add("伸びてきた前歯を削らないと口に食べ物が入らなくなり餓死する");
//トカゲ
        SD.CharDetailListN_GL.Add("陸上の様々な環境に生息する");
        SD.CharDetailListR_GL.Add("保護色で周囲の景色と同化できる");
        SD.CharDetailListL_GL.Add("爬虫類としては最も種類数が多く4000種類以上確認されている");
//トンボ
        SD.CharDetailListN_GL.Add("秋になると水辺に集まってくる");
        SD.CharDetailListR_GL.Add("無理やり捕まえると噛まれて痛い");
        SD.CharDetailListL_GL.Add("複眼が大きく、視野が270°もある");
//バッタ
        SD.CharDetailListN_GL.Add("草原などによく出現する");
        SD.CharDetailListR_GL.Add("一部のバッタは音を出しながら飛ぶ");
        SD.CharDetailListL_GL.Add("ときに大発生して植物を食べ尽くすはた迷惑な虫");
//ネコ
        SD.CharDetailListN_GL.Add("野生の白猫");
        SD.CharDetailListR_GL.Add("ねこは人間のことを「でかすぎる猫」だと認識している");
        SD.CharDetailListL_GL.Add("1日16時間くらい寝る。大変羨ましい");
    }
}

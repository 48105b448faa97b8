/*
 * Builds the two scenes that Player registers. The loading scene holds only a LoadingOBJ. The
 * title scene makes the named script objects, ten spawn points across two fields, the prefabs that
 * are cloned at run time, and every button. On puts a script and a Button on the object at a path
 * and binds the click to one method of that script instance. It returns the script so callers can
 * set its index fields. Make goes through GameObject.Find, so every path here also fixes the
 * parent chain that Lookup and "show" report.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Makes the game's two scenes. The scene files are not in the sources, so the title scene holds the
/// scripts' objects, spawn points, prefabs and buttons named in DESIGN.md; everything else the
/// scripts look up comes as a blank placeholder. Positions and shop prices are the player's own.
/// </summary>
public static class TitleScene
{
    /// <summary>
    /// The array position is the creature's number: it becomes CharTapScript.charno below, and the
    /// picture-book loop of thirteen ZUKAN entries matches its length.
    /// </summary>
    static readonly string[] Creatures = { "Katatsumuri", "kaeru", "amenbo", "tentoumushi", "kityou", "agehatyou",
        "koganemushi", "kuroageha", "nezumi", "tokage", "tonbo", "batta", "neko" };

    // Spawn points: at least 1.5 apart, away from the origin and above the light-drop area.
    static readonly float[,] Spots = { { -6, 3 }, { -3, 6 }, { 0, 3 }, { 3, 6 }, { 6, 3 } };

    public static void Loading()
    {
        // The only object in the loading scene.
        new GameObject("LoadingOBJ").AddComponent<LoadingOBJ>();
    }

    public static void Title()
    {
        new GameObject("TITLE").AddComponent<TITLE_SCRIPT>();
        GameObject field = new GameObject("FieldOBJ");
        // FieldOBJScript and TimeManageScript share the one FieldOBJ object.
        field.AddComponent<FieldOBJScript>();
        field.AddComponent<TimeManageScript>();
        new GameObject("TapScript").AddComponent<TapScript>();
        new GameObject("TextUpdate").AddComponent<TextUpdate>();
        new GameObject("TimeSave").AddComponent<TimeSave>();
        new GameObject("MoviePopup").AddComponent<MoviePopup>();
        new GameObject("PopFlgManage").AddComponent<PopFlgManage>();
        new GameObject("ReviewScript").AddComponent<ReviewScript>();
        new GameObject("RandomCharInstantiate").AddComponent<RandomCharInstantiate>();
        new GameObject("hBonus").AddComponent<BonusDeleteScript>();
        Make("Field1/Hamon").AddComponent<HamonScript>();
        Make("Field2/Hamon").AddComponent<HamonScript>();
        // AppCSetup's Start sends FinishedSetupAppC to the object found by the name
        // AppCCallBackOBJ, so the callback script must sit on an object with exactly that name.
        GameObject appc = new GameObject("AppCCallBackOBJ");
        appc.AddComponent<AppCCallBackOBJScript>();
        appc.AddComponent<AppCSetup>();
        // Adfurikun.Start fetches AdfurikunMovieRewardUtility from its own object and passes it
        // config.androidAppID, so both parts and the app id must be on this one object before the
        // first frame.
        GameObject ad = new GameObject("AdfurikunMovieRewardUtility");
        ad.AddComponent<AdfurikunMovieRewardUtility>();
        ad.AddComponent<Adfurikun>().config.androidAppID = "player-reward-app";
        new GameObject("PopAudio").AddComponent<ClipPlayOneShot>().acp = new AudioClip();

        // Two areas with five points each. Area 2 reuses Spots shifted up by 6, so Field2/Point/P3
        // sits at (0, 9).
        for (int area = 0; area < 2; area++)
        {
            for (int point = 0; point < 5; point++)
            {
                GameObject p = Make("Field" + (area + 1) + "/Point/P" + (point + 1));
                p.transform.position = new Vector2(Spots[point, 0], Spots[point, 1] + area * 6);
                CharInstantiateScript spawn = p.AddComponent<CharInstantiateScript>();
                // Both indexes are zero-based: Field2/Point/P5 gets areano 1 and pointno 4.
                spawn.areano = area;
                spawn.pointno = point;
            }
            // Bare holder objects, one character holder and one light holder per field.
            Make("Field" + (area + 1) + "/char" + area);
            Make("Field" + (area + 1) + "/hikari" + area);
        }

        Prefabs();
        Buttons();
    }

    static void Prefabs()
    {
        // Each creature gets three prefabs (plain, R and L) sharing one charno, 39 in all. For
        // example, "kaeruR" has charno 1.
        foreach (string suffix in new[] { "", "R", "L" })
        {
            for (int i = 0; i < Creatures.Length; i++)
            {
                GameObject c = Engine.Prefab(Creatures[i] + suffix);
                c.AddComponent<CharTapScript>().charno = i;
                // The Collider2D puts clones of these among Engine.VisibleColliders, so touches
                // can reach them.
                c.AddComponent<Collider2D>();
            }
        }
        GameObject hikari = Engine.Prefab("HIKARI");
        hikari.AddComponent<HikariScript>();
        hikari.AddComponent<Collider2D>();
        GameObject get = Engine.Prefab("GetBTN");
        // GetBtnScript is added inside the argument, and its getchar becomes the click listener.
        // Engine.Clone rebinds that listener to each clone's own GetBtnScript.
        get.AddComponent<Button>().onClick.AddListener(get.AddComponent<GetBtnScript>().getchar);
        foreach (string name in new[] { "PopMessageText", "RPOINT_POPMES", "RPOINT_POPMES2" }) Engine.Prefab(name).AddComponent<PopMessageTextScript>();
        foreach (string name in new[] { "ShineGo", "ShineGoL" }) Engine.Prefab(name).AddComponent<ShineEffectScript>();
        // Registered without scripts, so Resources.Load returns these same objects instead of a
        // new blank one on each call.
        foreach (string name in new[] { "EFANIM", "GetEffect", "LvupEffect" }) Engine.Prefab(name);
    }

    static void Buttons()
    {
        On<StartButtonScript>("StartButton", s => s.StartButtonClick);
        On<GameStartScript>("GAMESTART/CloseBTN", s => s.Close);
        // ESABTN1 to ESABTN4 get EsaNO 0 to 3.
        for (int i = 0; i < 4; i++) On<EsaClickScript>("ESABTN" + (i + 1), s => s.EsaClick).EsaNO = i;
        On<EsaClickScript>("CircleCloseBTN", s => s.EsaClickClose);
        for (int area = 0; area < 2; area++)
        {
            for (int circle = 0; circle < 5; circle++)
            {
                // Ten circles, MENUPANEL/PAREA_1/PLACEMENT/CIRCLE1 to PAREA_2/.../CIRCLE5, with
                // AREA_NO 0 to 1 and CIRCLE_NO 0 to 4.
                CircleEsaSetScript c = On<CircleEsaSetScript>("MENUPANEL/PAREA_" + (area + 1) + "/PLACEMENT/CIRCLE" + (circle + 1), s => s.CircleEsaSet);
                c.AREA_NO = area;
                c.CIRCLE_NO = circle;
            }
        }
        On<AreaMoveScript>("FRightBTN", s => s.Test_R);
        On<AreaMoveScript>("FLeftBTN", s => s.Test_L);
        On<WindowScript>("MENUBTN", s => s.LeftMove).WindowName = "ALLPANEL";
        On<WindowScript>("ALLPANEL/CloseBTN", s => s.RightMove).WindowName = "ALLPANEL";
        for (int i = 0; i < 5; i++) On<MenuBtnClickScript>("MBTN_" + (i + 1), s => s.Clicks).BTNNO = i;
        On<MenuBtnClickScript>("MBTN_5HUTA", s => s.InitializeFalse);
        // btnelem 0 marks the ESA_ITEM rows and 1 the AREA_ITEM rows; no is the row's index within
        // its group.
        for (int i = 0; i < 3; i++) Lvup("ESA_ITEM" + (i + 1), 0, i);
        for (int i = 0; i < 2; i++) Lvup("AREA_ITEM" + (i + 1), 1, i);
        // Indexed by EsaNO. ESA_ITEM5 (index 4, price 100) is the slot that
        // Consts.ITEM_TYPE.EsaProUltra names.
        int[] prices = { 10, 50, 200, 50, 100, 100 };
        for (int i = 0; i < 6; i++)
        {
            BuyScript b = On<BuyScript>("ESA_ITEM" + (i + 1) + "/BuyBTN", s => s.BuyItem);
            b.EsaNO = i;
            b.EsaValue = prices[i];
        }
        for (int z = 0; z < 13; z++)
        {
            for (int c = 0; c < 3; c++)
            {
                // Thirteen entries of three pictures each: ZUKAN_1/ZCHAR1 gets ZNO 0 and CNO 0,
                // and ZUKAN_13/ZCHAR3 gets ZNO 12 and CNO 2.
                ZukanCharTapScript t = On<ZukanCharTapScript>("ZUKAN_" + (z + 1) + "/ZCHAR" + (c + 1), s => s.ZCharTap);
                t.ZNO = z;
                t.CNO = c;
            }
        }
        On<ITEMSTORE_OPEN>("CristalBuyBtn", s => s.shopopen);
        On<ITEMSTORE_OPEN>("CristalBuyBtnNot", s => s.BtnFalse);
        On<ITEMSTORE_OPEN>("AFTER_SHOP_WINDOW/CloseBTN", s => s.CloseWindow);
        On<CristalTradeScript>("TradeBTN", s => s.Trade);
        On<CristalTradeScript>("Trade2BTN", s => s.Trade2);
        On<MenuOpenCloseBtnScript>("SCOpenBTN", s => s.SCOpen);
        On<MenuOpenCloseBtnScript>("SCCloseBTN", s => s.SCClose);
        On<SettingWindowOpen>("SettingBTN", s => s.SettingOpen);
        On<SettingWindowOpen>("SettingWindow/CloseBTN", s => s.SettingClose);
        On<SettingWindowOpen>("SettingWindow/BGM_P", s => s.BGM_P);
        On<SettingWindowOpen>("SettingWindow/BGM_M", s => s.BGM_M);
        On<SettingWindowOpen>("SettingWindow/SE_P", s => s.SE_P);
        On<SettingWindowOpen>("SettingWindow/SE_M", s => s.SE_M);
        On<SettingWindowOpen>("SettingWindow/AME_P", s => s.AME_P);
        On<SettingWindowOpen>("SettingWindow/AME_M", s => s.AME_M);
        // elem tells the two movie buttons apart: 0 for MOVIE_OBJ, 1 for MOVIE_OBJ2.
        On<MovieStart>("MOVIE_OBJ", s => s.MovieBtn).elem = 0;
        On<MovieStart>("MOVIE_OBJ2", s => s.MovieBtn).elem = 1;
        On<GuardOffBtnScript>("PLAYBACKWINDOW/PlayBTN", s => s.MoviePlayStart);
        On<GuardOffBtnScript>("PLAYBACKWINDOW/CloseBTN", s => s.PlayBackClose);
        On<GuardOffBtnScript>("REWORDWINDOW/CloseBTN", s => s.CloseRewardBtn);
        On<GuardOffBtnScript>("POPWINDOW/CloseBTN", s => s.CloseBtn);
        On<ReviewWindowScript>("REVIEW_OBJ", s => s.Clicks);
        On<ReviewWindowScript>("ReviewWindow/ReviewBTN", s => s.ReviewAct);
        On<ReviewWindowScript>("ReviewWindow/CloseBTN", s => s.CloseR);
        On<ReviewWindowScript>("RevieGetWindow/CloseBTN", s => s.ResultWindowClose);
        On<ReviewWindowScript>("EsaMenuStart/CloseBTN", s => s.ResultEsaMenuStartWindowClose);
        On<YoyakuScript>("CodeIcon", s => s.YW_Open);
        On<YoyakuScript>("CodeWindow/SubmitBTN", s => s.SubmitFunc);
        On<YoyakuScript>("CodeWindow/CloseBTN", s => s.Close);
        // The Text that the player's "type" command fills before SubmitBTN is tapped.
        Make("CodeWindow/CodeInput/Text").AddComponent<Text>();
        On<GameExitBtnScript>("ExitBTN", s => s.SetActiveOK);
        On<GameExitBtnScript>("EXITWINDOW/OK", s => s.OK);
        On<GameExitBtnScript>("EXITWINDOW/NG", s => s.NG);
        On<TwitterPut>("TwitterBTN", s => s.TwitterClicks);
        On<InqScript>("InqBTN", s => s.inq_func);
    }

    /// <summary>
    /// Adds the LvupBTN under an item row and hands the script its group and index.
    /// </summary>
    static void Lvup(string item, int btnelem, int no)
    {
        ESA_LVUPScript l = On<ESA_LVUPScript>(item + "/LvupBTN", s => s.Lvup);
        l.btnelem = btnelem;
        l.no = no;
    }

    /// <summary>An object at the path with the script, whose Button calls the handler.</summary>
    static T On<T>(string path, Func<T, UnityAction> handler) where T : MonoBehaviour
    {
        GameObject go = Make(path);
        T script = go.AddComponent<T>();
        // The handler is called once, here, to get the method bound to this particular script
        // instance.
        go.AddComponent<Button>().onClick.AddListener(handler(script));
        return script;
    }

    /// <summary>The object at the path, made with its missing parents.</summary>
    static GameObject Make(string path)
    {
        return GameObject.Find(path);
    }
}

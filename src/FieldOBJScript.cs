/*
 * Spawns on-screen pop-ups and applies reward points. MessagePop and MessagePop2 instantiate the
 * same message prefab at screen centre and differ only in their parent group, EFGROUP or EFGROUP2.
 * Both need the prefab to have a child named txt with a Text component. PopRpoint credits a reward
 * to rPpoint or to rpointbuff depending on SD.MOVIE_ELEM, shows a floating +n and a message, then
 * saves. LvupEffectPop places the level-up effect at another object's position.
 */
using UnityEngine;
using UnityEngine.UI;

public class FieldOBJScript : MonoBehaviour
{

    //メッセージ処理
    public void MessagePop(string mes)
    {
        // Screen.width / 2 is integer division, so on an odd width the centre rounds down.
        GameObject EsaEF = Instantiate(
                                SD.PopMessageText_GL,
                                new Vector2(Screen.width / 2, Screen.height / 2),
                                Quaternion.identity) as GameObject;
        if (EsaEF != null) {
            EsaEF.transform.SetParent(GameObject.Find("EFGROUP").transform);
            Text MesText = EsaEF.transform.FindChild("txt").GetComponent<Text>();
            MesText.text = mes;
        }

    }

    //メッセージ処理②
    public void MessagePop2(string mes)
    {
		GameObject EsaEF2 = Instantiate(
                                SD.PopMessageText_GL,
                                new Vector2(Screen.width / 2, Screen.height / 2),
                                Quaternion.identity) as GameObject;
		if (EsaEF2 != null) {
            EsaEF2.transform.SetParent(GameObject.Find("EFGROUP2").transform);
            Text MesText = EsaEF2.transform.FindChild("txt").GetComponent<Text>();
            MesText.text = mes;
        }

    }

    //クリスタルコレクションポップ処理②
    public void PopRpoint(int Randomd)
    {
        // MOVIE_ELEM 0 pays crystal fragments into rPpoint. Any other value pays rain fragments
        // into rpointbuff, and each branch uses its own floating prefab.
        if (SD.MOVIE_ELEM == 0)
        {

            SD.rPpoint = SD.rPpoint + Randomd;

            //フロートコレクション
            GameObject EsaEF = Instantiate(//assetからEVをロード
                        SD.RPOINT_POPMES2,
                        new Vector2(Screen.width / 2, Screen.height / 2), Quaternion.identity) as GameObject;
            if (EsaEF != null)
            {
                EsaEF.transform.SetParent(GameObject.Find("EFGROUP").transform);
                Text MesText = EsaEF.transform.FindChild("txt").GetComponent<Text>();
                MesText.text = "+" + Randomd.ToString();
            }
            SD.FOBJ.MessagePop2("クリスタルのかけらを" + Randomd.ToString() + "個獲得しました。");

        }
        else
        {
            SD.rpointbuff = SD.rpointbuff + Randomd;

            //フロートコレクション
            GameObject EsaEF = Instantiate(//assetからEVをロード
                        SD.RPOINT_POPMES,
                        new Vector2(Screen.width / 2, Screen.height / 2), Quaternion.identity) as GameObject;
            if (EsaEF != null)
            {
                EsaEF.transform.SetParent(GameObject.Find("EFGROUP").transform);
                Text MesText = EsaEF.transform.FindChild("txt").GetComponent<Text>();
                MesText.text = "+" + Randomd.ToString();
            }
            SD.FOBJ.MessagePop2("雨のかけらを" + Randomd.ToString() + "個獲得しました。");
        }
        // The save runs on both branches, after the amount has been added.
        SD.SAVE_FLGMENT();
    }

    //Lvupエフェクト
    public void LvupEffectPop(GameObject go)
    {
        // Only the x and y of the target position are used, so z is 0.
        GameObject LvupEF = Instantiate(//assetからEVをロード
                                 SD.LVUPEFFECT_GL,
                                 new Vector2(go.transform.position.x, go.transform.position.y), Quaternion.identity) as GameObject;
        if (LvupEF != null)
        {
            LvupEF.transform.SetParent(GameObject.Find("EFGROUP2").transform);
        }
    }
}

/*
 * Buys one level of a food type or of an area when its button is pressed. btnelem chooses between
 * the food-level and area-level lists, and no picks the entry. The price is read from the matching
 * on-screen value text. The level rises only if it is below its limit and rpoint covers the price.
 * A successful buy deducts rpoint, refreshes that entry, plays a sound and punches the button
 * scale, and LVSAVE runs after every press.
 */
using UnityEngine;

public class ESA_LVUPScript : MonoBehaviour {

    //0：エサLv,1：範囲Lv
    public int btnelem;
    /// <summary>
    /// This one index is shared by the level list, the limit list and the price text, so all three
    /// must line up.
    /// </summary>
    public int no;
    int vbuff;

    public void Lvup()
    {
        switch (btnelem)
        {
            case 0:
                if (SD.ESA_LV_LIST_GL[no] < SD.ESALVUP_LIMIT[no])
                {
                    // The price comes from the displayed text, so that text must parse as a whole
                    // number or int.Parse throws.
                    vbuff = int.Parse(SD.ESALV_VALUE_TEXT_GL[no].text);
                    if (SD.rpoint >= vbuff)
                    {
                        SD.rpoint = SD.rpoint - vbuff;
                        SD.ESA_LV_LIST_GL[no] += 1;
                        SD.ESA_LV_UPDATE(no);
                        SD.BuyAudio.Play();
                        // Scales the button up by a third and back over 0.35 seconds, with no
                        // delay.
                        iTween.PunchScale(gameObject,
                                          iTween.Hash("x", 0.33f,
                                                      "y", 0.33f,
                                                      "delay", 0f,
                                                      "time", 0.35f));
                    }
                    else
                    {
                        SD.FOBJ.MessagePop2("雨のかけらが不足しています。");
                    }
                }
                else
                {
                    SD.FOBJ.MessagePop2("これ以上Lvを上げることはできません。");
                }
                break;
            case 1:
                if (SD.AREA_LV_LIST_GL[no] < SD.AREALVUP_LIMIT[no])
                {
                    vbuff = int.Parse(SD.AREALV_VALUE_TEXT_GL[no].text);
                    if (SD.rpoint >= vbuff)
                    {
                        SD.rpoint = SD.rpoint - vbuff;
                        SD.AREA_LV_LIST_GL[no] += 1;
                        SD.AREA_LV_UPDATE(no);
                        SD.BuyAudio.Play();
                        iTween.PunchScale(gameObject,
                                          iTween.Hash("x", 0.33f,
                                                      "y", 0.33f,
                                                      "delay", 0f,
                                                      "time", 0.35f));
                        // Level 1 is an area's first purchase, so this is the moment the area
                        // becomes reachable and the unlock notice is shown.
                        if(SD.AREA_LV_LIST_GL[no] ==1){
                            SD.POPWINDOW_MESSAGE("エリアが解放されました。\n右下のボタンから、新しいエリアへ移動できます。");
                        }
                    }
                    else
                    {
                        SD.FOBJ.MessagePop2("雨のかけらが不足しています。");
                    }
                }
                else
                {
                    SD.FOBJ.MessagePop2("これ以上Lvを上げることはできません。");
                }
                break;
        }
        SD.LVSAVE();
    }
}

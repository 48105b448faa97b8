/// <summary>
/// Indexes of the shop items in SD.EsaList_GL.
/// </summary>
public class Consts
{
    public enum ITEM_TYPE
    {
        //一度だけ買える、捕まえた時の雨のかけらが2倍になるエサ
        EsaProUltra = 4
    }
}

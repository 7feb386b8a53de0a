using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace LT_8N1
{
	public partial class LT_8N1Parent : System.Windows.Forms.Form
	{
		// 計測条件設定
		/// <summary>
		/// 登録済みセンサーのＲ－Ｔテーブル。imak はメーカー (setcomb2MItm の icob)。
		/// isel 0: ityp (製品番号) → テーブル番号、テーブルが無ければ -1
		/// isel 1: ityp (テーブル番号) → 下限温度 (10℃単位)
		/// isel 2: ityp (テーブル番号) → 上限が (値＋下限－2)×10℃ になる値
		/// isel 3～: ityp (テーブル番号) → 下限から (isel-3)×10℃ の抵抗値 (mΩ)、無ければ 0
		/// テーブルが有るのは ＲＴＤ (OthRTDData, 20℃毎) と OthSStarT/OthSSRTData の石塚・立山の物だけ
		/// </summary>
		public int rtsuchitdat(int imak, int ityp, int isel)
		{
			int[] isemi = { 4, 34, 40, 46, 49, 63, 68, 15, 20, 22 };	// 石塚 103AP-2-A～513CT → OthSStarT 0～9
			int[] itate = { 0, 2 };										// 立山 CN01, CN03 → OthSStarT 10, 11
			if(isel == 0)
			{
				if((imak == 0) && (ityp >= 0) && (ityp < 4)) return ityp;
				if(imak == 6) return Array.IndexOf(isemi, ityp);
				if((imak == 7) && (Array.IndexOf(itate, ityp) >= 0)) return Array.IndexOf(itate, ityp) + 10;
				return -1;
			}
			if(ityp < 0) return 0;
			if(imak == 0)
			{
				// 1000Ω/3850ppm, 500Ω/3850ppm, 1000Ω/3750ppm, 500Ω/3750ppm : -160～860℃ 20℃毎 52点
				if(isel == 1) return -16;
				if(isel == 2) return 104;
				isel -= 3;
				if((isel % 2) != 0 || isel / 2 >= 52) return 0;
				return (int)(OthRTDData((ityp / 2) * 52 + isel / 2, ityp) * 1000.0 + 0.5);
			}
			if(imak != 6 && imak != 7) return 0;
			int ilow = OthSStarT(0, ityp, 0);
			if(isel == 1) return ilow;
			if(isel == 2) return OthSStarT(0, ityp, 1) - ilow + 2;
			isel -= 3;
			if(isel > OthSStarT(0, ityp, 1) - ilow) return 0;
			return OthSSRTData(OthSStarT(0, ityp, 2) + isel);
		}
	}
}

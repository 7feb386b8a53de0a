/*
 * Reads and writes per-user settings in the current user's registry hive, under one fixed
 * application path with one subkey per screen, and fills in defaults for anything missing or out
 * of range. Most numeric getters share one pattern. A table holds three ints per index (lower
 * limit, upper limit, default), and the index picks a value name. GetRegData reads it with a
 * sentinel default that fails the range test, and the row default replaces it. Some indexes
 * instead check a packed value field by field, or return a fixed value without reading. String
 * getters return a table entry when the stored string is empty. The remaining helpers convert
 * between ints and Color, pick palette colors and labels, and test grid cells.
 */
using Microsoft.Win32;
using System.Drawing;

namespace LT_8N1
{
    /// <summary>
    /// Holds no state except regk, and every getter reads through GetRegData, so a missing subkey,
    /// a missing value or a value of the wrong type all yield the caller's default.
    /// </summary>
    class RegistryCon 
    {
		// ﾚｼﾞｽﾄﾘ取得
        private static RegistryKey regk = Registry.CurrentUser;

		// 数値ﾃﾞｰﾀ取得用
		static public int RegGetViewT1(int c2){
				
			// Indexes 6 and 7 return fixed packed values without reading the registry, and 8 or
			// more returns 0, so the table is only consulted below 6.
			if(c2 == 6) return 0x00C80032;
			if(c2 == 7) return 0x00640032;			
			if(c2 >= 8) return 0;
				
			// Rows are lower limit, upper limit and default at c2*3, c2*3+1 and c2*3+2. For c2 = 1
			// that is 3, 0x1E and 8, so a stored 0x28 exceeds 0x1E and becomes 8.
			int[] rwk ={
				0,	0x000096FF,	0x00003200,
				3,	0x0000001E,	0x00000008,
				0,	0x00000A04,	0x00000303,
				0,	0x00000007,	0x00000000,
				0x00000101,	0x0000010A,	0x0000630A,
				0x0000001E,	0x00030FFF,	0x0000005A,
				0,	0,	0};

			int kwk = 0;
			int iLim = rwk[c2 * 3];
			int iLig = rwk[c2 * 3 + 1];
			int iLod = rwk[c2 * 3 + 2];
				
			string sSel = "DispSele";

			switch(c2){

				case 0:		// 表示選択

					// The -1 default marks absence. The fields are checked separately: low nibble
					// at most 5, next nibble at most 5, byte 1 at most 0x96, and higher bits
					// unchecked. For example, 0x6423 passes, while 0x9700 fails and becomes
					// 0x3200.
					kwk = GetRegData("DisNuL8N","DispSele" , -1);
			
					if(kwk == -1 || (kwk & 0x0000000F) > 5 || (kwk & 0x000000F0) > 0x00000050 || (kwk & 0x0000FF00) > 0x00009600)
						return 0x00003200;
					
					return kwk;

				case 1:		// ﾃﾞｰﾀ数

					sSel = "DispKeta";				
					break;

				case 2:		// 小数点桁数
				
					// The low byte must be at most 4 and byte 1 at most 0x0A. So 0x0502 is kept,
					// while 0x0B02 or a missing value gives 0x303.
					kwk = GetRegData("DisNuL8N","DiapDKet" , -1);
			
					if(kwk == -1 || (kwk & 0x000000FF) > 4 || (kwk & 0x0000FF00) > 0x00000A00 )
						return 0x303;

					return kwk;
					
				case 3:		// 指定ﾄﾞｯﾄ間隔
				
					sSel = "DnumTime";				
					break;

				case 4:		// 条件数
				
					// The default 0x101 passes its own test. The low nibble must be 1 to 10 and
					// byte 1 must be 1 to 0x63, else 0x101 is returned.
					kwk = GetRegData("DisNuL8N","ConditNu" , 0x00000101);
			
					if((kwk & 0x0000000F) < 1 || (kwk & 0x0000000F) > 0x0A || (kwk & 0x0000FF00) < 0x00000100 || (kwk & 0x0000FF00) > 0x00006300)
						return 0x00000101;
					
					return kwk;
					
				case 5:

					sSel = "FontSize";
					break;
			}
			
			// Only cases that break reach this read. 0x7FFFFFD2 is above every upper limit in the
			// table, so a missing value fails the range test. For FontSize that means limits 0x1E
			// to 0x30FFF and a result of 0x5A.
			kwk = GetRegData("DisNuL8N",sSel , 0x7FFFFFD2);
			
			if(kwk < iLim || kwk > iLig)
				kwk = iLod;

			return kwk;
		}				
			
		// 文字列ﾃﾞｰﾀ取得用
		static public string RegGetViwT1St(int c2){
				
			// GetRegData returns "" both when the value is absent and when it is empty, so either
			// case yields the table entry for c2.
			if(c2 >= 3) return "";
			
			string w = "FontName";				
			string[] rwk = {
				"ＭＳ ゴシック",
				"11-138",
				"0"
			};
			
			if(c2 == 1) w = "DispChnu";				
			if(c2 == 2) w = "PointTim";
				
			string kwk = GetRegData("DisNuL8N",w);
			
			if(kwk.Length < 1)
				return rwk[c2];
			
			return kwk;
		}		
	
		/// <summary>
		/// Same scheme as RegGetViewT1 but on subkey DGrdNL8N, with one more table row: index 8
		/// reads Alarmchn, limited to 0x0B to 0x3FFF with default 0x0B.
		/// </summary>
		static public int RegGetViewGRN(int c2){
				
			if(c2 == 6) return 0x00C80032;
			if(c2 == 7) return 0x00640032;			
			if(c2 >= 9) return 0;
				
			int[] rwk ={
				0,	0x0000005F,	0x00000000,
				3,	0x0000001E,	0x00000008,
				0,	0x00000A04,	0x00000303,
				0,	0x0000010F,	0x00000000,
				1,	0x0000000A,	0x00000001,
				0x0000001E,	0x00030FFF,	0x0000005A,
				0,	0,	0,
				0,	0,	0, 
				0x0000000B,	0x00003FFF,	0x0000000B,
				0,	0,	0};

			int kwk = 0;
			int iLim = rwk[c2 * 3];
			int iLig = rwk[c2 * 3 + 1];
			int iLod = rwk[c2 * 3 + 2];
				
			string sSel = "DispSele";

			switch(c2){

				case 0:		// 表示選択

					// The default 0 passes the check itself, so no sentinel is needed: a missing
					// value and a rejected value both give 0.
					kwk = GetRegData("DGrdNL8N","DispSele" , 0x00000000);
			
					if((kwk & 0x0000000F) > 5 || (kwk & 0x000000F0) > 0x00000050)
						return 0;
					
					return kwk;

				case 1:		// ﾃﾞｰﾀ数

					sSel = "DispKeta";				
					break;

				case 2:		// 小数点桁数
				
					kwk = GetRegData("DGrdNL8N","DiapDKet" , -1);
			
					if(kwk == -1 || (kwk & 0x000000FF) > 4 || (kwk & 0x0000FF00) > 0x00000A00 )
						return 0x303;

					return kwk;
					
				case 3:
				
					sSel = "DispRacN";				
					break;

				case 4:		// 条件数
				
					sSel = "ConditNu";				
					break;

				case 5:		// フォント サイズ
				
					sSel = "FontSize";				
					break;

				case 8:		// 比較警報
				
					sSel = "Alarmchn";				
					break;

			}
			
			// As in RegGetViewT1, the sentinel lies above every upper limit, so an absent value
			// becomes the row default.
			kwk = GetRegData("DGrdNL8N",sSel , 0x7FFFFFD2);
			
			if(kwk < iLim || kwk > iLig)
				kwk = iLod;

			return kwk;
		}				

		static public string RegGetViwGRNSt(int c2){
				
			if(c2 >= 7) return "";
			
			string w = "FontName";				
			string[] rwk = {
				"ＭＳ ゴシック",
				"11-138",
				"0",
				"0",
				"0",
				"0",
				"1111111111111",
				"0"
			};
			
			// Indexes 1 to 6 select value names, and anything else below 7 keeps FontName, which
			// only index 0 reaches.
			if(c2 == 1) w = "PointTim";				
			if(c2 == 2) w = "ArarmT11";				
			if(c2 == 3) w = "ArarmT12";				
			if(c2 == 4) w = "ArarmT13";				
			if(c2 == 5) w = "ArarmT14";				
			if(c2 == 6) w = "ChekSele";				
				
			string kwk = GetRegData("DGrdNL8N",w);
			
			if(kwk.Length < 1)
				return rwk[c2];
			
			return kwk;
		}		
		
		static public int RegGetViwNGR(int c2){
				
			// Indexes 15 and 16 are checked before the bound of 8, so they return a fixed value
			// instead of 0.
			if(c2 == 15 || c2 == 16) return 0x00C80032;
			if(c2 >= 8) return 0;
				
			// Rows 2 and 4 are all zero because those cases return 0 without reading the registry.
			int[] rwk ={
				0,	0x00000005,	0x00000000,
				0,	0x000007FF,	0x00000003,
				0,	0,	0,
				0x00000101,	0x0000010A,	0x0000630A,
				0,	0,	0,
				0x0000001E,	0x00230FFF,	0x0000005A,
				0,	0x00000A04,	0x00000303,
				0,	0x00000003,	0x00000000 };

			int kwk = 0;
			int iLim = rwk[c2 * 3];
			int iLig = rwk[c2 * 3 + 1];
			int iLod = rwk[c2 * 3 + 2];
				
			// Index 0 has no case, so it reads TimeSele against row 0: 0 to 5, default 0.
			string sSel = "TimeSele";

			switch(c2){

				case 1:

					sSel = "PeMTChek";
					break;
					
				case 2:
					
					return 0;

				case 3:		// 条件数
				
					// This read uses -1 as its default and tests a zero low nibble explicitly, so
					// a missing value and a zero count both give 0x101.
					kwk = GetRegData("DisNGL8N","ConditNu" , -1);
			
					if(kwk == -1 || (kwk & 0x0000000F) == 0 || (kwk & 0x0000000F) > 0x0A || (kwk & 0x0000FF00) < 0x00000100 || (kwk & 0x0000FF00) > 0x00006300 )
						return 0x00000101;
					
					return kwk;

				case 4:
				
					return 0;

				case 5:		// ﾌｫﾝﾄｻｲｽﾞ ﾁｪｯｸ
				
					sSel = "FontSize";				
					break;

				case 6:		// 小数点桁数
				
					kwk = GetRegData("DisNGL8N","DiapDKet" , -1);
			
					if(kwk == -1 || (kwk & 0x000000FF) > 4 || (kwk & 0x0000FF00) > 0x00000A00 )
						return 0x303;

					return kwk;

				case 7:		// 副ﾒﾆｭｰ
				
					sSel = "SubMenue";
					break;
			}
			
			kwk = GetRegData("DisNGL8N",sSel , 0x7FFFFFD2);
			
			if(kwk < iLim || kwk > iLig)
				kwk = iLod;

			return kwk;
		}

		// 文字列ﾃﾞｰﾀ取得用
		static public string RegGetViNGRSt(int c2){
				
			// Seven names follow for indexes 1 to 7, and index 0 reads FontName.
			if(c2 >= 8) return "";
			
			string w = "FontName";				
			string[] rwk = {
				"ＭＳ ゴシック",
				"0",
				"1000",
				"50.000",
				"0",
				"11-138",
				"1000.0",
				"0",
				""
			};
						
			if(c2 == 1) w = "DispStar";
			if(c2 == 2) w = "DispEndp";
			if(c2 == 3) w = "SeDiStar";
			if(c2 == 4) w = "SeDiEndp";
			if(c2 == 5) w = "DispData";
			if(c2 == 6) w = "SeVoStar";
			if(c2 == 7) w = "SeVoEndp";						
				
			string kwk = GetRegData("DisNGL8N",w);

			if(kwk.Length < 1)
				return rwk[c2];
			
			return kwk;
		}
		
		static public int RegGetViwTOP(int c2){
				
			if(c2 >= 9) return 0;
				
			// Row 8 allows up to 0x7FFFFFFF, which is why the final read below uses -1 instead of
			// the usual sentinel.
			int[] rwk ={
				1,	0x00000AFF,	0x00000501,
				0,	0x00000FFF,	0x00000000,
				0,	0x00000000,	0x00000000,
				0,	0x00000000,	0x00000000,
				0x0000001E,	0x00030FFF,	0x0000005A,
				0,	0x0000006F,	0x00000000,
				2,	0x00000AFF,	0x0000030B,
				0x00000101,	0x00700000,	0x00200505,
				0x01000100,	0x7FFFFFFF,	0x05000500};

			int kwk = 0;
			int iLim = rwk[c2 * 3];
			int iLig = rwk[c2 * 3 + 1];
			int iLod = rwk[c2 * 3 + 2];
				
			string sSel = "GeneDat1";

			switch(c2){

				case 0:		// 表示選択

					// The low nibble must be 1 to 10, the second nibble at most 5 and bits 8 to 11
					// at most 0xA. For example, 0x0501 passes, and its fallback is the same value.
					kwk = GetRegData("DisTOL8N",sSel , -1);
			
					if(kwk == -1 || (kwk & 0x0000000F) == 0 || (kwk & 0x0000000F) > 0x0A || (kwk & 0x000000F0) > 0x00000050 || (kwk & 0x00000F00) > 0x00000A00)
						return 0x00000501;
					
					return kwk;

				case 1:

					sSel = "GeneDat2";				
					break;

				// Both indexes return a fixed value, so their table rows stay zero.
				case 2:
				case 3:
					return 0x00c80032;
				
				case 4:
				
					sSel = "FontSize";				
					break;

				case 5:
				
					// The default 0 passes: the low nibble must be at most 5 and the second nibble
					// at most 6, else 0.
					kwk = GetRegData("DisTOL8N","GeneDat5" , 0x00000000);
					
					if((kwk & 0x0000000F) >5 || (kwk & 0x000000F0) > 0x00000060)
						return 0;
					
					return kwk;

				case 6:
					
					// The low byte must be 2 to 0x32 and byte 1 at most 0x0A. The fallback 0x30B
					// has byte 1 = 3 and low byte 0x0B.
					kwk = GetRegData("DisTOL8N","GeneDat6" , -1);

					if(kwk == -1 || (kwk & 0x000000FF) < 02 || (kwk & 0x000000FF) > 0x00000032 || (kwk & 0x0000FF00) >  0x00000A00) 
						return 0x30B;

					return kwk;
						
				case 7:
				
					sSel = "GeneDat7";				
					break;

				case 8:
				
					sSel = "GeneDat8";				
					break;
			}
			
			// Uses -1 as the missing marker instead of 0x7FFFFFD2, because row 8 allows
			// values up to 0x7FFFFFFF. -1 lies below every lower limit in the table, so a
			// missing value falls back to the row's default.
			kwk = GetRegData("DisTOL8N",sSel , -1);
			
			if(kwk < iLim || kwk > iLig)
				kwk = iLod;

			return kwk;
		}				

		// 文字列ﾃﾞｰﾀ取得用
		static public string RegGetViTOPSt(int c2){
				
			if(c2 >= 9) return "";
			
			string w = "FontName";				
			string[] rwk = {
				"ＭＳ ゴシック",
				"0",
				"50.0",
				"0",
				"11,12,13,14,15,16,17,18",
				"10",
				"-10",
				"10",
				""
			};
						
			if(c2 == 1) w = "GeneSta1";
			if(c2 == 2) w = "GeneSta2";
			if(c2 == 3) w = "GeneSta3";
			if(c2 == 4) w = "GeneSta4";
			if(c2 == 5) w = "GeneSta5";
			if(c2 == 6) w = "GeneSta6";
			if(c2 == 7) w = "GeneSta7";						
			if(c2 == 8) w = "GeneSta8";						
				
			string kwk = GetRegData("DisTOL8N",w);

			if(kwk.Length < 1)
				return rwk[c2];
			
			return kwk;
		}
		
		static public int RegGetRealTime(int c2){
				
			if(c2 >= 5) return 0;
				
			// Row 0 (CombSett) allows 0 to 0xC with default 3, and row 1 (PeMTChek) allows 0 to
			// 0xFFFF with default 0x200.
			int[] rwk ={
				0,	0x0000000C,	0x00000003,
				0,	0x0000FFFF,	0x00000200,
				0,	0x00000A04,	0x00000303,
				0,	0x00000120,	0x00000114,
				0x0000010A,	0x0000015A,	0x0000635A };

			int kwk = 0;
			int iLim = rwk[c2 * 3];
			int iLig = rwk[c2 * 3 + 1];
			int iLod = rwk[c2 * 3 + 2];
				
			string sSel = "CombSett";

			switch(c2){

				case 1:

					sSel = "PeMTChek";
					break;
					
				case 2:
					
				
					kwk = GetRegData("RealTi8N","DiapDKet" , -1);
			
					if(kwk == -1 || (kwk & 0x000000FF) > 4 || (kwk & 0x0000FF00) > 0x00000A00 )
						return 0x303;

					return kwk;

				case 3:
				
					sSel = "AverageC";
					break;

				case 4:
				
					// The low byte must be 0x0A to 0x5A and byte 1 must be 1 to 0x63. For example,
					// 0x0A32 passes, while 0x0509 fails on its low byte and gives 0x10A.
					kwk = GetRegData("RealTi8N","ScrollDa" , 0x0000010A);
			
					if((kwk & 0x000000FF) < 0x0A || (kwk & 0x000000FF) > 0x5A || (kwk & 0x0000FF00) < 0x00000100 || (kwk & 0x0000FF00) > 0x00006300)
						return 0x00010A;
					
					return kwk;
			}
			
			kwk = GetRegData("RealTi8N",sSel , 0x7FFFFFD2);
			
			if(kwk < iLim || kwk > iLig)
				kwk = iLod;

			return kwk;
		}

		// 文字列ﾃﾞｰﾀ取得用
		static public string RegGetRealTiSt(int c2){
				
			if(c2 >= 7) return "";
			
			// Index 0 reads DispEndp, and indexes 1 to 6 pick the names below.
			string w = "DispEndp";				
			string[] rwk = {
				"250",
				"50",
				"0",
				"1000",
				"0",
				"11-138",
				"1.0D11+1.0D12",
				""
			};
						
			if(c2 == 1) w = "TempUpse";
			if(c2 == 2) w = "TempDown";
			if(c2 == 3) w = "VoltUpse";
			if(c2 == 4) w = "VoltDown"; 	
			if(c2 == 5) w = "ConditNu";	
			if(c2 == 6) w = "AvergStd";		
				
			string kwk = GetRegData("RealTi8N",w);

			if(kwk.Length < 1)
				return rwk[c2];
			
			return kwk;
		}
		
		static public int RegGetDisPrf(int c2){
				
			// The low byte must be 0 or 1 and byte 1 must be 1 to 0x63. Anything else, including a
			// missing value through the 0x100 default, gives 0x100.
			int kwk = GetRegData("DprfTL8N","radselet" , 0x00000100);
			
			if((kwk & 0x000000FF) > 1 || (kwk & 0x0000FF00) < 0x00000100 || (kwk & 0x0000FF00) > 0x00006300)
				kwk = 0x00000100;

			return kwk;
		}

		// 文字列ﾃﾞｰﾀ取得用
		static public string RegGetDiPrfSt(int c2){
				
			if(c2 >= 4) return "";
			
			string w = "gosalowt";				
			string[] rwk = {
				"0",
				"0",
				"11",
				"11-138",
				""
			};
						
			if(c2 == 1) w = "gosahigt";
			if(c2 == 2) w = "convchan";
			if(c2 == 3) w = "kouschan";
				
			string kwk = GetRegData("DprfTL8N",w);

			if(kwk.Length < 1)
				return rwk[c2];
			
			return kwk;
		}						

		static public int RegGetCovTxt(int c2){
				
			if(c2 >= 2) return 0;
				
			int[] rwk ={
				0,	0x000007FF,	0x00000000,
				0,	0x00010303,	0x00630303};

			int kwk = 0;
			int iLim = rwk[c2 * 3];
			int iLig = rwk[c2 * 3 + 1];
			int iLod = rwk[c2 * 3 + 2];
				
			string sSel = "CalVBase";

			switch(c2){

				case 0:		// 校正対象選択

					// The low nibble must be at most 5, the second nibble at most 1 (0x10) and
					// bits 8 to 11 at most 8 (2048 is 0x800), else 0.
					kwk = GetRegData("ConvTL8N",sSel , 0x00000000);
			
					if((kwk & 0x0000000F) > 5 || (kwk & 0x000000F0) > 0x00000010 || (kwk & 0x00000F00) > 2048)
						return 0x00000000;
					
					return kwk;

				case 1:		// 小数点桁数

					kwk = GetRegData("ConvTL8N","Decimpoi" , -1);
			
    				// Adds a check that byte 2 is 1 to 0x63 (6488064 is 0x630000), so the fallback
    				// 0x10303 carries 1 in byte 2.
    				if( kwk == -1 || (kwk & 0x000000ff) > 4 || (kwk & 0x0000ff00) > 0x00000A00 || (kwk & 0xff0000) < 0x00010000 || (kwk & 0xff0000) > 6488064 ){
						return 0x10303;
					}
					
					return kwk;
			}
			
			kwk = GetRegData("ConvTL8N",sSel , 0x7FFFFFD2);
			
			if(kwk < iLim || kwk > iLig)
				kwk = iLod;

			return kwk;
		}		

		// 文字列ﾃﾞｰﾀ取得用
		static public string RegGetCvTxtSt(int c2){
				
			if(c2 >= 4) return "";
			
			string w = "CalTimSt";				
			string[] rwk = {
				"0",
				"0",
				"",
				"11-138"
			};
						
			if(c2 == 1) w = "CalTimEd";
			// Index 2 returns "" without reading, which matches its empty table entry.
			if(c2 == 2) return "";
			if(c2 == 3) w = "CalDaSel";
				
			string kwk = GetRegData("ConvTL8N",w);

			if(kwk.Length < 1)
				return rwk[c2];
			
			return kwk;
		}		
		
		static public int RegGetCosvTxt(int c2){
				
			int kwk = 0 ;
			// Only indexes 0 and 1 read the registry, and any other index gives 0.
			if(c2 == 0){
				kwk = GetRegData("CosvTL8N","CalVBase" , 0x00000000);
				// Unlike RegGetCovTxt, the low nibble is not checked here.
				if((kwk & 0x000000F0) > 0x00000010 || (kwk & 0x00000F00) > 2048)
					return 0x00000000;
				return kwk;
			}

			if(c2 == 1){
				kwk = GetRegData("CosvTL8N","Decimpoi" , -1);
    				// Unlike RegGetCovTxt, byte 2 is not checked, so the fallback is 0x303 rather
    				// than 0x10303.
    				if( kwk == -1 || (kwk & 0x000000ff) > 4 || (kwk & 0x0000ff00) > 0x00000A00 ){
					return 0x00000303;
				}
				return kwk;
			}
			return 0;
		}

		static public int RegGetMaTiJap(int c2){	
			if(c2 >= 4) return 0;
			string sab = "MaTiSel0";
			// Even rows allow 0 to 0x7FFFFFD0 and odd rows allow 0 to 3, all with default 0.
			int[] bja ={
			0,	0x7FFFFFD0,	0x00000000,
			0,	0x00000003,	0x00000000,
			0,	0x7FFFFFD0,	0x00000000,
			0,	0x00000003,	0x00000000};
			int iLim = bja[c2 * 3];
			int iLig = bja[c2 * 3 + 1];
			int iLod = bja[c2 * 3 + 2];
			if(c2 == 1) sab = "MaTiCon0";
			if(c2 == 2) sab = "MaTiSel1";
			if(c2 == 3) sab = "MaTiCon1";
			
			// The sentinel 0x7FFFFFD2 is just above the 0x7FFFFFD0 limit, so a missing value still
			// falls back to 0.
			int aru = GetRegData("MaTiJL8N",sab , 0x7FFFFFD2);
			if(aru < iLim || aru > iLig) aru = iLod;
			return aru;
		}

		// 数値ﾃﾞｰﾀ取得用
		static public int RegGetViwIMS(int c2){
				
			// No limit table is used here: each case validates its own value and breaks with the
			// stored value when it passes.
			if(c2 > 1) return 0;
			

			int kwk = 0;
				
			string sSel = "DispSele";

			switch(c2){

				case 0:		// 表示選択

					// The nibbles from low to high must be at most 5, 7, 1 and 1 (256 is 0x100,
					// 4096 is 0x1000), else 0x70.
					kwk = GetRegData("DisIML8N","Conditi1" , 0x00000070);
			
    					if((kwk & 0x0000000F) > 5 || (kwk & 0x000000F0) > 0x00000070  || (kwk & 0x00000F00) > 256 || (kwk & 0x0000F000) > 4096)
						return 0x00000070;
					break;
					
				case 1:		// 文字ｻｲｽﾞ

					kwk = GetRegData("DisIML8N","FontSize" , 0x0000005A);
			
					// The stored value must be 30 to 1000, else 0x5A (90).
					if(kwk > 1000 || kwk < 30)
						return 0x0000005A;
					break;
			
			}
			
			return kwk;
		}				
			
		// 文字列ﾃﾞｰﾀ取得用
		static public string RegGetViIMSSt(int c2){
				
			if(c2 >= 4) return "";
			
			string w = "StartTim";				
			string[] rwk = {
				"0",
				"100",
				"11-138",
				"ＭＳ ゴシック"
			};
						
			if(c2 == 1) w = "EndPTime";
			if(c2 == 2) w = "Selectch";
			if(c2 == 3) w = "FontName";
				
			string kwk = GetRegData("DisIML8N",w);

			if(kwk.Length < 1)
				return rwk[c2];
			
			return kwk;
		}				

		static public int RegGetColIntInt(int inc){

			// Takes byte 1 and byte 0 of inc. The result is 100 only when both are at most 128, so
			// 0x8080 gives 100 and 0x8180 gives 300.
			int rb = (inc & 0x0000ff00) >> 8;
			int gb = inc & 0x000000ff;

			if(rb <= 128 && gb <= 128) return 100;

			return 300;
		}

		static public Color RegGetIntoCol(int inc){

			int r = (inc & 0x0000ff00) >> 8;
			int g = (inc & 0x00ff0000) >> 16;
			int b = (inc & 0x000000ff);
			// Byte 0 becomes red, byte 1 green and byte 2 blue, which is the inverse of
			// RegGetColtoIn. For example, 0x1E140A gives (10, 20, 30) with alpha 255.
			return Color.FromArgb(b,r,g);
		}
		
		static public int RegGetColtoIn(Color col){

			// Packs red into byte 0, green into byte 1 and blue into byte 2, and drops alpha. For
			// example, (10, 20, 30) gives 0x1E140A.
			return col.R + (col.G << 8) + (col.B << 16);
		}

		// 任意の発色,ﾓﾉｸﾛ色設定
		static public Color RegGetCmCol(int cl,int mcs){

			// cl is clamped to 0 to 50 before indexing either palette, so out-of-range input picks
			// an end color.
			cl = cl < 0 ? 0 : cl;
			cl = cl > 50 ? 50 : cl;
			Color[] fCol = {
				Color.FromArgb(10,10,10),
				Color.FromArgb(30,0,30),
				Color.FromArgb(50,0,50),
				Color.FromArgb(60,26,60),
				Color.FromArgb(80,26,80),
				Color.FromArgb(100,26,100),
				Color.FromArgb(128,0,128),
				Color.FromArgb(104,0,144),
				Color.FromArgb(80,34,160),
				Color.FromArgb(64,48,176),
				Color.FromArgb(48,64,192),
				Color.FromArgb(32,32,224),
				Color.FromArgb(0,0,255),
				Color.FromArgb(0,31,255),
				Color.FromArgb(0,59,255),
				Color.FromArgb(0,87,255),
				Color.FromArgb(0,115,255),
				Color.FromArgb(0,143,255),
				Color.FromArgb(0,171,255),
				Color.FromArgb(0,199,255),
				Color.FromArgb(0,255,255),
				Color.FromArgb(0,255,199),
				Color.FromArgb(0,255,150),
				Color.FromArgb(0,255,100),
				Color.FromArgb(0,255,50),
				Color.FromArgb(0,255,0),
				Color.FromArgb(22,255,0),
				Color.FromArgb(43,255,0),
				Color.FromArgb(65,255,0),
				Color.FromArgb(86,255,0),
				Color.FromArgb(108,255,0),
				Color.FromArgb(129,255,0),
				Color.FromArgb(151,255,0),
				Color.FromArgb(173,255,0),
				Color.FromArgb(194,255,0),
				Color.FromArgb(255,255,0),
				Color.FromArgb(255,216,0),
				Color.FromArgb(255,203,0),
				Color.FromArgb(255,190,0),
				Color.FromArgb(255,177,0),
				Color.FromArgb(255,164,0),
				Color.FromArgb(255,151,0),
				Color.FromArgb(255,138,0),
				Color.FromArgb(255,125,0),
				Color.FromArgb(255,112,0),
				Color.FromArgb(255,99,0),
				Color.FromArgb(255,86,0),
				Color.FromArgb(255,73,0),
				Color.FromArgb(255,50,0),
				Color.FromArgb(255,27,0),
				Color.FromArgb(255,0,0),
				Color.FromArgb(5,5,5) };

			Color[] bCol = {
				Color.FromArgb(10,10,10),
				Color.FromArgb(53,0,30),
				Color.FromArgb(78,0,50),
				Color.FromArgb(103,0,70),
				Color.FromArgb(128,0,90),
				Color.FromArgb(128,0,128),
				Color.FromArgb(104,16,144),
				Color.FromArgb(80,34,160),
				Color.FromArgb(56,48,176),
				Color.FromArgb(32,64,192),
				Color.FromArgb(16,64,224),
				Color.FromArgb(0,75,255),
				Color.FromArgb(0,95,255),
				Color.FromArgb(0,115,255),
				Color.FromArgb(0,135,255),
				Color.FromArgb(0,155,255),
				Color.FromArgb(0,175,255),
				Color.FromArgb(0,195,255),
				Color.FromArgb(0,215,255),
				Color.FromArgb(0,235,255),
				Color.FromArgb(0,255,255),
				Color.FromArgb(0,255,232),
				Color.FromArgb(0,255,209),
				Color.FromArgb(0,255,186),
				Color.FromArgb(0,255,163),
				Color.FromArgb(0,255,140),
				Color.FromArgb(0,255,117),
				Color.FromArgb(0,255,0),
				Color.FromArgb(117,255,0),
				Color.FromArgb(140,255,0),
				Color.FromArgb(163,255,0),
				Color.FromArgb(186,255,0),
				Color.FromArgb(209,255,0),
				Color.FromArgb(232,255,0),
				Color.FromArgb(255,255,0),
				Color.FromArgb(255,242,0),
				Color.FromArgb(255,229,0),
				Color.FromArgb(255,216,0),
				Color.FromArgb(255,203,0),
				Color.FromArgb(255,190,0),
				Color.FromArgb(255,177,0),
				Color.FromArgb(255,164,0),
				Color.FromArgb(255,151,0),
				Color.FromArgb(255,138,0),
				Color.FromArgb(255,125,0),
				Color.FromArgb(255,112,0),
				Color.FromArgb(255,99,0),
				Color.FromArgb(255,86,0),
				Color.FromArgb(255,73,0),
				Color.FromArgb(255,50,0),
				Color.FromArgb(255,20,0),
				Color.FromArgb(5,5,5) };
				
			// mcs selects bCol for 0 and fCol for 1. Any other mcs gives a gray level.
			if(mcs == 0)
				return bCol[cl];

			if(mcs == 1)
				return fCol[cl];

			// The gray level is cl*5+5, so cl 10 gives (55, 55, 55) and cl 50 gives (255, 255,
			// 255).
			int k = cl * 5 + 5;
			return Color.FromArgb(k,k,k);			
		}
		// 文字列ﾃﾞｰﾀ取得用
		static public string RegGetTimUni(int iuni,int isfg){
				
			string[] hiyo = {
				"データ数",
				"\u3000\u3000秒数",
				"\u3000\u3000分数",
				"\u3000時間数",
				"\u3000\u3000日数",
				"\u3000\u3000時刻",
				"ﾃﾞｰﾀ",
				"秒",
				"分",
				"時間",
				"日",
				"時刻",
				""
			};
						
			// The first six labels are padded with full-width spaces, and the next six are short
			// forms picked when isfg is 1.
			if(iuni < 0 || iuni > 5) return "";
			if(isfg == 1)return hiyo[iuni + 6];
				
			return hiyo[iuni];
		}
		
		// 機種名称取得(機器一覧)
		static public string RegGetLTKisu(int ikisu,int ifg){
				
			string[] kk0 = {
				"   non",
				"LT-2RA",
				"LT-2RB",
				"LT-2RC",
				"LT-2CA",
				"LT-2CB",
				"   non",
				""
			};

			string[] kk1 = {
				"no",
				"RA",
				"RB",
				"RC",
				"CA",
				"CB",
				"no",
				""
			};

			string[] kk2 = {
				" non",
				"L2RA",
				"L2RB",
				"L2RC",
				"L2CA",
				"L2CB",
				" non",
				""
			};

			string[] kk3 = {
				"n",
				"A",
				"B",
				"C",
				"A",
				"B",
				"n",
				""
			};

	   		// 0x1000 is handled before masking, because the mask below would turn it into 0.
	   		if(ikisu == 0x1000){
			
				if(ifg == 0) return "DC-Uni";
				if(ifg == 1) return "DC";
				if(ifg == 2) return "DC-U";
				return "D";
			}

			// The mask keeps the low six bits, so for example 0x1003 becomes 3. Values 6 to 63 get
			// the placeholder of the table that ifg selects.
			ikisu &= 0x003F; 
			if(ikisu < 0 || ikisu > 5){
			
				if(ifg == 0) return "   non";
				if(ifg == 1) return "no";
				if(ifg == 2) return " non";
				return "n";
			}
						
			// ifg 0, 1 and 2 pick kk0, kk1 and kk2, and any other ifg picks kk3.
			if(ifg == 0) return kk0[ikisu];
			if(ifg == 1) return kk1[ikisu];
			if(ifg == 2) return kk2[ikisu];
			return kk3[ikisu];
		}

	    //****************************
        //* 引数のセルが範囲外または   *
        //* 角部のセルか判定する       *
        //****************************
        static public bool RegGetGruSeach(int xs,int ys,int ixsel, int iysel,bool bcer){
            // 8*8用表示調整テーブル
            int[] ik = {0,0,0,0,1,1,1,2,2,2,3,3,4,4,4,5,5,0};
            // ixsel indexes ik, so it must lie in 0 to 17. ik gives how many cells at each end of
            // an edge count as corner, for example 2 when ixsel is 8.
            int isz = ik[ixsel];
            bool bfg = false;

            // Corner cells are only flagged when isz is above 0 and bcer is true. Coordinates are
            // 1-based, since edges are tested at 1, ixsel and iysel.
            if(isz > 0){
				if(bcer == true){
					// With ixsel 8 and iysel 8, isz is 2, so (1,1), (1,2), (1,7) and (1,8) are
					// flagged on the first column.
					if(xs == 1 && (ys <=isz || ys > iysel-isz)){bfg = true;}
					if(xs == ixsel && (ys <= isz || ys > iysel-isz )){bfg = true;}
				   	if(ys == 1 && (xs <=isz || xs > ixsel - isz)){ bfg = true ;}
		            if(ys == iysel && (xs <= isz || xs > ixsel - isz)){bfg = true;}

					// For 11 to 13 columns, the cells one step in from each corner, such as (2,2)
					// and (ixsel-1, iysel-1), are also flagged.
					if(ixsel >=11 && ixsel <= 13 && bfg == false){ 
	            		if(xs == 2 && (ys == 2 || ys == iysel-1)){bfg = true ;}        
						if(xs == ixsel -1  && (ys == 2 || ys == iysel-1)){bfg = true;}        
		            
					}
					// From 14 columns on, a larger group of inner cells near each corner is added.
					if(ixsel >=14 && bfg == false){
						if(xs == 2 && (ys == 2 || ys == 3 || ys == iysel-1 || ys == iysel-2)){bfg = true ;}        
						if(xs == 3 && (ys == 2 || ys == iysel-1 )){bfg = true ;}        
						if(xs == ixsel -1  && (ys == 2 || ys == 3  || ys == iysel-1 || ys == iysel-2)){bfg = true;}        
						if(xs == ixsel -2  && (ys == 2 || ys == iysel-1)){bfg = true;}        
					}
				}
			}

            // The range test runs last and regardless of bcer, so a cell past ixsel or iysel is
            // always reported.
            if(xs > ixsel ) return true;
            if(ys > iysel ) return true;

            return bfg;
		}				
		// 数値ﾃﾞｰﾀ取得用
        static public int GetRegData(string st1,string st2,int idef){

            // Opens the fixed path plus st1 read-only. GetValue returns idef when the value is
            // absent. The int cast throws when the value is not an int, and the catch then returns
            // idef as well.
            try{
                // レジストリ読み込み
                // サブキーを開く
                RegistryKey rkp = regk.OpenSubKey("Software\\Local AppWizard-Generated Applications\\LT_8NN1\\" + st1, false);

                if (rkp != null){
	            idef = (int)rkp.GetValue(st2,idef);
		}
                return idef;
		}
            catch{
                return idef ;
            }
        }
        // 文字列ﾃﾞｰﾀ取得用
        static public string GetRegData(string st1,string st2){

            // A missing subkey, a missing value, a non-string value that fails the cast, or any
            // other exception all give "". The string getters treat "" as absent.
            try{
                // レジストリ読み込み
                // サブキーを開く
                RegistryKey rkp = regk.OpenSubKey("Software\\Local AppWizard-Generated Applications\\LT_8NN1\\" + st1, false);

                if (rkp != null){
			string sat = (string)rkp.GetValue(st2);
 	      		if(sat != null)
               	 	return sat;
			return "";}
	            return "";			
		}
            catch{
                // 値が無ければブランクを返す
                return "";
            }
        }
        // 数値ﾃﾞｰﾀ保存用
        static public void  SetRegData(string st1,string st2,int ida){

            // CreateSubKey makes the key if needed, and the key is then reopened writable. The int
            // is stored as a DWORD. Any failure is swallowed, so the caller gets no signal.
            try{
                 // レジストリ書き込み
                 // サブキーを作る
                 regk.CreateSubKey("Software\\Local AppWizard-Generated Applications\\LT_8NN1\\" + st1);
                 RegistryKey rkp2 = regk.OpenSubKey("Software\\Local AppWizard-Generated Applications\\LT_8NN1\\" + st1, true);
                 rkp2.SetValue(st2,(int) ida);
            }
            catch{
            }
        }

        /// <summary>
        /// Same steps as the int overload, but the value is stored as a string value.
        /// </summary>
        static public void  SetRegData(string st1,string st2,string sda){

            try{
                 // レジストリ書き込み
                 // サブキーを作る
                 regk.CreateSubKey("Software\\Local AppWizard-Generated Applications\\LT_8NN1\\" + st1);
                 RegistryKey rkp2 = regk.OpenSubKey("Software\\Local AppWizard-Generated Applications\\LT_8NN1\\" + st1, true);
                 rkp2.SetValue(st2,(string) sda);
            }
            catch{
            }
        }
        
    }
    
}

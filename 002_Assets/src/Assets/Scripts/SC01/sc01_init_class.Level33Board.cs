/*
 * Builds the board for level 33 by writing into shared Pcntr state. Buf_Index and Buf_Index_plitka
 * are flat buffers read as a grid 68 cells wide, where index = row * 68 + column; the 3740 cells
 * from 0 to 3739 make rows 0 to 54. Buf_Index starts filled with 92 and Buf_Index_plitka with 60.
 * Rectangles, row runs, columns and diagonals are then overwritten in sequence with 0, 92 or 69,
 * so a later write wins on any shared cell. The method then places scene objects, fills
 * camera_direction and sets limits read through Pcntr.
 */
using UnityEngine;

public partial class sc01_init_class : MonoBehaviour {
	/// <summary>
	/// Takes no input and returns nothing. Its only effects are writes to Pcntr, to
	/// camera_direction and to the class members delta, i, x and y. Calling it again rebuilds the
	/// whole board, because the first loop rewrites every cell from 0 to 3739.
	/// </summary>
	public void sc01_init_level_33(){
		Pcntr.num_screens_x = 4;
		Pcntr.num_screens_y = 5;
		Pcntr.num_random_colors = 7;
		// start_1 and start_2 are also used below as an inclusive range. Cells 69 and 70 are row
		// 1, columns 1 and 2, since 69 = 1*68 + 1.
		Pcntr.start_1 = 69;
		Pcntr.start_2 = 70;
		Pcntr.nachalo_direction = 3;
		// Row stride for every i = y * delta + x below. The literal indices further down are also
		// computed with 68. Changing delta would move the loop-built shapes but not those literal
		// runs.
		delta = 68;
		
		// The inclusive bound 3739 matches Pcntr.max_index at the end. Both buffers must hold at
		// least 3740 entries or this loop goes out of range.
		for(i=0;i<=3739;i++){
			Pcntr.Buf_Index[i] = 92;
			Pcntr.Buf_Index_plitka[i] = 60;
		}
		// Clears only the start cells in the second buffer. Every other cell keeps 60 until the
		// rectangles further down.
		for(i = Pcntr.start_1;i<=Pcntr.start_2;i++){
			Pcntr.Buf_Index_plitka[i]=0;
		}
		// Each nested loop writes an inclusive rectangle of rows y and columns x. This one covers
		// rows 1 to 3, columns 1 to 15.
		for(y = 1;y<=3;y++){
			for(x=1;x<=15;x++){
				i = y * delta + x;
				Pcntr.Buf_Index[i]=0;
			}
		}
		
		for(y=4;y<=17;y++){
			for(x=6;x<=8;x++){
				i = y * delta + x;
				Pcntr.Buf_Index[i]=0;
			}
		}
		
		for(y=15;y<=17;y++){
			for(x=9;x<=15;x++){
				i = y * delta + x;
				Pcntr.Buf_Index[i]=0;
			}
		}
		
		for(y=18;y<=20;y++){
			for(x=13;x<=15;x++){
				i = y * delta + x;
				Pcntr.Buf_Index[i]=0;
			}
		}
		
		for(y=21;y<=23;y++){
			for(x=1;x<=15;x++){
				i = y * delta + x;
				Pcntr.Buf_Index[i]=0;
			}
		}
		
		
		// Literal runs are row segments: 485 = 7*68 + 9, so this clears row 7, columns 9 to 12.
		// 553 covers the same columns on row 8.
		for(i=485;i<=488;i++) Pcntr.Buf_Index[i]=0;
		for(i=553;i<=556;i++) Pcntr.Buf_Index[i]=0;
		
		for(i=757;i<=760;i++) Pcntr.Buf_Index[i]=0;
		for(i=825;i<=828;i++) Pcntr.Buf_Index[i]=0;
		
		for(y=24;y<=43;y++){
			for(x=1;x<=10;x++){
				i = y * delta + x;
				Pcntr.Buf_Index[i]=0;
			}
		}
		
		// Puts 92 back inside the area just cleared for rows 24 to 43. Since 1633 = 24*68 + 1,
		// these two lines cover rows 24 and 25, columns 1 to 7. Moving them above that clearing
		// loop would erase them.
		for(i=1633;i<=1639;i++) Pcntr.Buf_Index[i]=92;
		for(i=1701;i<=1707;i++) Pcntr.Buf_Index[i]=92;
		
		for(i=1905;i<=1911;i++) Pcntr.Buf_Index[i]=92;
		for(i=1973;i<=1979;i++) Pcntr.Buf_Index[i]=92;
		
		for(i=2177;i<=2183;i++) Pcntr.Buf_Index[i]=92;
		for(i=2245;i<=2251;i++) Pcntr.Buf_Index[i]=92;
		for(y=37;y<=40;y++){
			for(x=6;x<=10;x++){
				i = y * delta + x;
				Pcntr.Buf_Index[i] = 92;
			}
		}
		
		
		// Rows 45 to 50 get runs that widen and then narrow around column 8. 3067 = 45*68 + 7
		// gives columns 7 to 9, and 3268 = 48*68 + 4 gives columns 4 to 12. Cells 3000 (row 44)
		// and 3475 (row 51) cap the top and bottom.
		for(i=3067;i<=3069;i++) Pcntr.Buf_Index[i]=0;
		for(i=3134;i<=3138;i++) Pcntr.Buf_Index[i]=0;
		for(i=3201;i<=3207;i++) Pcntr.Buf_Index[i]=0;
		for(i=3268;i<=3276;i++) Pcntr.Buf_Index[i]=0;
		for(i=3337;i<=3343;i++) Pcntr.Buf_Index[i]=0;
		for(i=3406;i<=3410;i++) Pcntr.Buf_Index[i]=0;
		Pcntr.Buf_Index[3000]=0;
		Pcntr.Buf_Index[3475]=0;
		
		for(y=51;y<=53;y++){
			for(x=8;x<=20;x++){
				i = y * delta + x;
				Pcntr.Buf_Index[i]=0;
			}
		}
		
		for(y=45;y<=53;y++){
			for(x=18;x<=32;x++){
				i = y * delta + x;
				Pcntr.Buf_Index[i]=0;
			}
		}
		
		for(i=3625;i<=3632;i++) Pcntr.Buf_Index[i]=92;
		for(i=3557;i<=3563;i++) Pcntr.Buf_Index[i]=92;
		
		for(i=3489;i<=3494;i++) Pcntr.Buf_Index[i]=92;
		for(i=3421;i<=3425;i++) Pcntr.Buf_Index[i]=92;
		
		for(i=3353;i<=3356;i++) Pcntr.Buf_Index[i]=92;
		for(i=3285;i<=3287;i++) Pcntr.Buf_Index[i]=92;
		
		for(i=3086;i<=3088;i++) Pcntr.Buf_Index[i]=92;
		
		
		for(i=3021;i<=3024;i++) Pcntr.Buf_Index[i]=0;
		Pcntr.Buf_Index[3149]=92;
		Pcntr.Buf_Index[3217]=92;
		Pcntr.Buf_Index[3218]=92;
		Pcntr.Buf_Index[3155]=92;
		
		
		Pcntr.Buf_Index[2953]=0;
		Pcntr.Buf_Index[2954]=0;
		
		Pcntr.Buf_Index[2606]=0;
		Pcntr.Buf_Index[2607]=0;
		Pcntr.Buf_Index[2608]=0;
		
		for(y=39;y<=42;y++){
			for(x=18;x<=32;x++){
				i = y * delta + x;
				Pcntr.Buf_Index[i]=0;
			}
		}
		
		for(y=34;y<=37;y++){
			for(x=18;x<=44;x++){
				i = y * delta + x;
				Pcntr.Buf_Index[i]=0;
			}
		}
		
		
		
		for(i=2626;i<=2628;i++) Pcntr.Buf_Index[i]=0;
		for(i=2693;i<=2696;i++) Pcntr.Buf_Index[i]=0;
		for(i=2759;i<=2764;i++) Pcntr.Buf_Index[i]=0;
		for(i=2823;i<=2832;i++) Pcntr.Buf_Index[i]=0;
		for(i=2891;i<=2898;i++) Pcntr.Buf_Index[i]=0;
		for(i=2959;i<=2964;i++) Pcntr.Buf_Index[i]=0;
		
		for(i=3095;i<=3098;i++) Pcntr.Buf_Index[i]=0;
		for(i=3163;i<=3168;i++) Pcntr.Buf_Index[i]=0;
		for(i=3231;i<=3238;i++) Pcntr.Buf_Index[i]=0;
		for(i=3299;i<=3308;i++) Pcntr.Buf_Index[i]=0;
		for(i=3369;i<=3378;i++) Pcntr.Buf_Index[i]=0;
		for(i=3439;i<=3463;i++) Pcntr.Buf_Index[i]=0;
		for(i=3509;i<=3526;i++) Pcntr.Buf_Index[i]=0;
		for(i=3579;i<=3594;i++) Pcntr.Buf_Index[i]=0;
		for(i=3649;i<=3662;i++) Pcntr.Buf_Index[i]=0;
		
		Pcntr.Buf_Index[3027]=0;
		Pcntr.Buf_Index[3028]=0;
		
		for(y=41;y<=50;y++){
			for(x=57;x<=63;x++){
				i = y * delta + x;
				Pcntr.Buf_Index[i]=0;
			}
		}
		
		for(i=3185;i<=3188;i++) Pcntr.Buf_Index[i]=92;
		for(i=2848;i<=2851;i++) Pcntr.Buf_Index[i]=92;
		for(i=2916;i<=2919;i++) Pcntr.Buf_Index[i]=92;
		
		Pcntr.Buf_Index[3049]=92;
		Pcntr.Buf_Index[3117]=92;
		Pcntr.Buf_Index[3256]=92;
		Pcntr.Buf_Index[3324]=92;
		
		
		
		// Clears rows 16 to 40, columns 52 to 66. The next loop then restores 92 on its top-right
		// corner, rows 16 to 20, columns 62 to 66.
		for(y=16;y<=40;y++){
			for(x=52;x<=66;x++){
				i = y * delta + x;
				Pcntr.Buf_Index[i]=0;
			}
		}
		
		for(y=16;y<=20;y++){
			for(x=62;x<=66;x++){
				i = y * delta + x;
				Pcntr.Buf_Index[i]=92;
			}
		}

		
		for(i=2502;i<=2512;i++) Pcntr.Buf_Index[i]=92;
		for(i=2160;i<=2170;i++) Pcntr.Buf_Index[i]=92;
		for(i=1824;i<=1834;i++) Pcntr.Buf_Index[i]=92;
		for(i=1621;i<=1630;i++) Pcntr.Buf_Index[i]=92;
		for(i=1345;i<=1348;i++) Pcntr.Buf_Index[i]=92;
		for(i=1214;i<=1217;i++) Pcntr.Buf_Index[i]=92;
		// Stepping by delta walks down one column. 1140 = 16*68 + 52 and 1412 = 20*68 + 52, so
		// column 52 gets 92 on rows 16 to 20.
		for(i=1140;i<=1412;i+=delta) Pcntr.Buf_Index[i]=92;
		
		Pcntr.Buf_Index[2638]=92;
		Pcntr.Buf_Index[2648]=92;
		
		Pcntr.Buf_Index[2570]=92;
		Pcntr.Buf_Index[2575]=92;
		Pcntr.Buf_Index[2580]=92;
		
		Pcntr.Buf_Index[2296]=92;
		Pcntr.Buf_Index[2306]=92;
		
		Pcntr.Buf_Index[2228]=92;
		Pcntr.Buf_Index[2233]=92;
		Pcntr.Buf_Index[2238]=92;
		
		Pcntr.Buf_Index[1892]=92;
		Pcntr.Buf_Index[1897]=92;
		Pcntr.Buf_Index[1902]=92;
		
		Pcntr.Buf_Index[1960]=92;
		Pcntr.Buf_Index[1965]=92;
		Pcntr.Buf_Index[1970]=92;
		
		
		for(i=1074;i<=1080;i++) Pcntr.Buf_Index[i]=0;
		for(i=1007;i<=1011;i++) Pcntr.Buf_Index[i]=0;
		
		for(i=940;i<=942;i++) Pcntr.Buf_Index[i]=0;
		Pcntr.Buf_Index[873]=0;
		for(i=804;i<=807;i++) Pcntr.Buf_Index[i]=0;
		
		for(i=736;i<=739;i++) Pcntr.Buf_Index[i]=0;
		for(i=668;i<=671;i++) Pcntr.Buf_Index[i]=0;
		for(i=596;i<=602;i++) Pcntr.Buf_Index[i]=0;
		
		for(i=528;i<=533;i++) Pcntr.Buf_Index[i]=0;
		for(i=460;i<=464;i++) Pcntr.Buf_Index[i]=0;
		for(i=392;i<=395;i++) Pcntr.Buf_Index[i]=0;
		for(i=324;i<=328;i++) Pcntr.Buf_Index[i]=0;
		for(i=254;i<=261;i++) Pcntr.Buf_Index[i]=0;
		for(i=186;i<=194;i++) Pcntr.Buf_Index[i]=0;
		for(i=118;i<=127;i++) Pcntr.Buf_Index[i]=0;
		
		for(y=1;y<=9;y++){
			for(x=18;x<=49;x++){
				i = y * delta + x;
				Pcntr.Buf_Index[i]=0;
			}
		}
		
		for(i=228;i<=568;i+=delta) Pcntr.Buf_Index[i]=92;
		for(i=96;i<=504;i+=delta) Pcntr.Buf_Index[i]=92;
		
		
		for(i=236;i<=579;i+=delta) Pcntr.Buf_Index[i]=92;
		for(i=104;i<=444;i+=delta) Pcntr.Buf_Index[i]=92; 
		
		for(i=312;i<=584;i+=delta) Pcntr.Buf_Index[i]=92;
		for(i=112;i<=452;i+=delta) Pcntr.Buf_Index[i]=92;
		Pcntr.Buf_Index[115]=92;
		Pcntr.Buf_Index[183]=92;
		Pcntr.Buf_Index[453]=92;
		Pcntr.Buf_Index[454]=92;
		Pcntr.Buf_Index[585]=92;
		Pcntr.Buf_Index[586]=92;
		Pcntr.Buf_Index[445]=92;
		Pcntr.Buf_Index[446]=92;
		Pcntr.Buf_Index[577]=92;
		Pcntr.Buf_Index[578]=92;
		Pcntr.Buf_Index[505]=92;
		Pcntr.Buf_Index[506]=92;
		Pcntr.Buf_Index[569]=92;
		Pcntr.Buf_Index[570]=92;
		
		for(i=698;i<=701;i++) Pcntr.Buf_Index[i]=0;
		for(i=766;i<=769;i++) Pcntr.Buf_Index[i]=0;
		for(y=12;y<=31;y++){
			for(x=18;x<=32;x++){
				i = y * delta + x;
				Pcntr.Buf_Index[i]=0;
			}
		}
		
		for(y=14;y<=22;y++){
			for(x=30;x<=32;x++){
				i = y * delta + x;
				Pcntr.Buf_Index[i]=92;
			}
		}
		
		for(y=23;y<=31;y++){
			for(x=18;x<=21;x++){
				i = y * delta + x;
				Pcntr.Buf_Index[i]=92;
			}
		}
		
		// Each of these column walks is centred on row 18. 1049 = 15*68 + 29 runs to 1457 = 21*68
		// + 29, while the next two lines span rows 16 to 20 and 17 to 19 in columns 28 and 27.
		for(i=1049;i<=1457;i+=delta) Pcntr.Buf_Index[i]=92;
		for(i=1116;i<=1388;i+=delta) Pcntr.Buf_Index[i]=92;
		for(i=1183;i<=1319;i+=delta) Pcntr.Buf_Index[i]=92;
		
		for(i=1654;i<=2062;i+=delta) Pcntr.Buf_Index[i]=92;
		for(i=1723;i<=1995;i+=delta) Pcntr.Buf_Index[i]=92;
		for(i=1792;i<=1928;i+=delta) Pcntr.Buf_Index[i]=92;
		
		for(i=1175;i<=1311;i+=delta) Pcntr.Buf_Index[i]=92;
		for(i=1108;i<=1380;i+=delta) Pcntr.Buf_Index[i]=92;
		for(i=1041;i<=1449;i+=delta) Pcntr.Buf_Index[i]=92;
		
		
		for(i=1110;i<=1382;i+=delta) Pcntr.Buf_Index[i]=92;
		for(i=1179;i<=1315;i+=delta) Pcntr.Buf_Index[i]=92;
		Pcntr.Buf_Index[1242]=92;
		Pcntr.Buf_Index[1248]=92;
		Pcntr.Buf_Index[1250]=92;
		Pcntr.Buf_Index[1861]=92;
		// Stepping by delta + 1 moves one row down and one column right each time. 1660 = 24*68 +
		// 28 runs through 1729 to 1936 = 28*68 + 32, which gives five diagonal cells.
		for(i=1660;i<=1936;i+=delta+1) Pcntr.Buf_Index[i]=92;
		for(i=1728;i<=2004;i+=delta+1) Pcntr.Buf_Index[i]=92;
		for(i=1727;i<=2003;i+=delta+1) Pcntr.Buf_Index[i]=92;

		for(y=25;y<=31;y++){
			for(x=33;x<=49;x++){
				i = y * delta + x;
				Pcntr.Buf_Index[i]=0;
			}
		}

		for(i=1736;i<=1940;i+=delta) Pcntr.Buf_Index[i]=92;
		for(i=1943;i<=2147;i+=delta) Pcntr.Buf_Index[i]=92;
		
		for(i=1878;i<=2150;i+=delta) Pcntr.Buf_Index[i]=92;
		for(i=1949;i<=2153;i+=delta) Pcntr.Buf_Index[i]=92;
		for(i=1748;i<=1952;i+=delta) Pcntr.Buf_Index[i]=92;

		for(y=21;y<=24;y++){
			for(x=41;x<=43;x++){
				i = y * delta + x;
				Pcntr.Buf_Index[i]=0;
			}
		}

		Pcntr.Buf_Index[1402]=0;
		Pcntr.Buf_Index[1403]=0;
		Pcntr.Buf_Index[1404]=0;

		for(y=12;y<=19;y++){
			for(x=35;x<=49;x++){
				i = y * delta + x;
				Pcntr.Buf_Index[i]=0;
			}
		}

		// Value 69 goes in groups of three across columns 6 to 8, which were cleared earlier for
		// rows 4 to 17. 414 is row 6, 686 is row 10 and 958 is row 14.
		Pcntr.Buf_Index[414]=69;Pcntr.Buf_Index[415]=69;Pcntr.Buf_Index[416]=69;
		Pcntr.Buf_Index[686]=69;Pcntr.Buf_Index[687]=69;Pcntr.Buf_Index[688]=69;
		
		Pcntr.Buf_Index[958]=69;Pcntr.Buf_Index[959]=69;Pcntr.Buf_Index[960]=69;
		Pcntr.Buf_Index[1373]=69;Pcntr.Buf_Index[1374]=69;Pcntr.Buf_Index[1375]=69;
		
		Pcntr.Buf_Index[1708]=69;Pcntr.Buf_Index[1709]=69;Pcntr.Buf_Index[1710]=69;
		Pcntr.Buf_Index[1980]=69;Pcntr.Buf_Index[1981]=69;Pcntr.Buf_Index[1982]=69;
		
		Pcntr.Buf_Index[2252]=69;Pcntr.Buf_Index[2253]=69;Pcntr.Buf_Index[2254]=69;
		// Cells 2953, 2954 and 2606 to 2608 were set to 0 earlier and are overwritten here with
		// 69. Cells 2626 to 2628 on the line below get the same treatment.
		Pcntr.Buf_Index[2953]=69;Pcntr.Buf_Index[2954]=69;
		Pcntr.Buf_Index[2606]=69;Pcntr.Buf_Index[2607]=69;Pcntr.Buf_Index[2608]=69;
		
		
		
		Pcntr.Buf_Index[2626]=69;Pcntr.Buf_Index[2627]=69;Pcntr.Buf_Index[2628]=69;
		Pcntr.Buf_Index[698]=69;Pcntr.Buf_Index[699]=69;
		Pcntr.Buf_Index[670]=69;Pcntr.Buf_Index[671]=69;
		Pcntr.Buf_Index[766]=69;Pcntr.Buf_Index[767]=69;Pcntr.Buf_Index[768]=69;Pcntr.Buf_Index[769]=69;
		for(i=2342;i<=2546;i+=delta) Pcntr.Buf_Index[i]=69;
		for(i=2346;i<=2550;i+=delta) Pcntr.Buf_Index[i]=69;
		for(i=2350;i<=2554;i+=delta) Pcntr.Buf_Index[i]=69;
		
		for(i=1737;i<=2145;i+=delta) Pcntr.Buf_Index[i]=69;
		
		
		
		// From here on, the second buffer gets its own rectangles of 61, 62 or 0, replacing the
		// base value 60 in those cells.
		for(y=21;y<=23;y++){
			for(x=1;x<=15;x++){
				i = y * delta + x;
				Pcntr.Buf_Index_plitka[i]=61;
			}
		}
		
		for(y=34;y<=43;y++){
			for(x=1;x<=5;x++){
				i = y * delta + x;
				Pcntr.Buf_Index_plitka[i]=62;
			}
		}
		
		for(y=51;y<=53;y++){
			for(x=8;x<=20;x++){
				i = y * delta + x;
				Pcntr.Buf_Index_plitka[i]=61;
			}
		}
		
		for(y=39;y<=42;y++){
			for(x=18;x<=32;x++){
				i = y * delta + x;
				Pcntr.Buf_Index_plitka[i]=61;
			}
		}
		
		for(y=50;y<=53;y++){
			for(x=45;x<=58;x++){
				i = y * delta + x;
				Pcntr.Buf_Index_plitka[i]=62;
			}
		}
		
		for(y=21;y<=40;y++){
			for(x=52;x<=66;x++){
				i = y * delta + x;
				Pcntr.Buf_Index_plitka[i]=61;
			}
		}
		
		for(y=1;y<=6;y++){
			for(x=18;x<=21;x++){
				i = y * delta + x;
				Pcntr.Buf_Index_plitka[i]=0;
			}
		}
		
		
		// 2606 = 38*68 + 22, so these two cells extend the 69 run on row 38 to columns 22 through
		// 26.
		Pcntr.Buf_Index[2609]=69;
		Pcntr.Buf_Index[2610]=69;

		// Runs after every other Buf_Index write, so these zeros override cells set to 92 or 69
		// above, such as 454, 586 and 1660. Buf_Index_plitka is not touched in this branch. When
		// f_match3 has any other value, those cells keep their earlier contents.
		if(Pcntr.f_match3==1){
			for(i=275;i<=283;i++) Pcntr.Buf_Index[i]=0;
			for(i=1230;i<=1236;i++) Pcntr.Buf_Index[i]=0;
			for(i=1643;i<=1647;i++) Pcntr.Buf_Index[i]=0;
			for(i=3411;i<=3417;i++) Pcntr.Buf_Index[i]=0;


			Pcntr.Buf_Index[2998]=0;
			Pcntr.Buf_Index[2999]=0;
			
			Pcntr.Buf_Index[3149]=0;
			Pcntr.Buf_Index[3217]=0;
			Pcntr.Buf_Index[3218]=0;
			Pcntr.Buf_Index[3029]=0;
			Pcntr.Buf_Index[3324]=0;
			for(i=3527;i<=3531;i++) Pcntr.Buf_Index[i]=0;
			for(i=2916;i<=2919;i++) Pcntr.Buf_Index[i]=0;
			
			Pcntr.Buf_Index[2570]=0;
			Pcntr.Buf_Index[2580]=0;
			Pcntr.Buf_Index[2638]=0;
			Pcntr.Buf_Index[2648]=0;
			
			Pcntr.Buf_Index[1348]=0;
			Pcntr.Buf_Index[1214]=0;
			
			Pcntr.Buf_Index[872]=0;
			
			Pcntr.Buf_Index[465]=0;
			Pcntr.Buf_Index[396]=0;
			Pcntr.Buf_Index[322]=0;
			Pcntr.Buf_Index[323]=0;
			
			Pcntr.Buf_Index[454]=0;
			Pcntr.Buf_Index[586]=0;
			Pcntr.Buf_Index[446]=0;
			Pcntr.Buf_Index[578]=0;
			Pcntr.Buf_Index[506]=0;
			Pcntr.Buf_Index[570]=0;
			
			Pcntr.Buf_Index[1660]=0;
			Pcntr.Buf_Index[1727]=0;
			Pcntr.Buf_Index[1729]=0;
			Pcntr.Buf_Index[1796]=0;
			
			Pcntr.Buf_Index[1943]=0;
			Pcntr.Buf_Index[1878]=0;
			Pcntr.Buf_Index[1949]=0;
			
			Pcntr.Buf_Index[2306]=0;
			Pcntr.Buf_Index[1960]=0;
			Pcntr.Buf_Index[1892]=0;
			Pcntr.Buf_Index[2238]=0;
			Pcntr.Buf_Index[2296]=0;
			
			Pcntr.Buf_Index[228]=0;
			Pcntr.Buf_Index[296]=0;
			Pcntr.Buf_Index[504]=0;
			Pcntr.Buf_Index[236]=0;
			Pcntr.Buf_Index[304]=0;
			Pcntr.Buf_Index[445]=0;
			Pcntr.Buf_Index[312]=0;
			Pcntr.Buf_Index[452]=0;
		}
		
		// Clears rows 11 to 13, columns 35 to 49 in the second buffer, whatever the value of
		// f_match3.
		for(y=11;y<=13;y++){
			for(x=35;x<=49;x++){
				i = y * delta + x;
				Pcntr.Buf_Index_plitka[i] = 0;
			}
		}

		// All five objects are moved to z = 182. Only their positions change.
		Pcntr.mas_atribut[32].transform.position = new Vector3(-3.27f,-2.49f,182f);
		Pcntr.mas_atribut[39].transform.position = new Vector3(2.15f,-20.69f,182f);
		Pcntr.mas_atribut[69].transform.position = new Vector3(27.53f,-25.44f,182f);
		Pcntr.mas_atribut[45].transform.position = new Vector3(31.83f,-0.32f,182f);
		Pcntr.mas_atribut[62].transform.position = new Vector3(13.41f,-8.68f,182f);
		
		// Entries 1 to 246 are filled in back-to-back ranges with no gaps or overlaps, each with a
		// value from 1 to 4. Entry 0 is not written. The first range uses 3, the same value as
		// nachalo_direction.
		for(i=1;i<=45;i++)camera_direction[i]=3;
		for(i=46;i<=62;i++)camera_direction[i]=2;
		for(i=63;i<=73;i++)camera_direction[i]=1;
		for(i=74;i<=90;i++)camera_direction[i]=2;
		for(i=91;i<=101;i++)camera_direction[i]=3;
		for(i=102;i<=118;i++)camera_direction[i]=2;
		for(i=119;i<=162;i++)camera_direction[i]=1;
		for(i=163;i<=196;i++)camera_direction[i]=4;
		for(i=197;i<=218;i++)camera_direction[i]=3;
		for(i=219;i<=235;i++)camera_direction[i]=2;
		for(i=236;i<=246;i++)camera_direction[i]=1;
		
		// Equals 246, the last camera_direction entry filled above.
		Pcntr.max_sub_level = 246; //для подуровней

		// Placed at z = 170, unlike the z = 182 used for the mas_atribut objects.
		Pcntr.sunduk.transform.position = new Vector3(30.46f,-28.49f,170f);

		Pcntr.index_trava_1 = 137;
		Pcntr.index_trava_2 = 138;

		// Same bound as the first fill loop: 55 rows of 68 cells, minus one.
		Pcntr.max_index = 3739;
	}
}

using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;

using CaldeVo.Properties;



namespace CaldeVo.Mainpage
{
	/// <summary>
	/// Description of GCodeGeneratorFrm.
	/// </summary>
	public partial class GCodeGeneratorFrm
	{
		// Default counterbore depth of the ORB cavities (0.03), as the other ORB routines write it.
		private const decimal CBDP_Default = .03M;


	#region Sub for 1-5/16

		// Cut-aways for 1-5/16 & 2-1/2 ORB
		private void SAE_16_ORB_Haas( List<ModeData> modeList, int index )
		{
			try
			{
				StringBuilder sb = new StringBuilder();

				decimal CB_DP_Default = 2.0M;

				decimal CB_Dia, CB_DP; string msg;
				Set_CB_Dia_DP( modeList, CB_DP_Default, out CB_Dia, out CB_DP, out msg );

				StringBuilder bef = new StringBuilder(); //( BEFORE RUNNING )CAVITY #1
				bef.Append( "(45 DEG CHAMFER ) " ).Append( msg ).Append( " CAVITY) " );

				StringBuilder subTitle = new StringBuilder();
				subTitle.Append( "(SUB FOR 45 DEG CHAMFER ").Append( msg ).Append( " " );

				// Subprogram numbers are a fixed base plus index. The -16 bases step by 10 (2540
				// to 2600), so index values of 10 or more would make one operation's number equal
				// another's.
				int subLineNo = 2580 + index;

				// The first entry of the material list is taken as aluminum, so the list order
				// decides which branch runs.
				if( materialCombox.Text == materialCombox.Items[0].ToString() ) // Aluminum
				{
					// The builder is emptied before each header so that no text from an earlier
					// label carries over.
					sb.Remove( 0, sb.Length );
					// The M97 call to 2600+index and the subroutine written for 2600+index must
					// use the same number, or the call has no matching N block.
					M97ModFn( modeList, "40", "(-16 ORB FORMTOOL) ", 2600 + index, true, true, 1150 );
					SAE_16_ORB_Form_Alum_Sub( CB_DP, 2600 + index );

					sb.Remove( 0, sb.Length );
					sb.AppendLine( "( NEW ISCAR TOOL IS .790 DIA. FOR -16 ORB) " );
					sb.AppendLine( "( THREADING 12 TPI) " );
					sb.Append( "( CHANGING I VALUE FOR DIFFERENT DIA.) " );
					M97ModFn( modeList, "48", sb.ToString(), 2590 + index, true, true, 7500 );
					SAE_16_ORB_Al_Thread_Sub( CB_DP, 2590 + index );

					// cavity, chamfer
					ChamferOrbComCavity( modeList, CB_Dia, CB_DP, bef, subTitle, subLineNo, 4500 );
				}
				else
				{
					// The steel profile operations are added before the thread and chamfer calls,
					// so counterbore and chamfer passes come first in the mode list.
					modeList = SAE_16_ORB_Steel_ProfileOp( modeList, sb, CB_Dia, CB_DP, CB_DP_Default, index );

					sb.Remove( 0, sb.Length );
					sb.AppendLine( "( NEW ISCAR TOOL IS .790 DIA. FOR -16 ORB) " );
					sb.AppendLine( "( THREADING 12 TPI) " );
					sb.Append( "( CHANGING I VALUE FOR DIFFERENT DIA.) " );
					// Steel threads at a lower feedR (4500) than aluminum (7500). The label text
					// is the same for both materials.
					M97ModFn( modeList, "48", sb.ToString(), 2590 + index, true, true, 4500 );
					SAE_16_ORB_Steel_Thread_Sub( CB_DP, 2590 + index ); // ISCAR METRIC, NF.Ph1

					// cavity, chamfer
					ChamferOrbComCavity( modeList, CB_Dia, CB_DP, bef, subTitle, subLineNo, 3500 );
				}
			}
			catch
			{
				throw;
			}
		}

		// Al Profile Operations
		private List<ModeData> SAE_16_ORB_Al_ProfileOp( List<ModeData> modeList, StringBuilder sb, decimal CB_Dia, decimal CB_DP, decimal Dia_Dflt, int index )
		{
			// Operations 1 and 4 are emitted only when both the diameter and the depth equal their
			// defaults. Any other counterbore setting gets only the 45 and 15 degree passes.
			if( CB_Dia == Dia_Dflt && CB_DP == CBDP_Default ) // 0.75D & 0.03DP
			{
				sb.Remove( 0, sb.Length );
				sb.AppendLine( "(1st OPERATION FOR -16 ORB) " );
				sb.Append( "(0.7500 MILLING " ).Append( CB_Dia ).Append( " DIA. COUNTERBORE ) " );

				// ( SUB FOR 0.750 DIA CBORE )
				M97ModFn( modeList, "56", sb.ToString(), 2540 + index, true, true, 7500 );
				SAE_16_ORB_Steel_OP1_Sub( CB_DP, CB_Dia, 2540 + index );
			}

			// Operations 2 and 3 always run, whatever the counterbore settings.
			sb.Remove( 0, sb.Length );
			sb.AppendLine( "(2nd OPERATION FOR -16 ORB) " );
			sb.Append( "(45 DEGREE CHAMFER) " );

			// ( SUB FOR 45 DEG CHAMFER )
			M97ModFn( modeList, "69", sb.ToString(), 2550 + index, true, true, 4500 );
			SAE_16_ORB_Steel_OP2_Sub( CB_DP, 2550 + index );

			sb.Remove( 0, sb.Length );
			sb.AppendLine( "(3rd OPERATION FOR -16 ORB) " );
			sb.Append( "(15 DEGREE CHAMFER) " );

			// ( SUB FOR 15 DEG CHAMFER )
			M97ModFn( modeList, "71", sb.ToString(), 2560 + index, true, true, 4500 );
			SAE_16_ORB_Steel_OP3_Sub( CB_DP, 2560 + index );

			// Skip OP4 if not 3/4-1/2 MILL
			if( CB_Dia == Dia_Dflt && CB_DP == CBDP_Default ) // 0.75D & 0.03DP
			{
				sb.Remove( 0, sb.Length );
				sb.AppendLine( "(4th OPERATION FOR -16 ORB) " );
				sb.Append( "(0.7500 RE-MILLING " ).Append( CB_Dia ).Append( " DIA. COUNTERBORE) " );

				// ( SUB FOR 0.750 DIA CBORE REMILL )
				M97ModFn( modeList, "56", sb.ToString(), 2570 + index, true, true, 7500 );
				SAE_16_ORB_Steel_OP4_Sub( CB_DP, CB_Dia, 2570 + index );
			}

			return modeList;
		}

		// Steel Profile Operations
		private List<ModeData> SAE_16_ORB_Steel_ProfileOp( List<ModeData> modeList, StringBuilder sb, decimal CB_Dia, decimal CB_DP, decimal Dia_Dflt, int index )
		{
			// Both counterbore operations share this test, so they are added or skipped together.
			if( CB_Dia == Dia_Dflt && CB_DP == CBDP_Default ) // 0.75D & 0.03DP
			{
			// ( 0.75 COUNTERBORE STEEL, CUSTOM FOR -16,-20 ORB THREAD MILLING AND IS BASED ON SUB 2340+index )
				sb.Remove( 0, sb.Length );
				sb.AppendLine( "(1st OPERATION FOR -16 ORB) " );
				sb.Append( "(0.7500 MILLING " ).Append( CB_Dia ).Append( " DIA. COUNTERBORE ) " );

				// ( SUB FOR 0.750 DIA CBORE )
				M97ModFn( modeList, "56", sb.ToString(), 2540 + index, true, true, 4500 );
				SAE_16_ORB_Steel_OP1_Sub( CB_DP, CB_Dia, 2540 + index );
			}


		// ( 45 DEG CHAMFER FOR -16,-20 ORB FORMTOOL BASED ON PROGRAMS 2520 & 2530 )
	// ( T#601 SIZE .150 INCH NC SPOT DRILL 90 DEG DYAME C.S200 )
			sb.Remove( 0, sb.Length );
			sb.AppendLine( "(2nd OPERATION FOR -16 ORB) " );
			sb.Append( "(45 DEGREE CHAMFER) " );

			// ( SUB FOR 45 DEG CHAMFER )
			M97ModFn( modeList, "69", sb.ToString(), 2550 + index, true, true, 3500 );
			SAE_16_ORB_Steel_OP2_Sub( CB_DP, 2550 + index );


		// ( 15 DEG CHAMFER FOR -16,-20 ORB FORMTOOL BASED ON PROGRAMS 2520 & 2530 )
		// ( T#602 SIZE .530 DIA. X 90 DEG INSERTABLE C'BORE TIPPED MILL, FINE TEETH MATERIAL BRA R200 & NEW SUB 3280 )
			sb.Remove( 0, sb.Length );
			sb.AppendLine( "(3rd OPERATION FOR -16 ORB) " );
			sb.Append( "(15 DEGREE CHAMFER) " );

			// ( SUB FOR 15 DEG CHAMFER )
			M97ModFn( modeList, "71", sb.ToString(), 2560 + index, true, true, 3500 );
			SAE_16_ORB_Steel_OP3_Sub( CB_DP, 2560 + index );


			// Skip OP4 if not 3/4-1/2 MILL
			if( CB_Dia == Dia_Dflt && CB_DP == CBDP_Default ) // 0.75D & 0.03DP
			{
			// ( 0.75 REMILL COUNTERBORE STEEL FOR -16,-20 ORB FORMTOOL WHEN )
			// ( T#11 SIZE 3/4" DIA. X 1/2 SHANK , 2 FL. S.VALUE 612 F.VALUE 12 )
				sb.Remove( 0, sb.Length );
				sb.AppendLine( "(4th OPERATION FOR -16 ORB) " );
				sb.Append( "(0.7500 RE-MILLING " ).Append( CB_Dia ).Append( " DIA. COUNTERBORE) " );

				// ( SUB FOR 0.750 DIA CBORE REMILL )
				M97ModFn( modeList, "56", sb.ToString(), 2570 + index, true, true, 4500 );
				SAE_16_ORB_Steel_OP4_Sub( CB_DP, CB_Dia, 2570 + index );
			}

			return modeList;
		}




	#region SAE -16 Sub

	// ( -16 ORB FORMTOOL FOR PROGRAMS 2520, 2540, 2550, 2560 & 2570 )
	// ( FORMTOOL, 21 TEETH, 90 DEG INCLUDED ANGLE AT NOSE RADIUS .056 INCH, PITCH .050 INCH, ( -16 ORB SIZE ) )
		//anti Al: added 2600+Idx
		private void SAE_16_ORB_Form_Alum_Sub( decimal CB_DP, int subLineNo )
		{
			try
			{
				// When the check is false the method returns without appending anything to
				// subProg.
				if( !CheckToAddSubroutine( subLineNo ) ) return;

				// Worked example: with CB_DP 0.25, TL_DP = 0.25 - 0.02 = 0.23. The plunges then go
				// to Z-0.3405, Z-0.3575, Z-0.3565, Z-0.3595 and Z-0.3605.
				decimal tipLgth = 0.1105M;
				decimal odd = 0.02M;
				decimal DP = tipLgth + CB_DP;
				decimal TL_DP = CB_DP - odd;

				// ALUM 2016-1-5/16 ORB FORMTOOL & 2020-1-1/4 ORB FORMTOOL
				subProg.AppendLine();
				subProg.AppendLine("(SUB FOR -16 ORB FORMTOOL) ");
				subProg.AppendLine("(MATERIAL: ALUMINUM) ");
				subProg.AppendLine("(ROUGH & FINISH IN ONE OPERATION ) ");
				// This header reports DP = tipLgth + CB_DP. The cutting moves below use TL_DP,
				// and the last plunge reaches this header value.
				subProg.Append("( ").Append( tipLgth ).Append(" DP + ").Append( CB_DP ).Append("CB = " ).Append( DP ).AppendLine( " TL DP ) ");

				subProg.Append( "N" ).Append( subLineNo ).AppendLine();
				subProg.AppendLine( "S200 M03 ");
				subProg.AppendLine( "G90 Z0.1 ");

				subProg.AppendLine( "(LINEAR INTERPOLATION ) ");
				// The depth is written after a literal "Z-", so a positive sum produces a downward
				// move. A negative TL_DP would produce "Z--".
				subProg.Append( "G90 G01 Z-" ).Append( TL_DP + 0.1105M ).AppendLine( " F5.");
				subProg.AppendLine( "G04 P1. ");

				subProg.Append( "G01 Z-" ).Append( TL_DP + 0.1275M ).AppendLine( " F1.5");
				subProg.AppendLine( "G01 Z1. F50. ");
				subProg.AppendLine( "G04 P1. ");
				// The spindle slows from S200 to S100 after retracting, before the finishing
				// steps.
				subProg.AppendLine( "S100 M03 ");

				subProg.AppendLine( "G00 G90 Z0.1");
				subProg.Append( "G01 G90 Z-" ).Append( TL_DP + 0.1265M ).AppendLine( " F25.");
				subProg.AppendLine( "G04 P1. ");

				// The last two steps advance 0.001 at F0.1, each followed by a 2-second dwell.
				subProg.Append( "G01 Z-" ).Append( TL_DP + 0.1295M ).AppendLine( " F0.1");
				subProg.AppendLine( "G04 P2. ");
				subProg.Append( "G01 Z-" ).Append( TL_DP + 0.1305M ).AppendLine( " F0.1");
				subProg.AppendLine( "G04 P2. ");

				subProg.AppendLine( "G00 G90 Z1. ");

				subProg.AppendLine( "M99 ");
				subProg.AppendLine();
			}
			catch
			{
				throw;
			}
		}



	#region SAE -16 Steel , custom sub numbers

		private void SAE_16_ORB_Steel_OP1_Sub( decimal CB_DP, decimal SFDia, int subLineNo )
		{
			try
			{
				if( !CheckToAddSubroutine( subLineNo ) ) return;

				// The counterbore depth stops 0.003 short of CB_DP. Operation 4 later re-mills to
				// the full CB_DP.
				decimal DP1 = CB_DP - .003M;	// DP1
				// off1 is the radial step beyond a 0.75 cutter. For example, SFDia 0.875 gives
				// (0.875 - 0.75) / 2 = 0.0625. SFDia 0.75 gives 0.
				decimal off1 = ( SFDia - .75M ) / 2;	// off1
				decimal off2 = .245M;	// off2

				subProg.AppendLine();
				subProg.AppendLine("(SUB PROGRAM FOR -16 ORB COUNTERBORE) ");
				subProg.AppendLine("(AND OPEN FOR -16 ORB 1.240 DIA.) ");
				subProg.Append("(CB = " ).Append( DP1 ).AppendLine(" DP ) ");

				subProg.Append( "N" ).Append( subLineNo ).AppendLine();
				subProg.Append( "G90 Z-" ).Append( DP1 ).AppendLine();
				subProg.Append( "G13 I" ).Append( off1 ).AppendLine( " F36.");

				subProg.Append( "G91 X-" ).Append( off2 ).AppendLine();
				// With L9 this helical arc repeats 9 times, each pass dropping 0.1 incrementally.
				subProg.Append( "G03 I" ).Append( off2 ).AppendLine( " Z-0.1 L9");
				subProg.Append( "G03 I" ).Append( off2 ).AppendLine();
				subProg.Append( "G01 G91 X" ).Append( off2 ).AppendLine();
				subProg.AppendLine( "G00 G90 Z1.");
				subProg.AppendLine( "M99");
				subProg.AppendLine();
			}
			catch
			{
				throw;
			}
		}



		private void SAE_16_ORB_Steel_OP2_Sub( decimal CB_DP, int subLineNo )
		{
			try
			{
				if( !CheckToAddSubroutine( subLineNo ) ) return;

				decimal subDP = .275M;	// SubDP
				// The depth is shifted by the difference between CB_DP and CBDP_Default. When
				// CB_DP equals the default, DP2 is just subDP (0.275).
				decimal DP2 = subDP + CB_DP - CBDP_Default;	// DP2
				decimal off1 = .092M;	// offset by the ball or radii
				// The lead-in arc uses X = off11 (0.184) with R = off11 / 2 (0.092), so it is a
				// half circle onto the full circle of I-0.184.
				decimal off11 = off1 * 2;

				subProg.AppendLine();
				subProg.AppendLine("(SUB 45 DEGREE MILLING FOR -16 ORB) ");
				subProg.Append("(CB = " ).Append( CB_DP ).AppendLine(" DP ) ");
				
				subProg.Append("N").Append( subLineNo ).AppendLine();
				subProg.AppendLine( "G90 Z0.");
				// This is an incremental move from Z0., so the chamfer depth is measured from Z0.
				subProg.Append( "G91 Z-" ).Append( DP2 ).AppendLine();	// DP3
				subProg.Append( "G03 X" ).Append( off11 ).Append(" R" ).Append( off11 / 2 ).AppendLine(" F26." );	// off2 F26
				// With L3 this repeats 3 times, each pass dropping 0.06 incrementally.
				subProg.Append( "G03 I-" ).Append( off11 ).AppendLine( " Z-0.06 L3");	// off2
				subProg.Append( "G03 I-" ).Append( off11 ).AppendLine();
				// The exit arc mirrors the entry arc, which brings the cutter back to its start X
				// before retracting.
				subProg.Append( "G03 X-" ).Append( off11 ).Append( " R" ).Append( off11 / 2 ).AppendLine();
				subProg.AppendLine( "G00 G90 Z1.");
				subProg.AppendLine( "M99");
				subProg.AppendLine();
			}
			catch
			{
				throw;
			}
		}
		private void SAE_16_ORB_Steel_OP3_Sub( decimal CB_DP, int subLineNo )
		{
			try
			{
				if( !CheckToAddSubroutine( subLineNo ) ) return;


				decimal subDP = .164M;	// SubDP
				decimal DP2 = subDP + CB_DP - CBDP_Default;	// DP2


				subProg.AppendLine();
				subProg.AppendLine("(SUB 15 DEGREE MILLING FOR -16 ORB) ");
				subProg.Append("(CB = " ).Append( CB_DP ).AppendLine(" DP ) ");

				subProg.Append( "N" ).Append( subLineNo ).AppendLine();
				subProg.AppendLine( "G90 Z0.");
				// Here Z follows G90 on the line above, so DP2 is an absolute depth. In OP2, by
				// contrast, DP2 is an incremental step under G91.
				subProg.Append( "Z-" ).Append( DP2 ).AppendLine();	// DP3
				subProg.AppendLine( "G13 K0.29 I0.27 Q0.01 F25.");
				subProg.AppendLine( "G00 G90 Z1.");
				subProg.AppendLine( "M99");
				subProg.AppendLine();
			}
			catch
			{
				throw;
			}
		}
		private void SAE_16_ORB_Steel_OP4_Sub( decimal CB_DP, decimal SFDia, int subLineNo )
		{
			try
			{
				if( !CheckToAddSubroutine( subLineNo ) ) return;

				// ( THIS CUSTOM OP. 4 SUB FROM SUB 2570 IS BASED ON CUSTOM SUB. 2340 )

				decimal DP1 = CB_DP;	// DP1
				// The depth is the full CB_DP, with no 0.003 allowance as in operation 1. The
				// radius step is the same as in operation 1.
				decimal off1 = ( SFDia - .75M ) / 2;	// off1

				subProg.AppendLine();
				subProg.AppendLine("(SUB FOR REMILL COUNTERBORE FOR -16 ORB) ");
				subProg.Append("(CB = " ).Append( CB_DP ).AppendLine(" DP ) ");

				subProg.Append( "N" ).Append( subLineNo ).AppendLine();
				subProg.Append( "G90 Z-" ).Append( DP1 ).AppendLine();
				subProg.Append( "G13 G91 I" ).Append( off1 ).AppendLine( " F36.");
				subProg.AppendLine( "G00 G90 Z1.");
				subProg.AppendLine( "M99");
				subProg.AppendLine();
			}
			catch
			{
				throw;
			}
		}

		// ( T#603 SIZE .790 DIA. X .370 U 90 DEG.INCL THREAD MILL MATERIAL BRA R400 FEED RATE 36 INCH PER MIN. RPM 600 )
		// ( WITH (7.0072209" TSC ADAPTOR REF # RE 90-3-3080 ) FROM SUB 2590 & NEW SUB 3290 BASED O SUB 2380 )
		private void SAE_16_ORB_Al_Thread_Sub( decimal CB_DP, int subLineNo )
		{
			try
			{
				if( !CheckToAddSubroutine( subLineNo ) ) return;

				// Worked example: with CB_DP equal to CBDP_Default, DP3 is 0.86. Each 0.001 of
				// extra counterbore lowers the thread start by 0.001.
				decimal DP3 = .86M + CB_DP - CBDP_Default;

				subProg.AppendLine();
				subProg.AppendLine( "(SUB FOR ISCAR TOOL 0.79 THREAD MILL 1-5/16-12 NF FOR -16 ORB)");
				subProg.AppendLine( "(MATERIAL: ALUM)");
				subProg.Append( "N" ).Append( subLineNo ).AppendLine();

				// The thread is cut climbing upward from -DP3. The three G03 moves raise Z by
				// 0.0104 + 0.0833 + 0.0104 = 0.1041 in total.
				subProg.Append( "G90 G01 Z-" ).Append( DP3 ).AppendLine( " F35." );
				subProg.AppendLine( "( TURN ON CUTTER COMPEN. )");
				// G41 cutter compensation is switched on during a linear lead-in. It is switched
				// off by the matching G40 move of X-0.065, which returns X to its start.
				subProg.AppendLine( "G91 G01 G41 D07 X0.065 F10.");	// 0.065 = CD / 2 + 0.5 mm ???
				// The ramp-in and ramp-out are half circles, X0.2 with R0.1. This puts the cutter
				// on and off the helix tangentially.
				subProg.AppendLine( "G03 G91 X0.2 R0.1 Z0.0104 F4.");	// 0.1 = H * 1/2 , 0.0104 = P / 12
				subProg.AppendLine( "G03 G91 I-0.265 Z0.0833 F8.");	// 0.0833 = P
				subProg.AppendLine( "G03 G91 X-0.2 R0.1 Z0.0104");	// 0.0104 = P / 12
				subProg.AppendLine( "( TURN OFF CUTTER COMPEN. )");
				subProg.AppendLine( "G01 G40 X-0.065 F35.");
				subProg.AppendLine( "G90 G00 Z1.");

				// Unlike the other subroutines, this one ends at M99 without a trailing blank
				// line.
				subProg.AppendLine( "M99");
			}
			catch
			{
				throw;
			}
		}





		// ( T#603 SIZE .790 DIA. X .370 U 90 DEG.INCL THREAD MILL MATERIAL BRA R400 FEED RATE 36 INCH PER MIN. RPM 600 )
		// ( WITH (7.0072209" TSC ADAPTOR REF # RE 90-3-3080 ) FROM SUB 2590 & NEW SUB 3290 BASED O SUB 2380 )
		private void SAE_16_ORB_Steel_Thread_Sub( decimal CB_DP, int subLineNo )
		{
			try
			{
				if( !CheckToAddSubroutine( subLineNo ) ) return;

				// The depth rule is the same as for aluminum. Steel uses D00 instead of D07 and
				// slower ramp and helix feeds (F3./F6.).
				decimal DP3 = .86M + CB_DP - CBDP_Default;

				subProg.AppendLine();
				subProg.AppendLine( "(SUB FOR ISCAR TOOL 0.79 THREAD MILL 1-5/16-12 NF FOR -16 ORB) ");
				subProg.AppendLine( "(MATERIAL :STEEL) ");

				// 1st pass
				subProg.Append( "N" ).Append( subLineNo ).AppendLine();

				subProg.Append( "G90 G01 Z-" ).Append( DP3 ).AppendLine( " F35." );
				subProg.AppendLine( "( TURN ON CUTTER COMPEN. ) ");
				subProg.AppendLine( "G91 G01 G41 D00 X0.065 F10. ");
				subProg.AppendLine( "( RAMPING ONTO WORK ) ");
				subProg.AppendLine( "G03 G91 X0.2 R0.1 Z0.0104 F3. ");
				subProg.AppendLine( "( HELICAL MILLING ) ");
				subProg.AppendLine( "G03 G91 I-0.265 Z0.0833 F6. ");
				subProg.AppendLine( "( RAMPING OFF WORK ) ");
				subProg.AppendLine( "G03 G91 X-0.2 R0.1 Z0.0104 ");
				subProg.AppendLine( "( TURN OFF CUTTER COMPEN. ) ");
				subProg.AppendLine( "G01 G40 X-0.065 F35. ");
				subProg.AppendLine( "G90 G00 Z1. ");

				// 2nd pass
				subProg.AppendLine( "(2ND PASS) ");
				subProg.AppendLine( "G04 P1. " );
				subProg.Append( "G90 G01 Z-" ).Append( DP3 ).AppendLine( " F35." );
				subProg.AppendLine( "( TURN ON CUTTER COMPEN. ) ");
				subProg.AppendLine( "G91 G01 G41 D00 X0.065 F10. ");
				subProg.AppendLine( "( RAMPING ONTO WORK ) ");
				subProg.AppendLine( "G03 G91 X0.2 R0.1 Z0.0104 F3. ");
				subProg.AppendLine( "( HELICAL MILLING ) ");
				subProg.AppendLine( "G03 G91 I-0.265 Z0.0833 F6. ");
				subProg.AppendLine( "( RAMPING OFF WORK ) ");
				subProg.AppendLine( "G03 G91 X-0.2 R0.1 Z0.0104 ");
				subProg.AppendLine( "( TURN OFF CUTTER COMPEN. ) ");
				subProg.AppendLine( "G01 G40 X-0.065 F35. ");
				subProg.AppendLine( "G90 G00 Z1. ");

				subProg.AppendLine( "M99 ");
			}
			catch
			{
				throw;
			}
		}

	#endregion

	#endregion SAE -16 Sub

	#endregion Sub for 1-5/16



	#region SAE 20

		// -20 ORB
		private void SAE_20_ORB( List<ModeData> modeList, int index )
		{
			try
			{
				// Only the first machine in the list, commented as Haas, gets any -20 output. For
				// any other machine this method adds nothing.
				if( machCombox.Text == machCombox.Items[0].ToString() ) //Haas
				{
					SAE_20_ORB_Haas( modeList, index );
				}
			}
			catch
			{
				throw;
			}
		}

		// -16 , 20 ORB
		private void SAE_20_ORB_Haas( List<ModeData> modeList, int index )
		{
			try
			{
				StringBuilder sb = new StringBuilder();

				// The -20 uses its own local default of 2.325 for Set_CB_Dia_DP. The depth shifts
				// in the subroutines compare against CBDP_Default instead.
				decimal CB_DP_Default = 2.325M;

				decimal CB_Dia, CB_DP; string msg;
				Set_CB_Dia_DP( modeList, CB_DP_Default, out CB_Dia, out CB_DP, out msg );

				StringBuilder bef = new StringBuilder(); //( BEFORE RUNNING )CAVITY #1
				bef.Append( "(45 DEG CHAMFER ) " ).Append( msg ).Append( " CAVITY) " );

				StringBuilder subTitle = new StringBuilder();
				subTitle.Append( "(SUB FOR 45 DEG CHAMFER ").Append( msg ).Append( " " );

				// The -20 bases run from 2650 to 2710, above the -16 range. This keeps the two
				// sizes' numbers apart as long as index stays below 10.
				int subLineNo = 2690 + index;

				if( materialCombox.Text == materialCombox.Items[0].ToString() ) // Aluminum
				{
					sb.Remove( 0, sb.Length );
					sb.AppendLine( "(-20 ORB FORMTOOL [NST])" );
					sb.Append( "( MUST UPDATE/CHECK NST VALUES [T#, H#, S#, F#] )" );
					// This header itself asks that the NST values be checked before running.
					M97ModFn( modeList, "00", sb.ToString(), 2710 + index, true, true, 1150 );
					SAE_20_ORB_Form_Alum_Sub( CB_DP, 2710 + index );

					sb.Remove( 0, sb.Length );
					sb.AppendLine( "( NEW ISCAR TOOL IS .790 DIA. FOR -20 ORB) " );
					sb.AppendLine( "( THREADING 12 TPI) " );
					sb.Append( "( CHANGING I VALUE FOR DIFFERENT DIA.) " );
					M97ModFn( modeList, "48", sb.ToString(), 2700 + index, true, true, 7000 );
					SAE_20_ORB_Al_Thread_Sub( CB_DP, 2700 + index );

					// cavity, chamfer
					ChamferOrbComCavity( modeList, CB_Dia, CB_DP, bef, subTitle, subLineNo, 4500 );
				}
				else
				{
					// As with the -16, the steel profile operations come before the thread and
					// chamfer calls.
					modeList = SAE_20_ORB_Steel_ProfileOp( modeList, sb, CB_Dia, CB_DP, CB_DP_Default, index );

					sb.Remove( 0, sb.Length );
					sb.AppendLine( "( NEW ISCAR TOOL IS .790 DIA. FOR -20 ORB) " );
					sb.AppendLine( "( THREADING 12 TPI) " );
					sb.Append( "( CHANGING I VALUE FOR DIFFERENT DIA.) " );
					M97ModFn( modeList, "48", sb.ToString(), 2700 + index, true, true, 4000 );
					SAE_20_ORB_Steel_Thread_Sub( CB_DP, 2700 + index ); // ISCAR METRIC, NF.Ph1

					// cavity, chamfer
					ChamferOrbComCavity( modeList, CB_Dia, CB_DP, bef, subTitle, subLineNo, 3500 );
				}
			}
			catch
			{
				throw;
			}
		}

		// Al Profile Operations
		private List<ModeData> SAE_20_ORB_Al_ProfileOp( List<ModeData> modeList, StringBuilder sb, decimal CB_Dia, decimal CB_DP, decimal Dia_Dflt, int index )
		{
			if( CB_Dia == Dia_Dflt && CB_DP == CBDP_Default ) // 0.75D & 0.03DP
			{
			// ( 0.75 COUNTERBORE,  IS BASED ON SUB 2340+index )
				sb.Remove( 0, sb.Length );
				sb.AppendLine( "(1st OPERATION FOR -20 ORB) " );
				sb.Append( "(0.7500 MILLING " ).Append( CB_Dia ).Append( " DIA. COUNTERBORE ) " );

				// ( SUB FOR 0.750 DIA CBORE )
				M97ModFn( modeList, "56", sb.ToString(), 2650 + index, true, true, 7500 );
				SAE_20_ORB_OP1_Sub( CB_DP, CB_Dia, 2650 + index );
			}

		// ( 45 DEG CHAMFER FOR -20 ORB FORMTOOL BASED ON PROGRAMS 2650 & 2660 )
	// ( T#601 SIZE .150 INCH NC SPOT DRILL 90 DEG DYAME C.S200 )
			sb.Remove( 0, sb.Length );
			sb.AppendLine( "(2nd OPERATION FOR -20 ORB) " );
			sb.Append( "(45 DEGREE CHAMFER) " );

			// ( SUB FOR 45 DEG CHAMFER )
			M97ModFn( modeList, "69", sb.ToString(), 2660 + index, true, true, 4500 );
			SAE_20_ORB_OP2_Sub( CB_DP, 2660 + index );


		// ( 15 DEG CHAMFER FOR -20 ORB FORMTOOL BASED ON PROGRAMS 2650 & 2660 )
		// ( T#602 SIZE .530 DIA. X 90 DEG INSERTABLE C'BORE TIPPED MILL, FINE TEETH MATERIAL BRA R200 & NEW SUB 3280 )
			sb.Remove( 0, sb.Length );
			sb.AppendLine( "(3rd OPERATION FOR -20 ORB) " );
			sb.Append( "(15 DEGREE CHAMFER) " );

			// ( SUB FOR 15 DEG CHAMFER )
			M97ModFn( modeList, "71", sb.ToString(), 2670 + index, true, true, 4500 );
			SAE_20_ORB_OP3_Sub( CB_DP, 2670 + index );


			// Skip OP4 if not 3/4-1/2 MILL
			if( CB_Dia == Dia_Dflt && CB_DP == CBDP_Default ) // 0.75D & 0.03DP
			{
			// ( 0.75 REMILL COUNTERBORE STEEL FOR -16,-20 ORB FORMTOOL WHEN )
			// ( T#11 SIZE 3/4" DIA. X 1/2 SHANK , 2 FL. S.VALUE 612 F.VALUE 12 )
				sb.Remove( 0, sb.Length );
				sb.AppendLine( "(4th OPERATION FOR -20 ORB) " );
				sb.Append( "(0.7500 RE-MILLING " ).Append( CB_Dia ).Append( " DIA. COUNTERBORE) " );

				// ( SUB FOR 0.750 DIA CBORE REMILL )
				M97ModFn( modeList, "56", sb.ToString(), 2680 + index, true, true, 7500 );
				SAE_20_ORB_OP4_Sub( CB_DP, CB_Dia, 2680 + index );
			}

			return modeList;
		}

		// Steel Profile Operations
		private List<ModeData> SAE_20_ORB_Steel_ProfileOp( List<ModeData> modeList, StringBuilder sb, decimal CB_Dia, decimal CB_DP, decimal Dia_Dflt, int index )
		{
			if( CB_Dia == Dia_Dflt && CB_DP == CBDP_Default ) // 0.75D & 0.03DP
			{
			// ( 0.75 COUNTERBORE STEEL, CUSTOM FOR -16,-20 ORB THREAD MILLING AND IS BASED ON SUB 2340+index )
				sb.Remove( 0, sb.Length );
				sb.AppendLine( "(1st OPERATION FOR -20 ORB) " );
				sb.Append( "(0.7500 MILLING " ).Append( CB_Dia ).Append( " DIA. COUNTERBORE ) " );

				// ( SUB FOR 0.750 DIA CBORE )
				M97ModFn( modeList, "56", sb.ToString(), 2650 + index, true, true, 4500 );
				SAE_20_ORB_OP1_Sub( CB_DP, CB_Dia, 2650 + index );
			}


		// ( 45 DEG CHAMFER FOR -16,-20 ORB FORMTOOL BASED ON PROGRAMS 2650 & 2660 )
	// ( T#601 SIZE .150 INCH NC SPOT DRILL 90 DEG DYAME C.S200 )
			sb.Remove( 0, sb.Length );
			sb.AppendLine( "(2nd OPERATION FOR -20 ORB) " );
			sb.Append( "(45 DEGREE CHAMFER) " );

			// ( SUB FOR 45 DEG CHAMFER )
			M97ModFn( modeList, "69", sb.ToString(), 2660 + index, true, true, 2500 );
			SAE_20_ORB_OP2_Sub( CB_DP, 2660 + index );


		// ( 15 DEG CHAMFER FOR -16,-20 ORB FORMTOOL BASED ON PROGRAMS 2650 & 2660 )
		// ( T#602 SIZE .530 DIA. X 90 DEG INSERTABLE C'BORE TIPPED MILL, FINE TEETH MATERIAL BRA R200 & NEW SUB 3280 )
			sb.Remove( 0, sb.Length );
			sb.AppendLine( "(3rd OPERATION FOR -20 ORB) " );
			sb.Append( "(15 DEGREE CHAMFER) " );

			// ( SUB FOR 15 DEG CHAMFER )
			M97ModFn( modeList, "71", sb.ToString(), 2670 + index, true, true, 3500 );
			SAE_20_ORB_OP3_Sub( CB_DP, 2670 + index );


			// Skip OP4 if not 3/4-1/2 MILL
			if( CB_Dia == Dia_Dflt && CB_DP == CBDP_Default ) // 0.75D & 0.03DP
			{
			// ( 0.75 REMILL COUNTERBORE STEEL FOR -16,-20 ORB FORMTOOL WHEN )
			// ( T#11 SIZE 3/4" DIA. X 1/2 SHANK , 2 FL. S.VALUE 612 F.VALUE 12 )
				sb.Remove( 0, sb.Length );
				sb.AppendLine( "(4th OPERATION FOR -20 ORB) " );
				sb.Append( "(0.7500 RE-MILLING " ).Append( CB_Dia ).Append( " DIA. COUNTERBORE) " );

				// ( SUB FOR 0.750 DIA CBORE REMILL )
				M97ModFn( modeList, "56", sb.ToString(), 2680 + index, true, true, 4500 );
				SAE_20_ORB_OP4_Sub( CB_DP, CB_Dia, 2680 + index );
			}

			return modeList;
		}




	#region SAE -20

	// ( -20 ORB FORMTOOL  )
		private void SAE_20_ORB_Form_Alum_Sub( decimal CB_DP, int subLineNo )
		{
			try
			{
				if( !CheckToAddSubroutine( subLineNo ) ) return;

				// Worked example: with CB_DP 0.25, TL_DP = 0.22. The plunges go to Z-1.02, Z-1.22,
				// Z-1.21, Z-1.23, Z-1.24 and Z-1.25.
				decimal tipLgth = 1.0M;
				decimal odd = 0.03M;
				decimal DP = tipLgth + CB_DP;
				decimal TL_DP = CB_DP - odd;

				// ALUM 2016-1-5/16 ORB FORMTOOL & 2020-1-1/4 ORB FORMTOOL
				subProg.AppendLine();
				subProg.AppendLine("(SUB FOR -20 ORB FORMTOOL) ");
				subProg.AppendLine("(MATERIAL: ALUMINUM) ");
				subProg.AppendLine("(ROUGH & FINISH IN ONE OPERATION ) ");
				subProg.Append("( ").Append( tipLgth ).Append(" DP + ").Append( CB_DP ).Append("CB = " ).Append( DP ).AppendLine( " TL DP ) ");

				subProg.Append( "N" ).Append( subLineNo ).AppendLine();
				subProg.AppendLine( "S200 M03 ");
				subProg.AppendLine( "G90 Z0.1 ");

				subProg.AppendLine( "(LINEAR INTERPOLATION ) ");
				subProg.Append( "G90 G01 Z-" ).Append( TL_DP + 0.8M ).AppendLine( " F3.");
				subProg.AppendLine( "G04 P1. ");

				subProg.Append( "G01 Z-" ).Append( TL_DP + 1.0M ).AppendLine( " F0.8");
				subProg.AppendLine( "G01 Z1. F50. ");
				subProg.AppendLine( "G04 P1. ");

				// The spindle drops to S100 before the slower finishing steps.
				subProg.AppendLine( "S100 M03 ");

				subProg.AppendLine( "G00 Z0.1 ");
				subProg.Append( "G01 G90 Z-" ).Append( TL_DP + 0.99M ).AppendLine( " F25.");
				subProg.AppendLine( "G04 P1. ");

				// The finishing steps advance 0.01 each, with 0.5-second dwells between them.
				subProg.Append( "G01 Z-" ).Append( TL_DP + 1.01M ).AppendLine( " F0.5");
				subProg.AppendLine( "G04 P0.5");
				subProg.Append( "G01 Z-" ).Append( TL_DP + 1.02M ).AppendLine( " F0.5");
				subProg.AppendLine( "G04 P0.5 ");
				subProg.Append( "G01 G90 Z-" ).Append( TL_DP + 1.03M ).AppendLine( " F0.1");
				subProg.AppendLine( "G04 P0.5");

				subProg.AppendLine( "G00 G90 Z1. ");

				subProg.AppendLine( "M99 ");
				subProg.AppendLine();
			}
			catch
			{
				throw;
			}
		}




	#region SAE -20 orb sub number

		private void SAE_20_ORB_OP1_Sub( decimal CB_DP, decimal SFDia, int subLineNo )
		{
			try
			{
				if( !CheckToAddSubroutine( subLineNo ) ) return;

				// This is the same 0.003 allowance as the -16 operation 1.
				decimal DP1 = CB_DP - .003M;	// DP1
				decimal off1 = ( SFDia - .75M ) / 2;	// off1
				// off2 is 0.40 here, against 0.245 for the -16, which gives a larger helical
				// circle for the bigger port.
				decimal off2 = .40M;	// off2

				subProg.AppendLine();
				subProg.AppendLine("(SUB PROGRAM FOR -20 ORB COUNTERBORE) ");
				subProg.AppendLine("(AND OPEN FOR -20 ORB 1.540 DIA.) ");
				subProg.Append("(CB = " ).Append( DP1 ).AppendLine(" DP ) ");

				subProg.Append( "N" ).Append( subLineNo ).AppendLine();
				subProg.Append( "G90 Z-" ).Append( DP1 ).AppendLine();

				subProg.Append( "G13 I" ).Append( off1 ).AppendLine( " F36.");	//Boring:rub,insert,step-down modes, latest vol.20
				// The cutter retracts to Z0. after the G13 step, so the helix below starts from
				// the top, not from DP1.
				subProg.AppendLine( "G00 G90 Z0.");

				subProg.Append( "G91 X-" ).Append( off2 ).AppendLine();
				// With L10 this helical arc repeats 10 times at 0.1 each, one more pass than the
				// -16 (L9).
				subProg.Append( "G03 I" ).Append( off2 ).AppendLine( " Z-0.1 F36. L10");	// never change...
				subProg.Append( "G03 I" ).Append( off2 ).AppendLine();
				subProg.Append( "G01 G91 X" ).Append( off2 ).AppendLine();

				subProg.AppendLine( "G00 G90 Z1.");
				subProg.AppendLine( "M99");
				subProg.AppendLine();
			}
			catch
			{
				throw;
			}
		}




		private void SAE_20_ORB_OP2_Sub( decimal CB_DP, int subLineNo )
		{
			try
			{
				if( !CheckToAddSubroutine( subLineNo ) ) return;

				decimal subDP = .28M;	// SubDP *** This cutter body is the same as that used for the -16 ORB. The -20 ORB tool rocks hence the DP is set .05 deeper.
				// When CB_DP equals CBDP_Default, DP2 is 0.28.
				decimal DP2 = subDP + CB_DP - CBDP_Default;	// DP2
				decimal off1 = .17M;	// radii by interpolation
				// off11 is 0.34, so the lead-in is a half circle X0.34 with R0.17.
				decimal off11 = off1 * 2; // off11

				subProg.AppendLine();
				subProg.AppendLine("(SUB 45 DEGREE MILLING FOR -20 ORB) ");
				subProg.Append("(CB = " ).Append( CB_DP ).AppendLine(" DP ) ");

				subProg.Append( "N" ).Append( subLineNo ).AppendLine();	// CB.2=.280
				subProg.AppendLine( "G90 Z0.");
				// This is an incremental depth from Z0., as in the -16 OP2.
				subProg.Append( "G91 Z-" ).Append( DP2 ).AppendLine();	// DP3
				subProg.Append( "G03 X" ).Append( off11 ).Append(" R" ).Append( off11 / 2 ).AppendLine(" F26." );	// off2, original -.2193, hdbk diameter before milling
				subProg.Append( "G03 I-" ).Append( off11 ).AppendLine( " Z-0.06 L3");	// off2
				subProg.Append( "G03 I-" ).Append( off11 ).AppendLine();
				subProg.Append( "G03 X-" ).Append( off11 ).Append( " R" ).Append( off11 / 2 ).AppendLine();
				subProg.AppendLine( "G00 G90 Z1.");
				subProg.AppendLine( "M99");
				subProg.AppendLine();
			}
			catch
			{
				throw;
			}
		}





		private void SAE_20_ORB_OP3_Sub( decimal CB_DP, int subLineNo )
		{
			try
			{
				if( !CheckToAddSubroutine( subLineNo ) ) return;

				decimal subDP = .1694M;	// SubDP *** The 15 degree chamfer program is the same as that used for the -16 ORB
				decimal DP2 = subDP + CB_DP - CBDP_Default;	// DP2

				subProg.AppendLine();
				subProg.AppendLine("(SUB 15 DEGREE MILLING FOR -20 ORB) ");
				subProg.Append("(CB = " ).Append( CB_DP ).AppendLine(" DP ) ");

				subProg.Append( "N" ).Append( subLineNo ).AppendLine();
				subProg.AppendLine( "G90 Z0.");	// CB.3=.170
				// This is an absolute depth. It equals 0.1694 when CB_DP equals CBDP_Default.
				subProg.Append( "Z-" ).Append( DP2 ).AppendLine();	// DP2
				// After the G13 step, three incremental arcs follow: a half-circle entry (X0.46
				// R0.23), a full circle, and a mirrored exit that returns to the start X.
				subProg.AppendLine( "G13 K0.46 I0.43 Q0.01 F36.");
				subProg.AppendLine( "G03 G91 X0.46 R0.23 F25.");
				subProg.AppendLine( "G03 I-0.46 ");
				subProg.AppendLine( "G03 X-0.46 R0.23");
				subProg.AppendLine( "G00 G90 Z1.");
				subProg.AppendLine( "M99");
				subProg.AppendLine();
			}
			catch
			{
				throw;
			}
		}

	#endregion

	#endregion SAE -20

	#endregion SAE 20


	}
}

/*
 * Builds the chamfer-milling and face-milling G-code for the face mill routine form as text. Each
 * generator reads part dimensions, feeds and speeds from the form's controls, and reads tool data
 * from the TWMDB tables. GetChamferStartLoc and GetStartLocation store a corner code (1–4) in the
 * shared startPt field. GenChamferGCodeByHomePos and GenGCodeByHomePos then turn a corner code
 * into absolute start coordinates and dispatch on part shape or path type. The path generators
 * append one block per entry in WCSList. Face passes share the cutNo counter and a running z
 * level, which each pass lowers.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Text;

using CaldeVo.Common;

namespace CaldeVo.ZenvaTo
{
	public partial class FaceMillRoutineFrm : PadBaseForm
	{
		/// <summary>
		/// Sets the startPt field to 1 or 3 from spindle direction and the tool's MillType:
		/// clockwise climb or counter-clockwise standard gives 1, and the two opposite pairings
		/// give 3. If MillType matches neither enum name, startPt keeps whatever value it already
		/// held.
		/// </summary>
		private void GetChamferStartLoc(BasicTool tool)
		{
			string tlID;
			// With T3IsCMTlAssm set, the tool is cast to Tool and its AsgndTlID keys the lookup;
			// the cast throws InvalidCastException if the object is not a Tool.
			if (T3IsCMTlAssm)
			{
                Tool tlAssmObj = (Tool)tool;
                tlID = tlAssmObj.AsgndTlID;
			}
			else
			{
				tlID = tool.ToolID;
			}
			string millType = myConvertor.ToString(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("TlClearance", "MillType", "ToolID", tlID), myStaticVar.ConnStrTWMDB));
			if (tool.SpdlCW)
			{
				if (millType == MillTypeEnum.Climb.ToString())
				{
					startPt = 1;
				}
				else if (millType == MillTypeEnum.Standard.ToString())
				{
					startPt = 3;
				}
			}
			else
			{
				if (millType == MillTypeEnum.Climb.ToString())
				{
					startPt = 3;
				}
				else if (millType == MillTypeEnum.Standard.ToString())
				{
					startPt = 1;
				}
			}
			return;
		}

		/// <summary>
		/// Computes the chamfer start point for corner 1 or 3 and returns the circle or rectangle
		/// chamfer program. Any other startPoint leaves startX and startY at 0.
		/// </summary>
		private string GenChamferGCodeByHomePos(int startPoint, BasicTool tool, 
			string TWorT, string TnOrPn, string TWorTWait, string TnOrPnWait)
		{
			decimal X1 = myConvertor.ToDecimal(X1BoxEx.Text);
			decimal Y1 = myConvertor.ToDecimal(Y1BoxEx.Text);
			decimal Xcoef = new decimal(0);
			decimal Ycoef = new decimal(0);
			decimal startX = new decimal(0); //coordinates of home position
			decimal startY = new decimal(0);
			// Tcl is keyed by tool.ToolID, not by the assigned id. A missing or non-positive value
			// falls back to 0.5 in inch units and 12.7 otherwise.
			decimal Tcl = myConvertor.ToDecimal(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("TlClearance", "Tcl", "ToolID", tool.ToolID), myStaticVar.ConnStrTWMDB));
			if (Tcl <= decimal.Zero)
			{
				if (myStaticVar.UnitType == "inch")
				{
					Tcl = new decimal(5, 0, 0, false, 1);
				}
				else
				{
					Tcl = new decimal(127, 0, 0, false, 1);
				}
			}
			decimal XLen = myConvertor.ToDecimal(XLenLab.Text);
			decimal YLen = myConvertor.ToDecimal(YLenLab.Text);
			// Xcoef and Ycoef are ±1 sign factors, so every coordinate below is written once and
			// mirrored for machines whose axes run negative.
			if (machine.Hminus) //horizontal minus
			{
				Xcoef = -1;
			}
			else //+
			{
				Xcoef = 1;
			}
			if (machine.Vminus) //vertical minus
			{
				Ycoef = -1;
			}
			else //+
			{
				Ycoef = 1;
			}	
			string tlID;
			if (T3IsCMTlAssm)
			{
                Tool tlAssmObj = (Tool)tool;
                tlID = tlAssmObj.AsgndTlID;
			}
			else
			{
				tlID = tool.ToolID;
			}
			// RO is the chamfer tool's radial offset, keyed by the assigned id when the tool is an
			// assembly.
			decimal RO = myConvertor.ToDecimal(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("ChamfMillData", "RO", "ToolID", tlID), myStaticVar.ConnStrTWMDB));
			string ret;
			switch (startPoint)
			{ 
				case 1: //left-top
					// Corner 1 starts clear of the part in X by tool radius plus clearance and RO
					// outside the edge in Y. For example, X1=0, Y1=0, Dia=10, Tcl=0.5, RO=2 and
					// positive axes give start (-5.5, -2).
					startX = Xcoef * X1 - Xcoef * (tool.Dia / 2 + Tcl);
					startY = Ycoef * Y1 - Ycoef *  RO;
					break;
				// Corner 3 swaps the roles: it is RO outside in X and clear by tool radius plus
				// clearance in Y.
				case 3: //left-bottom
					startX = Xcoef * X1 - Xcoef *  RO;
					startY = Ycoef * Y1 - Ycoef * (tool.Dia / 2 + Tcl);
					break;
			}
			ret = "";
			if (shape == PartShape.Circle)
			{
				ret = GenChamfCircleShapeGcode(startPoint, startX, startY, Xcoef,
					Ycoef, XLen, YLen, Tcl, tool, TWorT, TnOrPn, TWorTWait, 
					TnOrPnWait, RO);
			}
			else
			{
				ret = GenChamfRectangularGcode(startPoint, startX, startY, Xcoef,
					Ycoef, XLen, YLen, Tcl, tool, TWorT, TnOrPn, TWorTWait, 
					TnOrPnWait, RO);
			}
			return ret;
		}

		/// <summary>
		/// Emits a full-circle chamfer around a round part for every work coordinate, plunging at
		/// the start point and arcing once around. An optional overlap arc of thetaDeg degrees
		/// follows, then a short exit move and a rapid retract.
		/// </summary>
		private string GenChamfCircleShapeGcode(int startPoint, 
			decimal startX, decimal startY, decimal Xcoef, decimal Ycoef, 
			decimal XLen, decimal YLen, decimal tcl, BasicTool tool, 
			string TWorT, string TnOrPn, string TWorTWait, 
			string TnOrPnWait, decimal RO)
		{
			StringBuilder sb = new StringBuilder();
			string tlID;
			if (T3IsCMTlAssm)
			{
                Tool tlAssmObj = (Tool)tool;
                tlID = tlAssmObj.AsgndTlID;
			}
			else
			{
				tlID = tool.ToolID;
			}
			decimal LO = myConvertor.ToDecimal(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("ChamfMillData", "LO", "ToolID", tlID), myStaticVar.ConnStrTWMDB));
			decimal imIn = myConvertor.ToDecimal(ZBoxEx3.Text);
			// The requested depth from ZBoxEx3 may not exceed the tool's LO value; otherwise an
			// exception aborts generation before any text is built.
			if (imIn > LO)
			{
				throw new Exception("Chamfer milling z depth should not be larger than LO value!");
			}
			// OverLap is read as an angle in degrees; zero or negative skips both the extra arc
			// and the exit move.
			double thetaDeg = myConvertor.ToDouble(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("ChamfMillData", "OverLap", "ToolID", tlID), myStaticVar.ConnStrTWMDB));
			sb.AppendLine();
			sb.AppendLine("(CHAMFER MILLING)");
			machine.GenTlChgM07CoolingGcode(TWorT, TnOrPn, TWorTWait, TnOrPnWait, sb, tool);
			for (int i = 0; i < WCSList.Count; i++)
			{
                sb.AppendLine();
                sb.AppendLine("(WORK COORDINATE)");
                sb.AppendLine(WCSList[i].Gcode);
                // Spindle start and G43/G44 are emitted only for the first work coordinate.
                // Later coordinates reuse that state and only rapid to the start point.
                if (i == 0)
                {
                    GenSpdM3M4G43HandZ(sb, tool, startX, startY, TnOrPn, 
                        new decimal(0), SpeedLab3.Text);
                }
                else
                {
                    sb.Append("G00 G90 X").Append(startX.ToString(myStaticVar.MyFormat)).Append(" Y").AppendLine(startY.ToString(myStaticVar.MyFormat));
                }
				sb.AppendLine();
				// The plunge depth is -(imIn + LO) and is concatenated without MyFormat, unlike
				// the other coordinates.
				sb.Append("G01 Z " + (-imIn-LO) + " F"
					+ myConvertor.ToDecimal(FeedLab3.Text).ToString(myStaticVar.MyFormat)+ "\r\n");

				decimal dpv, curX, curY, cornerR;
                // The circle radius is half of XLen plus RO; YLen does not enter it.
                cornerR = XLen/ 2 + RO;
				if (startPoint == 1)
				{
					// For corner 1, curX ends at X1 + XLen/2, the circle's center X. G02 J then
					// cuts a full circle whose center is cornerR away in Y. With X1=Y1=0, XLen=50,
					// RO=2 and startY=-2, the center is (25, 25) and the radius is 27.
					curX = startX + Xcoef * (XLen/ 2 + tcl + tool.Dia/ 2);
					sb.Append("G01 X" + curX.ToString(myStaticVar.MyFormat)+"\r\n");
					sb.Append("G02 J" + (Ycoef * cornerR).ToString(myStaticVar.MyFormat) + "\r\n");
					if (thetaDeg > 0.0)
					{
						// The overlap end point lies thetaDeg around the circle from the entry:
						// R·sinθ along X and R·(1−cosθ) along Y. With R=27 and θ=30°, the offsets
						// are 13.5 and about 3.617.
						dpv = cornerR * (decimal)Math.Sin(Math.PI * thetaDeg/ 180.0);
						decimal dwt = cornerR - cornerR * (decimal)Math.Cos(Math.PI * thetaDeg/ 180.0);
						curX += Xcoef * dpv;
						curY = startY + Ycoef * dwt;
						sb.Append("G02 X" + curX.ToString(myStaticVar.MyFormat) + " Y" + curY.ToString(myStaticVar.MyFormat)
							+ " R" + cornerR.ToString(myStaticVar.MyFormat) + "\r\n");
						decimal H1 = startX + Xcoef * (XLen/ 2 + tcl + tool.Dia/ 2);
						decimal V1 = startY + Ycoef * (YLen/2 + RO);
						// (H1, V1) is the circle center, so tangentK is the slope of the radius to
						// the current point and perpenK is the slope of the tangent there. In the
						// 30° example, tangentK ≈ -1.732 and perpenK ≈ 0.577.
						decimal tangentK = (curY - V1)/(curX - H1);
						decimal perpenK = new decimal(-1)/tangentK;
                        curX = curX + Xcoef * tcl;
                        // The exit step moves tcl along X and |perpenK|·tcl along Y, which leaves
                        // the circle roughly along its tangent.
                        curY = curY + Ycoef * Math.Abs(perpenK * tcl);
                        sb.Append("G01 X" + curX.ToString(myStaticVar.MyFormat) + " Y" + curY.ToString(myStaticVar.MyFormat)+"\r\n");
					}
				}
				else
				{
					// Corner 3 mirrors corner 1. It enters along Y to Y1 + YLen/2 and cuts a
					// counter-clockwise full circle with G03 I, whose center is offset in X. The
					// overlap offsets swap, with 1−cosθ in X and sinθ in Y.
					curY = startY + Ycoef * (YLen/ 2 + tcl + tool.Dia/ 2);
					sb.Append("G01 Y" + curY.ToString(myStaticVar.MyFormat)+"\r\n");
					sb.Append("G03 I" + (Xcoef * cornerR).ToString(myStaticVar.MyFormat) + "\r\n");
					if (thetaDeg > 0.0)
					{
						dpv = cornerR - cornerR * (decimal)Math.Cos(Math.PI * thetaDeg / 180.0);
						decimal dwt = cornerR * (decimal)Math.Sin(Math.PI * thetaDeg/ 180.0);
						curX = startX + Xcoef * dpv;
						curY = curY + Ycoef * dwt;
						sb.Append("G03 X" + curX.ToString(myStaticVar.MyFormat) + " Y" + curY.ToString(myStaticVar.MyFormat)
							+ " R" + cornerR.ToString(myStaticVar.MyFormat) + "\r\n");
						decimal H1 = startX + Xcoef * (XLen/ 2 + RO);
						decimal V1 = startY + Ycoef * (YLen/2 + tcl + tool.Dia/ 2);
						decimal tangentK = (curY - V1)/(curX - H1);
						decimal perpenK = new decimal(-1)/tangentK;
						curX = curX + Xcoef * tcl;
						curY = curY + Ycoef * Math.Abs(perpenK * tcl);
                        sb.Append("G01 X" + curX.ToString(myStaticVar.MyFormat) + " Y" + curY.ToString(myStaticVar.MyFormat) + "\r\n");
					}
				}
				// Each work coordinate ends with a rapid back to the machine's initial start Z, so
				// the next coordinate's rapid to the start point happens above the part.
				sb.Append("G00 Z" + machine.IniStartZ.ToString(myStaticVar.MyFormat) + "\r\n");
			}
			return sb.ToString();
		}
	
		/// <summary>
		/// Emits a rectangular chamfer path around the part, offset RO outside every edge, once per
		/// work coordinate, with the same LO depth check and plunge as the circle version.
		/// </summary>
		private string GenChamfRectangularGcode(int startPoint, 
			decimal startX, decimal startY, decimal Xcoef, decimal Ycoef, 
			decimal XLen, decimal YLen, decimal tcl, BasicTool tool, 
			string TWorT, string TnOrPn, string TWorTWait, 
			string TnOrPnWait, decimal RO)
		{
			StringBuilder sb = new StringBuilder();
            string tlID;
            if (T3IsCMTlAssm)
            {
                Tool tlAssmObj = (Tool)tool;
                tlID = tlAssmObj.AsgndTlID;
            }
            else
            {
                tlID = tool.ToolID;
            }
            decimal LO = myConvertor.ToDecimal(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("ChamfMillData", "LO", "ToolID", tlID), myStaticVar.ConnStrTWMDB));
            decimal imIn = myConvertor.ToDecimal(ZBoxEx3.Text);
            if (imIn > LO)
            {
                throw new Exception("Chamfer milling z depth should not be larger than LO value!");
            }
			sb.AppendLine();
			sb.AppendLine("(CHAMFER MILLING)");
			machine.GenTlChgM07CoolingGcode(TWorT, TnOrPn, TWorTWait, TnOrPnWait, sb, tool);
            for (int i = 0; i < WCSList.Count; i++)
            {
                sb.AppendLine();
                sb.AppendLine("(WORK COORDINATE)");
                sb.AppendLine(WCSList[i].Gcode);
                // Spindle start and the length-offset line go out only for the first coordinate;
                // later ones only rapid to the start point in XY.
                if (i == 0)
                {
                    GenSpdM3M4G43HandZ(sb, tool, startX, startY, TnOrPn, 
                        new decimal(0), SpeedLab3.Text);
                    sb.AppendLine();
                }
                else
                {
                    sb.Append("G00 G90 X").Append(startX.ToString(myStaticVar.MyFormat)).Append(" Y").AppendLine(startY.ToString(myStaticVar.MyFormat));
                }
                sb.Append("G01 Z ").Append(-imIn-LO).Append(" F")
					.AppendLine(myConvertor.ToDecimal(FeedLab3.Text).ToString(myStaticVar.MyFormat));
				decimal curX, curY;
				if (startPoint == 1)
				{
                    // Corner 1 traces X, Y, X, Y. With X1=Y1=0, XLen=100, YLen=60, RO=2, Dia=10
                    // and tcl=0.5, the path runs from (-5.5, -2) to X102, then Y62, then X-2, and
                    // ends at Y-2.5, tcl past the starting edge.
                    curX = startX + Xcoef * (XLen + tcl + tool.Dia / 2 + RO);
					sb.Append("G01 X" + curX.ToString(myStaticVar.MyFormat)+"\r\n");
                    curY = startY + Ycoef * (YLen + 2 * RO);
					sb.Append("G01 Y" + curY.ToString(myStaticVar.MyFormat)+"\r\n");
                    curX = curX - Xcoef * (XLen + 2 * RO);
					sb.Append("G01 X" + curX.ToString(myStaticVar.MyFormat)+"\r\n");
                    curY = startY - Ycoef * tcl;
                    sb.Append("G01 Y" + curY.ToString(myStaticVar.MyFormat)+"\r\n");
				}
				else
				{
                    // Corner 3 traces the same rectangle in Y, X, Y, X order. It ends at X1 − RO −
                    // tcl, just past the starting edge.
                    curY = startY + Ycoef * (YLen + tcl + tool.Dia / 2 + RO);
					sb.Append("G01 Y" + curY.ToString(myStaticVar.MyFormat)+"\r\n");
                    curX = startX + Xcoef * (XLen + 2 * RO);
					sb.Append("G01 X" + curX.ToString(myStaticVar.MyFormat)+"\r\n");
                    curY = curY - Ycoef * (YLen + 2 * RO);
					sb.Append("G01 Y" + curY.ToString(myStaticVar.MyFormat)+"\r\n");
                    curX = startX - Xcoef * tcl;
                    sb.Append("G01 X" + curX.ToString(myStaticVar.MyFormat) + "\r\n");
				}
				sb.Append("G00 Z" + machine.IniStartZ.ToString(myStaticVar.MyFormat) + "\r\n");
			}
			return sb.ToString();
		}

		/// <summary>
		/// Sets startPt for face milling from path type, spindle direction, MillType and, for MfPxy
		/// only, the moveDirection field (0 is forward). Unmatched combinations leave startPt
		/// unchanged.
		/// </summary>
		private void GetStartLocation(BasicTool tool, string pathType)
		{
			string tlID;
			// Face milling checks the T1 assembly flags, where the chamfer lookup checks
			// T3IsCMTlAssm.
			if (T1IsBinTlAssm || T1IsCMTlAssm)
			{
                Tool tlAssmObj = (Tool)tool;
                tlID = tlAssmObj.AsgndTlID;
			}
			else
			{
				tlID = tool.ToolID;
			}
			string millType = myConvertor.ToString(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("TlClearance", "MillType", "ToolID", tlID), myStaticVar.ConnStrTWMDB));
			if (pathType == FaceMillPathType.MfPxy)
			{
				// In MfPxy, clockwise climb and counter-clockwise standard share corners 1 and 4,
				// and the other two pairings use 2 and 3. Forward picks the first of each pair.
				if (tool.SpdlCW == true)
				{
					if (millType == MillTypeEnum.Climb.ToString())
					{
						if (moveDirection == 0)//forward
						{
							startPt = 1;
						}
						else //backward
						{
							startPt = 4;
						}
					}
					else if (millType == MillTypeEnum.Standard.ToString())
					{
						if (moveDirection == 0)//forward
						{
							startPt = 2;
						}
						else //backward
						{
							startPt = 3;
						}
					}
				}
				else
				{
					if (millType == MillTypeEnum.Climb.ToString())
					{
						if (moveDirection == 0)//forward
						{
							startPt = 2;
						}
						else //backward
						{
							startPt = 3;
						}
					}
					else if (millType == MillTypeEnum.Standard.ToString())
					{
						if (moveDirection == 0)//forward
						{
							startPt = 1;
						}
						else //backward
						{
							startPt = 4;
						}
					}
				}
			}
			else if (pathType == FaceMillPathType.MfSxy)
			{
				// MfSxy only ever chooses between corners 1 and 2.
				if (tool.SpdlCW == true)
				{
					if (millType == MillTypeEnum.Climb.ToString())
					{
						startPt = 1;
					}
					else if (millType == MillTypeEnum.Standard.ToString())
					{
						startPt = 2;
					}
				}
				else
				{
					if (millType == MillTypeEnum.Climb.ToString())
					{
						startPt = 2;
					}
					else if (millType == MillTypeEnum.Standard.ToString())
					{
						startPt = 1;
					}
				}
			}
			return;
		}
		/// <summary>
		/// GetStartLocation must run first, because it writes the startPt field that is then passed
		/// on as the start point.
		/// </summary>
		private string GenGcodeByStartLoc(bool IsSecondTl, bool IsOnlyFirst, BasicTool tool, 
			decimal cutDia, string TWorT, string TnOrPn, string TWorTWait, 
			string TnOrPnWait, decimal percentDia, string pathType)
		{
			GetStartLocation(tool, pathType);
			return GenGCodeByHomePos(IsSecondTl, IsOnlyFirst, startPt, tool, 
				cutDia, TWorT, TnOrPn, TWorTWait, TnOrPnWait, percentDia, pathType);
		}

		/// <summary>
		/// Turns a corner code 1–4 into absolute start coordinates and returns the multi-path or
		/// spiral facing program for the first, only-first or second tool. The result is empty when
		/// pathType matches neither type.
		/// </summary>
		private string GenGCodeByHomePos(bool IsSecondTl, bool IsOnlyFirst, 
			int startPoint, BasicTool tool, decimal cutDia, string TWorT, string TnOrPn, 
			string TWorTWait, string TnOrPnWait, decimal percentDia, string pathType)
		{
			decimal X1 = myConvertor.ToDecimal(X1BoxEx.Text);
			decimal Y1 = myConvertor.ToDecimal(Y1BoxEx.Text);
			decimal Xcoef, Ycoef;
			decimal startX = new decimal(0); //coordinates of home position
			decimal startY = new decimal(0);
			decimal Tcl = myConvertor.ToDecimal(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("TlClearance", "Tcl", "ToolID", tool.ToolID), myStaticVar.ConnStrTWMDB));
			if (Tcl <= decimal.Zero)
			{
				if (myStaticVar.UnitType == "inch")
				{
					Tcl = new decimal(5, 0, 0, false, 1);
				}
				else
				{
					Tcl = new decimal(127, 0, 0, false, 1);
				}
			}
			decimal XLen = myConvertor.ToDecimal(XLenLab.Text);
			decimal YLen = myConvertor.ToDecimal(YLenLab.Text);
			if (machine.Hminus) //horizontal minus
				Xcoef = new decimal(-1);
			else //+
				Xcoef = new decimal(1);
			if (machine.Vminus) //vertical minus
				Ycoef = new decimal(-1);
			else //+
				Ycoef = new decimal(1);	
			// r is the cutter width engaged per pass, the cutter diameter times percentDia.
			decimal r = cutDia * percentDia;
			switch (startPoint)
			{ 
				// When the part is wider than r, the tool center sits cutDia·(percentDia − 0.5)
				// inside the edge, so percentDia of the diameter overlaps the part. For example,
				// cutDia=50 and percentDia=0.7 give an offset of 10. A part no wider than r
				// instead starts at YLen − cutDia/2 + lowerCoef.
				case 1: //left-top
					startX = Xcoef * X1 - Xcoef * (tool.Dia/ 2 + Tcl);
					if (YLen <= r)
					{
						startY = Ycoef * Y1 + Ycoef * (YLen - cutDia/ 2 + lowerCoef);
					}
					else
					{
						startY = Ycoef * Y1 + Ycoef * (cutDia * (percentDia - new decimal(5, 0, 0, false, 1)));
					}
					break;
				case 2: //left-bottom
					startX = Xcoef * X1 - Xcoef * (tool.Dia/ 2 + Tcl);
					if (YLen <= r)
					{
						startY = Ycoef * Y1 + Ycoef * (cutDia/ 2 - lowerCoef);
					}
					else
					{
						startY = Ycoef * Y1 + Ycoef * (YLen - (percentDia - new decimal(5, 0, 0, false, 1)) * cutDia);
					}
					break;
				// Corners 3 and 4 place the tool clear of the part in Y and apply the same width
				// test along X.
				case 3: //right-bottom
					if (XLen <= r)
					{
						startX = Xcoef * X1 + Xcoef * (XLen - cutDia/ 2 + lowerCoef);
					}
					else
					{
						startX = Xcoef * X1 + Xcoef * (cutDia * (percentDia - new decimal(5, 0, 0, false, 1)));
					}
					startY = Ycoef * Y1 - Ycoef * (tool.Dia/2 + Tcl);
					break;
				case 4: //right-top
					if (XLen <= r)
					{
						startX = Xcoef * X1 + Xcoef * (cutDia/ 2 - lowerCoef);
					}
					else
					{
						startX = Xcoef * X1 + Xcoef * (XLen - cutDia * (percentDia - new decimal(5, 0, 0, false, 1)));
					}
					startY = Ycoef * Y1 - Ycoef * (tool.Dia/2 + Tcl);
					break;
			}
			string ret;
			ret = "";
			if (pathType == FaceMillPathType.MfPxy)
			{
				// IsSecondTl is tested before IsOnlyFirst, so it wins when both are true.
				if (IsSecondTl)
				{
					ret = GenSecondTlMuiltPathFacingGcodeFn(startPoint, startX, startY, Xcoef,
						Ycoef, XLen, YLen, Tcl, tool, cutDia, TWorT, TnOrPn, TWorTWait, 
						TnOrPnWait, percentDia);
				}
				else if (IsOnlyFirst)
				{
					ret = GenOnlyFirstTlMuiltPathFacingGcodeFn(startPoint, startX, startY, Xcoef,
						Ycoef, XLen, YLen, Tcl, tool, cutDia, TWorT, TnOrPn, TWorTWait, 
						TnOrPnWait, percentDia);
				}
				else
				{
					ret = GenFirstTlMuiltPathFacingGcodeFn(startPoint, startX, startY, Xcoef,
						Ycoef, XLen, YLen, Tcl, tool, cutDia, TWorT, TnOrPn, TWorTWait, 
						TnOrPnWait, percentDia);
				}
			}
			else if (pathType == FaceMillPathType.MfSxy)
			{
				if (IsSecondTl)
				{
					ret = GenSecondTlSpiralPathFacingGcodeFn(startPoint, startX, startY, Xcoef,
						Ycoef, XLen, YLen, Tcl, tool, cutDia, TWorT, TnOrPn, TWorTWait, 
						TnOrPnWait, percentDia);
				}
				else if (IsOnlyFirst)
				{
					ret = GenOnlyFirstTlSpiralPathFacingGcodeFn(startPoint, startX, startY, Xcoef,
						Ycoef, XLen, YLen, Tcl, tool, cutDia, TWorT, TnOrPn, TWorTWait, 
						TnOrPnWait, percentDia);
				}
				else
				{
					ret = GenFirstTlSpiralPathFacingGcodeFn(startPoint, startX, startY, Xcoef,
						Ycoef, XLen, YLen, Tcl, tool, cutDia, TWorT, TnOrPn, TWorTWait, 
						TnOrPnWait, percentDia);
				}
			}
			return ret;
		}

		/// <summary>
		/// Emits the finishing pass for the second tool. The heading and tool change are always
		/// written, but passes are generated only when LastCutBoxEx holds a positive value.
		/// </summary>
		private string GenSecondTlMuiltPathFacingGcodeFn(int startPoint, 
			decimal startX, decimal startY, decimal Xcoef, decimal Ycoef, 
			decimal XLen, decimal YLen, decimal tcl, BasicTool tool, 
			decimal cutDia, string TWorT, string TnOrPn, string TWorTWait, 
			string TnOrPnWait, decimal PercentDia)
		{
			StringBuilder sb = new StringBuilder();
            sb.AppendLine();
			sb.AppendLine("(FINISH FACE MILLING)");
			machine.GenTlChgM07CoolingGcode(TWorT, TnOrPn, TWorTWait, TnOrPnWait, sb, tool);
			decimal displacement = myConvertor.ToDecimal(LastCutBoxEx.Text); 
			decimal lastCutDepth = myConvertor.ToDecimal(LastCutBoxEx.Text);
			if (lastCutDepth > new decimal(0))
			{
				displacement = displacement  - lastCutDepth;
                // cutNo is a form field shared with the first-tool generators, and it is raised
                // once for the finishing pass, not once per work coordinate.
                cutNo = cutNo + 1;
                for (int i = 0; i < WCSList.Count; i++)
                {
                    sb.AppendLine();
                    sb.AppendLine("(WORK COORDINATE)");
                    sb.AppendLine(WCSList[i].Gcode);
                    if (i == 0)
                    {
                        // Only the first work coordinate gets spindle start and length offset, at
                        // Z2Lab's height above the initial start Z.
                        GenSpdM3M4G43HandZ(sb, tool, startX, startY, TnOrPn, 
                            myConvertor.ToDecimal(Z2Lab.Text), SpeedLab2.Text);
                    }
                    sb.AppendLine();
                    bool writeG1;
                    // writeG1 is true only for the first coordinate; the pass generators receive
                    // it to decide their first move.
                    if (i == 0)
                    {
                        writeG1 = true;
                    }
                    else
                    {
                        writeG1 = false;
                    }
                    // A positive RapidFeed on the tool selects the variant that uses rapid feed
                    // between passes.
                    if (tool.RapidFeed > new decimal(0))
                    {
                        MultPathFaceMillWithRapidFdFn(writeG1, displacement, sb, cutNo, startPoint, 
                            startX, startY, Xcoef, Ycoef, XLen, YLen, tcl, tool, cutDia, 
                            PercentDia, myConvertor.ToDecimal(FeedLab2.Text));
                    }
                    else
                    {
                        MultiPathFacingMillingFn(writeG1, displacement, sb, cutNo, startPoint, 
                            startX, startY, Xcoef, Ycoef, XLen, YLen, tcl, tool, cutDia, 
                            PercentDia, myConvertor.ToDecimal(FeedLab2.Text));
                    }
                }
            }
			return sb.ToString();
		}

		/// <summary>
		/// Writes spindle speed and direction, a rapid to the start XY, the length-offset move to
		/// IniStartZ + zcut with optional flood coolant, and an optional clearance line.
		/// </summary>
		private void GenSpdM3M4G43HandZ(StringBuilder sb, BasicTool tool, 
			decimal startX, decimal startY, string TnOrPn, decimal zcut, String speed)
		{
            sb.Append("S").Append(speed);
			if (tool.SpdlCW == false)
			{
				sb.AppendLine(" M04");
			}
			else
			{
				sb.AppendLine(" M03");
			}
			sb.Append("G00 G90 X").Append(startX.ToString(myStaticVar.MyFormat)).Append(" Y").AppendLine(startY.ToString(myStaticVar.MyFormat));
			// The dialog reopens until IniStartZ is set to a nonzero value, so generation blocks
			// here until the user provides it.
			while (machine.IniStartZ == new decimal(0))
			{
				MessageBox.Show("Please setup the initial starting point Z value first!");
				CaldeVo.MachineStatus.IniStartZFrm frm = new CaldeVo.MachineStatus.IniStartZFrm(machine);
				frm.ShowDialog(this);
				frm.Dispose();
			}
			decimal z2 = machine.IniStartZ + zcut;
			// A positive machine OffsetConst selects G44, and anything else selects G43.
			if (machine.OffsetConst > decimal.Zero)
			{
				sb.Append("G44");
			}
			else
			{
				sb.Append("G43");
			}
			sb.Append(" H").Append(TnOrPn).Append(" Z").Append(z2.ToString(myStaticVar.MyFormat));
			if (tool.FloodCool == true)
			{
				sb.AppendLine(" M08");
			}
			else
			{
				sb.AppendLine();
			}
			// A nonzero zcut adds a Z move to zcut plus 0.1 in inch or 2.54 otherwise. For
			// example, zcut=3 in inch units writes Z3.1.
			if (zcut != decimal.Zero)
			{
				decimal clrnc; 
				if (myStaticVar.UnitType == "inch") 
				{ 
					clrnc = new decimal(1, 0, 0, false, 1);
				}
				else
				{
					clrnc = new decimal(254, 0, 0, false, 2);
				}
				decimal z3 = zcut + clrnc;
				sb.Append("Z").AppendLine(z3.ToString(myStaticVar.MyFormat));//+0.1 is for clearance
			}
			
		}
		
		/// <summary>
		/// Emits the first roughing pass for every work coordinate. On return, z holds the stock to
		/// remove minus firstCutZ, and cutNo is one higher.
		/// </summary>
		private void FirstCutGcode(StringBuilder sb, decimal firstCutZ, ref decimal z, ref int cutNo, 
			int startPoint, decimal startX, decimal startY, decimal Xcoef, decimal Ycoef, 
			decimal XLen, decimal YLen, decimal tcl, BasicTool tool, 
			decimal cutDia, string TWorT, string TnOrPn, decimal PercentDia)
		{
			for (int i = 0; i < WCSList.Count; i++)
			{
				sb.AppendLine();
				sb.AppendLine("(WORK COORDINATE)");
				sb.AppendLine(WCSList[i].Gcode);
				// z is recomputed per coordinate as stock thickness minus finished thickness, so
				// each coordinate cuts at the same level. For example, 10 − 7 = 3 and a first cut
				// of 1 leaves z=2.
				z = myConvertor.ToDecimal(ThickABoxEx.Text) - myConvertor.ToDecimal(FinishedThickBoxEx.Text);
				if (i == 0)
				{
					GenSpdM3M4G43HandZ(sb, tool, startX, startY, TnOrPn, z, SpeedLab1.Text);
				}
				// cutNo counts depth passes, not coordinates, so it rises only on the first
				// coordinate.
				if (i == 0) cutNo++;
				sb.AppendLine();
				z = z - firstCutZ;
				bool writeG1;
				if (i == 0)
				{
					writeG1 = true;
				}
				else
				{
					writeG1 = false;
				}
				// The path type comes from ActionLab1's text, not from a parameter.
				string StrPathType = ActionLab1.Text;
				if (StrPathType == FaceMillPathType.MfPxy)
				{
					if (tool.RapidFeed > new decimal(0))
					{
						MultPathFaceMillWithRapidFdFn(writeG1, z, sb, cutNo, startPoint, 
							startX, startY, Xcoef, Ycoef, XLen, YLen, tcl, tool, cutDia, 
							PercentDia, myConvertor.ToDecimal(FeedLab1.Text));
					}
					else
					{
						MultiPathFacingMillingFn(writeG1, z, sb, cutNo, startPoint, 
							startX, startY, Xcoef, Ycoef, XLen, YLen, tcl, tool, cutDia, 
							PercentDia, myConvertor.ToDecimal(FeedLab1.Text));
					}
				}
				else if (StrPathType == FaceMillPathType.MfSxy)
				{
					if (tool.RapidFeed > new decimal(0))
					{
						SpiralPathFaceMillWithRapidFdFn(writeG1, z, sb, cutNo, startPoint, 
							startX, startY, Xcoef, Ycoef, XLen, YLen, tcl, tool, cutDia, 
							PercentDia, myConvertor.ToDecimal(FeedLab1.Text));
					}
					else
					{
						SpiralPathFacingMillingFn(writeG1, z, sb, cutNo, startPoint, 
							startX, startY, Xcoef, Ycoef, XLen, YLen, tcl, tool, cutDia, 
							PercentDia, myConvertor.ToDecimal(FeedLab1.Text));
					}
				}
			}
		}

		/// <summary>
		/// Adds one final pass of inputZ depth when it is positive, lowering the caller's z and
		/// cutNo through ref; zero or negative input emits nothing.
		/// </summary>
		private void GenRemainingOrLastGcode(StringBuilder sb, bool writeG1, ref decimal z, ref int cutNo, string inputZ,
			int startPoint, decimal startX, decimal startY, decimal Xcoef, decimal Ycoef, 
			decimal XLen, decimal YLen, decimal tcl, BasicTool tool, 
			decimal cutDia, decimal PercentDia, decimal feed)
		{
			decimal remainZ = myConvertor.ToDecimal(inputZ);
			if (remainZ > new decimal(0))
			{
				z = z - remainZ;
				cutNo = cutNo + 1;
				GenWCScodeFn(sb, writeG1, z, cutNo, startPoint, startX, startY, 
					Xcoef, Ycoef, XLen, YLen, tcl, tool, cutDia, PercentDia, feed); 
			}
		}

		/// <summary>
		/// Emits the first tool's multi-path facing program in one of three modes. With a first cut
		/// it runs the first pass, CutNoLab passes of Emax1, then the remainder. With no first cut
		/// but a positive CutNoLab, it runs Emax1 passes from the full stock, then the remainder.
		/// With neither, it runs only the remainder as a first pass.
		/// </summary>
		private string GenFirstTlMuiltPathFacingGcodeFn(int startPoint, 
			decimal startX, decimal startY, decimal Xcoef, decimal Ycoef, 
			decimal XLen, decimal YLen, decimal tcl, BasicTool tool, 
			decimal cutDia, string TWorT, string TnOrPn, string TWorTWait, 
			string TnOrPnWait, decimal PercentDia)
		{
			StringBuilder sb = new StringBuilder();
			GenHeadCodes(sb, tool, TWorT, TnOrPn, TWorTWait, TnOrPnWait); 
			decimal firstCutZ = myConvertor.ToDecimal(FirstCutLab.Text);
			decimal z = decimal.Zero;
			if (firstCutZ > decimal.Zero)
			{
				FirstCutGcode(sb, firstCutZ, ref z, ref cutNo, startPoint, 
					startX, startY, Xcoef, Ycoef, XLen, YLen, tcl, tool, 
					cutDia, TWorT, TnOrPn, PercentDia);
				// These passes pass writeG1 false, because FirstCutGcode already wrote the opening
				// moves.
				int cutN = myConvertor.ToInt16(CutNoLab.Text);
				for (int i = 0; i < cutN; i++)
				{
					z = z - Emax1;
					cutNo++;
					GenWCScodeFn(sb, false, z, cutNo, startPoint, startX, startY, 
						Xcoef, Ycoef, XLen, YLen, tcl, tool, 
						cutDia, PercentDia, myConvertor.ToDecimal(FeedLab1.Text));
				}
				GenRemainingOrLastGcode(sb, false, ref z, ref cutNo, RemainCutLab.Text, startPoint, 
					startX, startY, Xcoef, Ycoef, XLen, YLen, tcl, tool, 
					cutDia, PercentDia, myConvertor.ToDecimal(FeedLab1.Text));
			}
			else if (CaldeVo.Common.myConvertor.ToInt16(CutNoLab.Text) > 0)
			{
				// Example: with stock 5, Emax1 2, CutNoLab 2 and remainder 1, z goes 5 → 3 → 1 →
				// 0.
				int cutN = CaldeVo.Common.myConvertor.ToInt16(CutNoLab.Text);
				decimal z1 = myConvertor.ToDecimal(ThickABoxEx.Text) - myConvertor.ToDecimal(FinishedThickBoxEx.Text);
				z = z1;
				for (int i = 0; i < cutN; i++)
				{
					z = z - Emax1;
					cutNo = cutNo + 1;
                    for (int j = 0; j < WCSList.Count; j++)
                    {
                        // With several work coordinates, every pass repeats each coordinate
                        // header. With one coordinate, the header is written only on the first
                        // cut, since that coordinate stays active.
                        if (WCSList.Count > 1)
                        {
                            sb.AppendLine();
                            sb.AppendLine("(WORK COORDINATE)");
                            sb.AppendLine(WCSList[j].Gcode);
                        }
                        else if (cutNo == 1)
                        {
                            sb.AppendLine();
                            sb.AppendLine("(WORK COORDINATE)");
                            sb.AppendLine(WCSList[j].Gcode);
                        }
                        // Spindle start and the first-move flag apply only to the very first pass
                        // on the first coordinate.
                        if (i == 0 && j == 0)
                        {
                            GenSpdM3M4G43HandZ(sb, tool, startX, startY, TnOrPn, z1, SpeedLab1.Text);
                        }
                        sb.AppendLine();
                        bool writeG1;
                        if (i == 0 && j == 0)
                        {
                            writeG1 = true;
                        }
                        else
                        {
                            writeG1 = false;
                        }
                        if (tool.RapidFeed > new decimal(0))
                        {
                            MultPathFaceMillWithRapidFdFn(writeG1, z, sb, cutNo, startPoint, startX, 
                                startY, Xcoef, Ycoef, XLen, YLen, tcl, tool, cutDia, PercentDia, 
                                myConvertor.ToDecimal(FeedLab1.Text));
                        }
                        else
                        {
                            MultiPathFacingMillingFn(writeG1, z, sb, cutNo, startPoint, 
                                startX, startY, Xcoef, Ycoef, XLen, YLen, tcl, tool, cutDia, 
                                PercentDia, myConvertor.ToDecimal(FeedLab1.Text));
                        }
                    }
				}
				GenRemainingOrLastGcode(sb, false, ref z, ref cutNo, RemainCutLab.Text, startPoint, 
					startX, startY, Xcoef, Ycoef, XLen, YLen, tcl, tool, cutDia, 
					PercentDia, myConvertor.ToDecimal(FeedLab1.Text));
			}
			else if (CaldeVo.Common.myConvertor.ToDecimal(RemainCutLab.Text) > new decimal(0))
			{
				// This mode treats the remainder as the only cut and reuses FirstCutGcode, so z
				// ends at stock minus remainder.
				FirstCutGcode(sb, System.Convert.ToDecimal(RemainCutLab.Text), ref z, ref cutNo, startPoint, 
					startX, startY, Xcoef, Ycoef, XLen, YLen, tcl, tool, cutDia, TWorT, TnOrPn, PercentDia);
			}
			return sb.ToString();
		}
	}
}

/*
 * Turns the rows of the dgv1 grid into G-code text appended to the shared gcode builder.
 * Gen_Cavity_ORB_Tap_Codes reads each row, sorts it by name prefix, and passes each list to a
 * grouping method. The grouping method splits rows by name and by depth (or by LS value for SUN
 * names), then calls GenGcode_Cavity_ORB_TAP once per group. The drill helpers keep a diameter
 * list in ascending order, fill in intermediate pilot diameters and attach each row's XYZ to them.
 * The *ModFn writers look up feed and speed, then emit a tool change, a canned cycle at the first
 * point, XY moves for the rest, piece repeats and a retract.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;
using CaldeVo.Common;

namespace CaldeVo.Mainpage
{
	public partial class GCodeGeneratorFrm : CaldeVo.Common.MyBaseForm
	{
		#region Methods


		/// <summary>
		/// Maps a SUN model name to a fixed default decimal value, matched exactly and
		/// case-sensitively; any name not listed returns 0.
		/// </summary>
		private decimal SunCavityDfltLS(string modeName)
		{
			decimal retval = 0M;

			switch (modeName) {
				case "SUN T-8A":
				case "SUN T-9A":
					retval = .016M;
					break;
				case "SUN T-3A":
				case "SUN T-5A":
				case "SUN T-10A":
				case "SUN T-13A":
				case "SUN T-16A":
				case "SUN T-18A":
				case "SUN T-32A":
				case "SUN T-33A":
				case "SUN T-34A":
				case "SUN T-162A":
					retval = .031M;
					break;
				case "SUN T-163A":
					retval = .609M;
					break;
				case "SUN T-11A":
					retval = .688M;
					break;
				case "SUN T-2A":
					retval = .719M;
					break;
				case "SUN T-17A":
				case "SUN T-53A":
					retval = .906M;
					break;
				case "SUN T-52A":
					retval = .971M;
					break;
				case "SUN T-19A":
				case "SUN T-54A":
					retval = 1.156M;
					break;
				case "SUN T-61A":
					retval = 1.188M;
					break;
				case "SUN T-22A":
				case "SUN T-62A":
					retval = 1.312M;
					break;
				case "SUN T-23A":
				case "SUN T-63A":
					retval = 1.625M;
					break;
				case "SUN T-24A":
				case "SUN T-64A":
					retval = 2.0M;
					break;
			}

			return retval;
		}

		private void Gen_Cavity_ORB_Tap_Codes()
		{
			// Rows are routed by prefix in a fixed order, so any name starting with "C" goes to
			// the cavity list first. A name matching none of the four prefixes produces no code.
			try {
				List<ModeData> CavList = new List<ModeData>();
				List<ModeData> ORBList = new List<ModeData>();
				List<ModeData> SunList = new List<ModeData>();
				List<ModeData> TapList = new List<ModeData>();

				ModeData _modeData;

				// The last grid row is left out, so a grid with five rows yields four ModeData
				// entries. Empty optional cells in columns 6 to 8 become 0 rather than failing
				// conversion.
				for (int i = 0; i < dgv1.RowCount - 1; i++) {
					_modeData = new ModeData();
					_modeData.Dia = myConvertor.ToDecimal(dgv1[1, i].Value);
					_modeData.X = myConvertor.ToDecimal(dgv1[2, i].Value);
					_modeData.Y = myConvertor.ToDecimal(dgv1[3, i].Value);
					_modeData.Z = myConvertor.ToDecimal(dgv1[4, i].Value);
					_modeData.Name = dgv1[5, i].Value.ToString();
					
	                if (dgv1[6, i].Value != null && dgv1[6, i].Value.ToString() != "") {
						_modeData.CB_Dia = myConvertor.ToDecimal(dgv1[6, i].Value);
					} else {
						_modeData.CB_Dia = 0.0M;
					}

					if (dgv1[7, i].Value != null && dgv1[7, i].Value.ToString() != "") {
						_modeData.CB_DP = myConvertor.ToDecimal(dgv1[7, i].Value);
					} else {
						_modeData.CB_DP = 0.0M;
					}

	                if (dgv1[8, i].Value != null && dgv1[8, i].Value.ToString() != "") {
						_modeData.LSorTapDp = myConvertor.ToDecimal(dgv1[8, i].Value);
					} else {
						_modeData.LSorTapDp = 0.0M;
					}
					
	                _modeData.Chamfer = myConvertor.ToBool(dgv1[9, i].Value);

					if (_modeData.Name.StartsWith("C")) {
						CavList.Add(_modeData);
					} else if (_modeData.Name.StartsWith("SAE")) {
						ORBList.Add(_modeData);
					} else if (_modeData.Name.StartsWith("SUN")) {
						SunList.Add(_modeData);
					} else if (_modeData.Name.StartsWith("TAP")) {
						TapList.Add(_modeData);
					}
				}

				// Output order is fixed: cavities, then SAE/ORB, then SUN, then TAP. This order
				// carries into the gcode text.
				GenModeGcode(CavList);
				GenModeGcode(ORBList);

				GenSunCavModeGcode(SunList);
				GenModeGcode(TapList);
			} catch {
				throw;
			}
		}

		/// <summary>
		/// Groups rows first by distinct name and then by distinct CB_DP, both in first-seen order.
		/// Example: rows A@.5, A@.5, A@.75, B@.5 give three calls: (A, 2 rows, 0), (A, 1 row, 1),
		/// (B, 1 row, 0).
		/// </summary>
		private void GenModeGcode(List<ModeData> CavList)
		{
			// Initial Names
			List<string> cvNameList = new List<string>();

			// Builds the distinct-name list with a linear scan; the flag named add actually means
			// "already present".
			for (int i = 0; i < CavList.Count; i++) {
				string n = CavList[i].Name;
				bool add = false;

				for (int u = 0; u < cvNameList.Count; u++) {
					if (cvNameList[u] == n) {
						add = true;
					}
				}

				if (!add)
					cvNameList.Add(n);
			}
	        	
			if (cvNameList.Count > 0) {
				// cvNameList has all the distinct cavity names
				for (int i = 0; i < cvNameList.Count; i++) {
					string name = cvNameList[i];

					// Get the Distinct Depth For Each Cavity Name
					List<decimal> DistDep = new List<decimal>();

					for (int i2 = 0; i2 < CavList.Count; i2++) {
						if (CavList[i2].Name == name) {
							decimal dep = CavList[i2].CB_DP;
							bool add = false;

							for (int u = 0; u < DistDep.Count; u++) {
								if (DistDep[u] == dep) {
									add = true;
								}
							}

							if (!add)
								DistDep.Add(dep);
						}
					}

					for (int i2 = 0; i2 < DistDep.Count; i2++) {
						decimal dep = DistDep[i2];

						// Create The XY
						List<ModeData> modeList = new List<ModeData>();

						// Each group gets freshly built ModeData objects holding copies of the
						// fields, so the callee works on its own instances rather than on entries
						// of CavList.
						for (int i3 = 0; i3 < CavList.Count; i3++) {
							if (CavList[i3].Name == name && CavList[i3].CB_DP == dep) {
								ModeData _md = new ModeData();
								_md.CB_Dia = CavList[i3].CB_Dia;
								_md.CB_DP = CavList[i3].CB_DP;
								_md.LSorTapDp = CavList[i3].LSorTapDp;
								_md.Chamfer = CavList[i3].Chamfer;
								_md.Dia = CavList[i3].Dia;
								_md.Name = CavList[i3].Name;
								_md.X = CavList[i3].X;
								_md.Y = CavList[i3].Y;
								_md.Z = CavList[i3].Z;
								modeList.Add(_md);
							}
						}

						// i2 is the index of this depth within the current name, not a global
						// counter, so it restarts at 0 for each new name.
						GenGcode_Cavity_ORB_TAP(modeList, name, i2);
					}
				}
			}
		}

		/// <summary>
		/// Same grouping as GenModeGcode, except the second key is LSorTapDp instead of CB_DP. SUN
		/// rows that share a name but have different LS values are emitted as separate groups.
		/// </summary>
		private void GenSunCavModeGcode(List<ModeData> CavList)
		{
			// Initial Names
			List<string> cvNameList = new List<string>();

			for (int i = 0; i < CavList.Count; i++) {
				string n = CavList[i].Name;
				bool add = false;

				for (int u = 0; u < cvNameList.Count; u++) {
					if (cvNameList[u] == n) {
						add = true;
					}
				}

				if (!add)
					cvNameList.Add(n);
			}
			
			if (cvNameList.Count > 0) {
				// cvNameList has all the distinct cavity names
				for (int i = 0; i < cvNameList.Count; i++) {
					string name = cvNameList[i];

					// Get the Distinct LS for Each Sun Name
					List<decimal> DistLS = new List<decimal>();

					for (int i2 = 0; i2 < CavList.Count; i2++) {
						if (CavList[i2].Name == name) {
							decimal ls = CavList[i2].LSorTapDp;
							bool add = false;

							for (int u = 0; u < DistLS.Count; u++) {
								if (DistLS[u] == ls) {
									add = true;
								}
							}

							if (!add)
								DistLS.Add(ls);
						}
					}

					for (int i2 = 0; i2 < DistLS.Count; i2++) {
						decimal ls = DistLS[i2];

						// Create The XY
						List<ModeData> modeList = new List<ModeData>();

						for (int i3 = 0; i3 < CavList.Count; i3++) {
							if (CavList[i3].Name == name && CavList[i3].LSorTapDp == ls) {
								ModeData _md = new ModeData();
								_md.CB_Dia = CavList[i3].CB_Dia;
								_md.CB_DP = CavList[i3].CB_DP;
								_md.LSorTapDp = CavList[i3].LSorTapDp;
								_md.Chamfer = CavList[i3].Chamfer;
								_md.Dia = CavList[i3].Dia;
								_md.Name = CavList[i3].Name;
								_md.X = CavList[i3].X;
								_md.Y = CavList[i3].Y;
								_md.Z = CavList[i3].Z;
								modeList.Add(_md);
							}
						}
						
						GenGcode_Cavity_ORB_TAP(modeList, name, i2);
					}
				}
			}
		}

		//  Inserts Into The DrillList
		private void InsertDrillTls(List<TableHoleDia> drillListNoXYZ)
		{
			// Takes a snapshot of the diameters before inserting, so the loop only expands
			// diameters that were in the list at the start. Diameters inserted along the way are
			// never expanded themselves.
			try {
				List<TableHoleDia> xyListDntAss = new List<TableHoleDia>();

				for (int i = 0; i < drillListNoXYZ.Count; i++) {
					TableHoleDia newTmDia = new TableHoleDia();
					newTmDia.HoleDia = drillListNoXYZ[i].HoleDia;
					xyListDntAss.Add(newTmDia);
				}

				for (int i2 = 0; i2 < xyListDntAss.Count; i2++) {
					decimal newDia = xyListDntAss[i2].HoleDia;

					// Above 1.25 the ranges are half-open on the left. Example: 1.8 falls in
					// (1.75, 1.875] and adds .5, .75, 1.25 and 1.5. Anything above 2.0 adds
					// nothing. These ranges must stay identical to the ones in SetDrillHoleData.
					if (newDia > 1.25M) {
						// Between 1.25 & 1.50
						if (newDia > 1.25M && newDia <= 1.5M) {
							TableHoleDia _hd;

							// Insert The 0.5
							_hd = new TableHoleDia();
							_hd.HoleDia = .5M;
							InsertDrillTl(drillListNoXYZ, _hd);

							// Insert The 0.75
							_hd = new TableHoleDia();
							_hd.HoleDia = .75M;
							InsertDrillTl(drillListNoXYZ, _hd);

							// Insert The 1.0
							_hd = new TableHoleDia();
							_hd.HoleDia = 1.0M;
							InsertDrillTl(drillListNoXYZ, _hd);
						} else if (newDia > 1.5M && newDia <= 1.75M) {
							// Between 1.50 & 1.75
							TableHoleDia _hd;

							// Insert The 0.5
							_hd = new TableHoleDia();
							_hd.HoleDia = .5M;
							InsertDrillTl(drillListNoXYZ, _hd);

							// Insert The 0.75
							_hd = new TableHoleDia();
							_hd.HoleDia = .75M;
							InsertDrillTl(drillListNoXYZ, _hd);

							// Insert The 1.25
							_hd = new TableHoleDia();
							_hd.HoleDia = 1.25M;
							InsertDrillTl(drillListNoXYZ, _hd);
						} else if (newDia > 1.75M && newDia <= 1.875M) {
							// Between 1.75 & 1.875
							TableHoleDia _hd;

							// Insert The 0.5
							_hd = new TableHoleDia();
							_hd.HoleDia = .5M;
							InsertDrillTl(drillListNoXYZ, _hd);

							// Insert The 0.75
							_hd = new TableHoleDia();
							_hd.HoleDia = .75M;
							InsertDrillTl(drillListNoXYZ, _hd);

							// Insert The 1.25
							_hd = new TableHoleDia();
							_hd.HoleDia = 1.25M;
							InsertDrillTl(drillListNoXYZ, _hd);

							// Insert The 1.5
							_hd = new TableHoleDia();
							_hd.HoleDia = 1.5M;
							InsertDrillTl(drillListNoXYZ, _hd);
						} else if (newDia > 1.875M && newDia <= 2.0M) {
							// Between 1.875 & 2.0
							TableHoleDia _hd;

							// Insert The 0.5
							_hd = new TableHoleDia();
							_hd.HoleDia = .5M;
							InsertDrillTl(drillListNoXYZ, _hd);

							// Insert The 0.75
							_hd = new TableHoleDia();
							_hd.HoleDia = .75M;
							InsertDrillTl(drillListNoXYZ, _hd);

							// Insert The 1.25
							_hd = new TableHoleDia();
							_hd.HoleDia = 1.25M;
							InsertDrillTl(drillListNoXYZ, _hd);

							// Insert The 1.75
							_hd = new TableHoleDia();
							_hd.HoleDia = 1.75M;
							InsertDrillTl(drillListNoXYZ, _hd);
						}
					} else {
						//Find 0.75 to 1.25 Data
						if (newDia >= .75M && newDia <= 1.25M && materialCombox.Text == materialCombox.Items[1].ToString()) {
							if (newDia >= .75M && newDia <= 1.0M) {
								TableHoleDia _hd;

								// Insert The 0.5
								_hd = new TableHoleDia();
								_hd.HoleDia = .5M;
								InsertDrillTl(drillListNoXYZ, _hd);
							} else if (newDia > 1.0M && newDia <= 1.25M) {
								TableHoleDia _hd;

								// Insert The 0.5
								_hd = new TableHoleDia();
								_hd.HoleDia = .5M;
								InsertDrillTl(drillListNoXYZ, _hd);

								// Insert The 0.75
								_hd = new TableHoleDia();
								_hd.HoleDia = .75M;
								InsertDrillTl(drillListNoXYZ, _hd);
							}
						}
					}
				}
			} catch {
				throw;
			}
		}

		/// <summary>
		/// Inserts hd before the first entry with a larger HoleDia, which keeps the list ascending
		/// if it was ascending already. An equal diameter lands after the existing equal entries,
		/// and a largest diameter is appended at the end.
		/// </summary>
		private static TableHoleDia InsertDrillTl(List<TableHoleDia> drillListNoXYZ, TableHoleDia hd)
		{
			try {
				// The presence check relies on TableHoleDia equality, so it compares objects, not
				// HoleDia values directly.
				if (!drillListNoXYZ.Contains(hd)) {
					bool added = false;
					for (int u = 0; u < drillListNoXYZ.Count; u++) {
						if (hd.HoleDia < drillListNoXYZ[u].HoleDia) {
							drillListNoXYZ.Insert(u, hd);
							added = true;
							break;
						}
					}
					if (!added) {
						drillListNoXYZ.Add(hd);
					}
				}
				return hd;
			} catch {
				throw;
			}
		}

		//  Add's The XYZ In To The Drill List
		private void SetDrillHoleData(List<DrillingHoleDiaXYZ> drillHoleList)
		{
			try {
				// Enter The Outer Dia That We Get
				for (int i = 0; i < dgv1.RowCount - 1; i++) {
					decimal finalDia = myConvertor.ToDecimal(dgv1[1, i].Value);

					// Add The XYZ To The Known Bottom Drill
					AddXYZtoDrillHoles(drillHoleList, i, finalDia);

					if (finalDia > 1.25M) {
						// Between 1.25 & 1.50
						if (finalDia > 1.25M && finalDia <= 1.5M) {
							AddXYZtoDrillHoles(drillHoleList, i, .5M);
							AddXYZtoDrillHoles(drillHoleList, i, .75M);
							AddXYZtoDrillHoles(drillHoleList, i, 1.0M);
						} else if (finalDia > 1.5M && finalDia <= 1.75M) {
							// Between 1.50 & 1.75
							AddXYZtoDrillHoles(drillHoleList, i, .5M);
							AddXYZtoDrillHoles(drillHoleList, i, .75M);
							AddXYZtoDrillHoles(drillHoleList, i, 1.25M);
						} else if (finalDia > 1.75M && finalDia <= 1.875M) {
							// Between 1.75 & 1.875
							AddXYZtoDrillHoles(drillHoleList, i, .5M);
							AddXYZtoDrillHoles(drillHoleList, i, .75M);
							AddXYZtoDrillHoles(drillHoleList, i, 1.25M);
							AddXYZtoDrillHoles(drillHoleList, i, 1.5M);
						} else if (finalDia > 1.875M && finalDia <= 2.0M) {
							// Between 1.875 & 2.0
							AddXYZtoDrillHoles(drillHoleList, i, .5M);
							AddXYZtoDrillHoles(drillHoleList, i, .75M);
							AddXYZtoDrillHoles(drillHoleList, i, 1.25M);
							AddXYZtoDrillHoles(drillHoleList, i, 1.75M);
						}
					} else {
						//Find 0.75 to 1.25 Data
						if (finalDia >= .75M && finalDia <= 1.25M && materialCombox.Text == materialCombox.Items[1].ToString()) {
							if (finalDia >= .75M && finalDia <= 1.0M) {
								AddXYZtoDrillHoles(drillHoleList, i, .5M);
							} else if (finalDia > 1.0M && finalDia <= 1.25M) {
								AddXYZtoDrillHoles(drillHoleList, i, .5M);
								AddXYZtoDrillHoles(drillHoleList, i, .75M);
							}
						}
					}
				}
			} catch {
				throw;
			}
		}

		/// <summary>
		/// Appends row i's X, Y and Z to every entry whose Dia equals dia exactly. Duplicate
		/// entries each receive the point, and no match adds nothing.
		/// </summary>
		private void AddXYZtoDrillHoles(List<DrillingHoleDiaXYZ> drillHoleList, int i, decimal dia)
		{
			try {
				for (int u = 0; u < drillHoleList.Count; u++) {
					if (drillHoleList[u].Dia == dia) {
						// Add The XYZ
						XYZ xyz = new XYZ();
						xyz.X = myConvertor.ToDecimal(dgv1[2, i].Value);
						xyz.Y = myConvertor.ToDecimal(dgv1[3, i].Value);
						xyz.Z = myConvertor.ToDecimal(dgv1[4, i].Value);

						drillHoleList[u].xyzList.Add(xyz);
					}
				}
			} catch {
				throw;
			}
		}

		/// <summary>
		/// Ends a tool's work. It rapids to Z1 in absolute mode, cancels any canned cycle and turns
		/// coolant off. It optionally runs the spindle-cleaning block, then sends Z to machine home
		/// with G28.
		/// </summary>
		private void RetractHomeZ0(bool spindleCleanChips)
		{
			gcode.AppendLine("G00 G90 G80 Z1. M09");

			// Gen The Tool Cleaning Area For The Machine
			if (spindleCleanChips) {
				gcode.AppendLine("(CLEAN SPINDLE CHIPS)");
				gcode.AppendLine("G00 X0.");
				gcode.AppendLine("M05");
				gcode.AppendLine("S1000 M04");
				gcode.AppendLine("G04 P2.");
			}

			gcode.AppendLine("G28 G91 Z0");
			gcode.AppendLine();
		}

		/// <summary>
		/// Same as RetractHomeZ0, but it also homes Y and ends with M00, a program stop.
		/// </summary>
		private void RetractHomeZ0Y0M00(bool spindleCleanChips)
		{
			gcode.AppendLine("G00 G90 G80 Z1. M09");

			// Gen The Tool Cleaning Area For The Machine
			if (spindleCleanChips) {
				gcode.AppendLine("(CLEAN SPINDLE CHIPS)");
				gcode.AppendLine("G00 X0.");
				gcode.AppendLine("M05");
				gcode.AppendLine("S1000 M04");
				gcode.AppendLine("G04 P2.");
			}

			gcode.AppendLine("G28 G91 Z0");
			gcode.AppendLine("G28 G91 Y0");
			gcode.AppendLine("M00");
			gcode.AppendLine();
		}

		/// <summary>
		/// Final retract with no cleaning step. It homes Z and Y and ends the program with M30.
		/// </summary>
		private void RetractHomeZ0Y0M30()
		{
			gcode.AppendLine("G00 G90 G80 Z1. M09");
			gcode.AppendLine("G28 G91 Z0");
			gcode.AppendLine("G28 G91 Y0");
			gcode.AppendLine("M30");
			gcode.AppendLine();
		}

		/// <summary>
		/// Emits pieces − 1 incremental moves, each repeating the modal cycle once with L1.
		/// Example: pieces = 3 with X spacing 2.5 gives two "G91 X… L1" lines. Y spacing is always
		/// written negative.
		/// </summary>
		private void GenCodeMoreThanOnePieces()
		{
			try {
				if (pieces > 1) {
					for (int i = 1; i < pieces; i++) {
						if (groupDir == "X") {
							decimal xDis = myConvertor.ToDecimal(XtxtBoxEx.Text);
							gcode.Append("G91 X").Append(xDis.ToString(myStaticVar.MyFormat)).AppendLine(" L1");
						} else {
							decimal yDis = myConvertor.ToDecimal(YtxtBoxEx.Text);
							gcode.Append("G91 Y-").Append(yDis.ToString(myStaticVar.MyFormat)).AppendLine(" L1");
						}
					}
				}
			} catch {
				throw;
			}
		}

		/// <summary>
		/// Same piece stepping, but every move is followed by the given subprogram call line
		/// instead of using L1.
		/// </summary>
		private void GenCodeMoreThanOnePiecesM97Call(string M97code)
		{
			try {
				if (pieces > 1) {
					for (int i = 1; i < pieces; i++) {
						if (groupDir == "X") {
							decimal xDis = myConvertor.ToDecimal(XtxtBoxEx.Text);
							gcode.Append("G91 X").AppendLine(xDis.ToString(myStaticVar.MyFormat));
							gcode.AppendLine(M97code);
						} else {
							decimal yDis = myConvertor.ToDecimal(YtxtBoxEx.Text);

							gcode.Append("G91 Y-").AppendLine(yDis.ToString(myStaticVar.MyFormat));
							gcode.AppendLine(M97code);
						}
					}
				}
			} catch {
				throw;
			}
		}

		/// <summary>
		/// Both outputs start at 0 so they are assigned even if a lookup throws. Callers treat 0 as
		/// "no stored value" and fall back to user input.
		/// </summary>
		private void GetFeedSpeed(string Tn, out decimal feed, out decimal speed)
		{
			try {
				feed = 0;
				speed = 0;

				string ToolId = "MA" + Tn;
				string PMId = "1";


				// The material id is "2" only when the second combo item is selected; otherwise it
				// is "1".
				if (materialCombox.Text == materialCombox.Items[1].ToString()) {
					PMId = "2";
				}

				StringBuilder wClaues = new StringBuilder();
				// The tool id has its single quotes doubled, but PMId comes only from the two
				// literals above.
				wClaues.Append("[ToolID] ='").Append(ToolId.Replace("'", "''")).Append("' AND [PMaterialID] ='").Append(PMId).Append("'");

				// Get The FeedSpeed for what we want
				speed = myConvertor.ToDecimal(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("MachingData", "Speed", wClaues.ToString()), myStaticVar.ConnStrTWMDB));
				feed = myConvertor.ToDecimal(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("MachingData", "Feed", wClaues.ToString()), myStaticVar.ConnStrTWMDB));
			} catch {
				throw;
			}
		}

		/// <summary>
		/// Finds Master drill tools of the given diameter. The diameter is formatted with MyFormat
		/// so it matches the stored text.
		/// </summary>
		private string FindTnByDia(string Dia)
		{
			try {
				string tn = string.Empty;

				List<string> tnList = new List<string>();
				decimal newDia = myConvertor.ToDecimal(Dia);

				StringBuilder whereClause = new StringBuilder();
				whereClause.Append(" [Dia]='").Append(newDia.ToString(myStaticVar.MyFormat)).Append("' AND [Name] ='Drill' AND [MachTlType] ='MA' AND [Alias]='Master'");
				using (SqlConnection conncmd = new SqlConnection(myStaticVar.ConnStrTWMDB)) {
					SqlCommand cmd = conncmd.CreateCommand();
					cmd.CommandText = SQLFunctions.CmdSelect("Tool", "ToolNum", whereClause.ToString());

					conncmd.Open();
					using (SqlDataReader dr = cmd.ExecuteReader()) {
						while (dr.Read()) {
							tnList.Add(dr[0].ToString());
						}
						dr.Close();
					}

					conncmd.Close();
				}

				// Select A Tool Number Now
				if (tnList.Count > 1) {
					TnListFrm tnListFrm = new TnListFrm(tnList);
					tnListFrm.ShowDialog();
					tn = tnListFrm.TnSel;
					tnListFrm.Dispose();
				} else if (tnList.Count == 1) {
					tn = tnList[0];
				}

				return tn;
			} catch {
				throw;
			}
		}

		/// <summary>
		/// Writes one G73 cycle block for all points in modeList at the given depth z.
		/// </summary>
		private void G73ModFn(List<ModeData> modeList, string tn, string ModMsg, decimal z, bool M00, bool spindleCleanChips, bool M08, decimal InputSpeed, decimal InputFeed)
		{
			try {
				decimal feed, speed;
				bool isFirst = true;

				// If T00 Use provide User Input
				if (tn == "00") {
					feed = InputFeed;
					speed = InputSpeed;
				} else {
					// Get The Speed And Feed From DB
					GetFeedSpeed(tn, out feed, out speed);

					// If They are Zero Use The User Input
					if (feed == 0) {
						feed = InputFeed;
					}
					if (speed == 0) {
						speed = InputSpeed;
					}
				}

				gcode.AppendLine(ModMsg);

				// TOOL CHANGE
				TWnM06M01(tn);

				for (int i = 0; i < modeList.Count; i++) {
					decimal x = modeList[i].X;
					decimal y = modeList[i].Y;

					// Only the first point sets the spindle, length offset and cycle parameters.
					// Later points emit just an XY move, and the modal cycle repeats there.
					if (isFirst) {
						isFirst = false;
						WCSG00G90XYSM03(x, y, speed);
						G43HnZ1M08(tn, M08);
						G73G90G99ZRQKF(z, feed);
					} else {
						G90XY(x, y);
					}
					// Piece repeats are emitted after every point, so each point is drilled on all
					// pieces before moving to the next point.
					GenCodeMoreThanOnePieces();
				}
				if (M00) {
					RetractHomeZ0Y0M00(spindleCleanChips);
				} else {
					RetractHomeZ0(spindleCleanChips);
				}
			} catch {
				throw;
			}
		}
		/// <summary>
		/// Tapping block that takes its depth from the rows themselves. Its header is wrapped in
		/// parentheses here, while the other writers append ModMsg as given. Spindle cleaning is
		/// always off for tapping.
		/// </summary>
		private void G84ModFn(List<ModeData> modeList, string tn, string ModMsg, bool M00, bool M08, decimal InputSpeed, decimal InputFeed)
		{
			try {
				decimal feed, speed;
				bool isFirst = true;

				// Get The Speed And Feed From DB
				GetFeedSpeed(tn, out feed, out speed);

				// If They are Zero Use The User Input
				if (speed == 0) {
					speed = InputSpeed;
				}
				if (feed == 0) {
					feed = InputFeed;
				}

				gcode.Append("(").Append(ModMsg).AppendLine(")");

				// TOOL CHANGE
				TWnM06M01(tn);

				for (int i = 0; i < modeList.Count; i++) {
					decimal x = modeList[i].X;
					decimal y = modeList[i].Y;

					if (isFirst) {
						isFirst = false;
						WCSG00G90XYSM03(x, y, speed);
						G43HnZ1M08(tn, M08);

						// Figureout which depth system 
						decimal z;
						// The depth comes from the first row only: LSorTapDp when it is positive,
						// otherwise Z. Later rows reuse the modal cycle with that same depth.
						if (modeList[i].LSorTapDp > 0)
							z = modeList[i].LSorTapDp;
						else
							z = modeList[i].Z;

						G84G90G98ZRF(z, feed);
					} else {
						G90XY(x, y);
					}
					GenCodeMoreThanOnePieces();
				}
				if (M00) {
					RetractHomeZ0Y0M00(false);
				} else {
					RetractHomeZ0(false);
				}
			} catch {
				throw;
			}
		}
		/// <summary>
		/// Tapping block whose depth is computed from its arguments instead of from the rows.
		/// </summary>
		private void G84ModFn(List<ModeData> modeList, decimal CB_DP, string tn, string ModMsg, decimal dp0, bool M00, bool M08, decimal InputSpeed, decimal InputFeed)
		{
			try {
				decimal feed, speed;
				bool isFirst = true;

				// Get The Speed And Feed From DB
				GetFeedSpeed(tn, out feed, out speed);

				// If They are Zero Use The User Input
				if (speed == 0) {
					speed = InputSpeed;
				}

				if (feed == 0) {
					feed = InputFeed;
				}

				gcode.AppendLine(ModMsg);

				// TOOL CHANGE
				TWnM06M01(tn);

				for (int i = 0; i < modeList.Count; i++) {
					decimal x = modeList[i].X;
					decimal y = modeList[i].Y;

					if (isFirst) {
						isFirst = false;
						WCSG00G90XYSM03(x, y, speed);
						G43HnZ1M08(tn, M08);

						// Example: dp0 = 0.4 and CB_DP = 0.25 give 0.4 + 0.25 − 0.03 = 0.62.
						decimal newz = dp0 + CB_DP - 0.03M;
						G84G90G98ZRF(newz, feed);
					} else {
						G90XY(x, y);
					}
					GenCodeMoreThanOnePieces();
				}

				if (M00) {
					RetractHomeZ0Y0M00(false);
				} else {
					RetractHomeZ0(false);
				}
			} catch {
				throw;
			}
		}
		/// <summary>
		/// Runs a subprogram at every point with M97 P&lt;LineNum&gt;. Only the speed falls back to
		/// user input here.
		/// </summary>
		private void M97ModFn(List<ModeData> modeList, string tn, string ModMsg, int LineNum, bool M00, bool M08, decimal InputSpeed)
		{
			// Get The Speed And Feed From DB
			decimal feed;
			decimal speed;
			GetFeedSpeed(tn, out feed, out speed);
			bool first = true;

			if (speed == 0) {
				speed = InputSpeed;
			}

			gcode.AppendLine(ModMsg);

			// TOOL CHANGE
			TWnM06M01(tn);

			for (int i = 0; i < modeList.Count; i++) {
				decimal x = modeList[i].X;
				decimal y = modeList[i].Y;

				if (first) {
					first = false;
					WCSG00G90XYSM03(x, y, speed);
					G43HnZ1M08(tn, M08);
					// The subprogram call follows both the first-point setup and each later XY
					// move, so every point runs it once.
					M97P(LineNum);
				} else {
					G90XY(x, y);
					M97P(LineNum);
				}
				// The piece repeats call the same subprogram. Example: LineNum 1000 produces "M97
				// P1000" after each piece move.
				GenCodeMoreThanOnePiecesM97Call("M97 P" + LineNum);
			}
			if (M00) {
				RetractHomeZ0Y0M00(false);
			} else {
				RetractHomeZ0(false);
			}
		}

		#endregion
	}
}

/*
 * Works out, for one tool record, which sticker category it belongs to and which database table
 * holds its length value, then reads and writes that value. Each constructor stores one of three
 * tool kinds and sets a flag naming it, and SetEmaxStickerTableType classifies it at once from
 * ToolType, ConsumableType, TlName and, for a Tool, TlHdAsmby. GetEmax and SaveEmax switch on the
 * chosen table and pick the same key column and ID, so a saved value is read back from the same
 * row. EmaxLen tables are keyed by tool and selected material, WorkLen tables by one ID column.
 */
using System;
using CaldeVo.Common;

namespace CaldeVo.Common
{
    public class EmaxHandler
    {
        /// <summary>
        /// Sticker category, set during construction and exposed through StickerType.
        /// </summary>
        public enum EmaxStickerType
        {
            IndexableMill,
            ThreadMill,
            Cavity,
            Tap,
            OtherCenterCutTl,
            OtherSideCutTl
        }
        private EmaxStickerType eMaxStickTypeVal = EmaxStickerType.OtherSideCutTl;
        /// <summary>
        /// Which table holds the length; None means no table applies, so GetEmax returns 0 and
        /// SaveEmax returns false.
        /// </summary>
        public enum EmaxType
        {
            TlEmaxLen,
            BinTlEmaxLen,
            CMTlEmaxLen,
            TlWorkLen,
            BinTlWorkLen,
            CMTlWorkLen,
            TlAssemblyWorkLen,
            None
        }
        private EmaxType EmaxTypeTable = EmaxType.None;

        Tool tool;
        BinTool binTool;
        CMTool comTool;

        /// <summary>
        /// At most one is set, by the BinTool or CMTool constructor; both false means the Tool
        /// constructor ran and the tool field is the source.
        /// </summary>
        bool IsCMTlNoHd = false, IsBinTlNoHd = false;//otherwise Smart stock

        /// <summary>
        /// Each constructor classifies right away, so StickerType and TableType are ready when
        /// construction returns.
        /// </summary>
        public EmaxHandler(Tool tool)
        {
            this.tool = tool;
            SetEmaxStickerTableType();
        }

        public EmaxHandler(BinTool tool)
        {
            binTool = tool;
            IsBinTlNoHd = true;
            SetEmaxStickerTableType();
        }

        public EmaxHandler(CMTool tool)
        {
            comTool = tool;
            IsCMTlNoHd = true;
            SetEmaxStickerTableType();
        }

        public EmaxStickerType StickerType
        {
            get { return eMaxStickTypeVal; }
        }

        public EmaxType TableType
        {
            get { return EmaxTypeTable; }
        }

        /// <summary>
        /// The three branches share one decision order: Milling, then Drilling unless TlName is
        /// "Step Drill", then Threading, then Cavity or a porting or step-drill name, else a
        /// center-cut tool. The order matters: a Milling tool named "Porting" keeps a milling
        /// sticker, and a Drilling tool named "Step Drill" falls through to Cavity. All tests are
        /// exact, case-sensitive string equality.
        /// </summary>
        private void SetEmaxStickerTableType()
        {
            if (IsBinTlNoHd)
            {
                if (binTool.ToolType == "Milling")
                {
                    if (binTool.ConsumableType == "Carbide")
                    {
                        eMaxStickTypeVal = EmaxStickerType.IndexableMill;
                    }
                    else
                    {
                        eMaxStickTypeVal = EmaxStickerType.OtherSideCutTl;
                    }
                    // Milling returns early with its EmaxLen table; the other categories fall
                    // through to the WorkLen table set at the end of the branch.
                    EmaxTypeTable = EmaxType.BinTlEmaxLen;
                    return;
                }
                else if (binTool.ToolType == "Drilling" && binTool.TlName != "Step Drill")
                {
                    eMaxStickTypeVal = EmaxStickerType.OtherCenterCutTl;
                    EmaxTypeTable = EmaxType.None; //複雜 一把刀對多顆嵌入刀片 利用Consumableunique決定
                    return;
                }
                else if (binTool.ToolType == "Threading")
                {
                    if (binTool.ConsumableType == "Tap")
                    {
                        eMaxStickTypeVal = EmaxStickerType.Tap;
                    }
                    else
                    {
                        eMaxStickTypeVal = EmaxStickerType.ThreadMill;
                    }
                }
                else if (binTool.ToolType == "Cavity" || binTool.TlName == "Porting" || binTool.TlName == "Indexable Porting" || binTool.TlName == "Step Drill")
                {
                    eMaxStickTypeVal = EmaxStickerType.Cavity;
                }
                else
                {
                    eMaxStickTypeVal = EmaxStickerType.OtherCenterCutTl;
                }

                EmaxTypeTable = EmaxType.BinTlWorkLen;
            }
            else if (IsCMTlNoHd)
            {
                if (comTool.ToolType == "Milling")
                {
                    if (comTool.ConsumableType == "Carbide")
                    {
                        eMaxStickTypeVal = EmaxStickerType.IndexableMill;
                    }
                    else
                    {
                        eMaxStickTypeVal = EmaxStickerType.OtherSideCutTl;
                    }
                    EmaxTypeTable = EmaxType.CMTlEmaxLen;
                    return;
                }
                else if (comTool.ToolType == "Drilling" && comTool.TlName != "Step Drill")
                {
                    eMaxStickTypeVal = EmaxStickerType.OtherCenterCutTl;
                    EmaxTypeTable = EmaxType.None; //複雜 一把刀對多顆嵌入刀片 利用Consumableunique決定
                    return;
                }
                else if (comTool.ToolType == "Threading")
                {
                    if (comTool.ConsumableType == "Tap")
                    {
                        eMaxStickTypeVal = EmaxStickerType.Tap;
                    }
                    else
                    {
                        eMaxStickTypeVal = EmaxStickerType.ThreadMill;
                    }
                }
                else if (comTool.ToolType == "Cavity" || comTool.TlName == "Porting" || comTool.TlName == "Indexable Porting" || comTool.TlName == "Step Drill")
                {
                    eMaxStickTypeVal = EmaxStickerType.Cavity;
                }
                else
                {
                    eMaxStickTypeVal = EmaxStickerType.OtherCenterCutTl;
                }

                EmaxTypeTable = EmaxType.CMTlWorkLen;
            }
            else
            {
                if (tool.ToolType == "Milling")
                {
                    if (tool.ConsumableType == "Carbide")
                    {
                        eMaxStickTypeVal = EmaxStickerType.IndexableMill;
                    }
                    else
                    {
                        eMaxStickTypeVal = EmaxStickerType.OtherSideCutTl;
                    }
                    // TlHdAsmby picks the table family: 3 uses the BinTl tables, 2 the CMTl
                    // tables, and any other value the Tl tables.
                    if (tool.TlHdAsmby == 3)
                    {
                        EmaxTypeTable = EmaxType.BinTlEmaxLen;
                    }
                    else if (tool.TlHdAsmby == 2)
                    {
                        EmaxTypeTable = EmaxType.CMTlEmaxLen;
                    }
                    else
                    {
                        EmaxTypeTable = EmaxType.TlEmaxLen;
                    }
                }
                else if (tool.ToolType == "Drilling" && tool.TlName != "Step Drill")
                {
                    eMaxStickTypeVal = EmaxStickerType.OtherCenterCutTl;
                    // A plain Tool that drills still gets a table, unlike the BinTool and CMTool
                    // paths, which give drilling None.
                    if (tool.TlHdAsmby == 2 || tool.TlHdAsmby == 3)
                    {
                        EmaxTypeTable = EmaxType.TlAssemblyWorkLen;
                    }
                    else
                    {
                        EmaxTypeTable = EmaxType.TlWorkLen;
                    }
                }
                else
                {
                    if (tool.ToolType == "Threading")
                    {
                        if (tool.ConsumableType == "Tap")
                        {
                            eMaxStickTypeVal = EmaxStickerType.Tap;
                        }
                        else
                        {
                            eMaxStickTypeVal = EmaxStickerType.ThreadMill;
                        }
                    }
                    else if (tool.ToolType == "Cavity" || tool.TlName == "Porting" || tool.TlName == "Indexable Porting" || tool.TlName == "Step Drill")
                    {
                        eMaxStickTypeVal = EmaxStickerType.Cavity;
                    }
                    else
                    {
                        eMaxStickTypeVal = EmaxStickerType.OtherCenterCutTl;
                    }

                    if (tool.TlHdAsmby == 3)
                    {
                        EmaxTypeTable = EmaxType.BinTlWorkLen;
                    }
                    else if (tool.TlHdAsmby == 2)
                    {
                        EmaxTypeTable = EmaxType.CMTlWorkLen;
                    }
                    else
                    {
                        EmaxTypeTable = EmaxType.TlWorkLen;
                    }

                }
            }
        }

        //===============Get
        public decimal GetEmax()
        {
            // Reads the length for the chosen table through SQLFunctions and converts it with
            // myConvertor.ToDecimal. For a Tool, the Bin and CM tables are keyed by AsgndTlID,
            // TlEmaxLen by MasterTlID, and TlAssemblyWorkLen by ToolID in its TlHdID column.
            // Returns 0 when no case matches, which covers None and any table type not handled for
            // the current source.
            string conditionCmd;
            if (IsBinTlNoHd)
            {
                switch (EmaxTypeTable)
                {
                    case EmaxType.BinTlEmaxLen:
                        conditionCmd = SetGetEmaxConditionCmd("ToolID", binTool.ToolID);
                        return myConvertor.ToDecimal(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("BinTlEmaxLen", "EmaxLen", conditionCmd), myStaticVar.ConnStrTWMDB));
                    case EmaxType.BinTlWorkLen:
                        return myConvertor.ToDecimal(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("BinTlWorkLen", "WorkLen", "ToolID", binTool.ToolID), myStaticVar.ConnStrTWMDB));
                }
            }
            else if (IsCMTlNoHd)
            {
                switch (EmaxTypeTable)
                {
                    case EmaxType.CMTlEmaxLen:
                        conditionCmd = SetGetEmaxConditionCmd("ToolID", comTool.ToolID);
                        return myConvertor.ToDecimal(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("CMTlEmaxLen", "EmaxLen", conditionCmd), myStaticVar.ConnStrTWMDB));
                    case EmaxType.CMTlWorkLen:
                        return myConvertor.ToDecimal(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("CMTlWorkLen", "WorkLen", "ToolID", comTool.ToolID), myStaticVar.ConnStrTWMDB));
                }
            }
            else
            {
                string tlID;
                switch (EmaxTypeTable)
                {
                    case EmaxType.BinTlEmaxLen:
                        conditionCmd = SetGetEmaxConditionCmd("ToolID", tool.AsgndTlID);
                        return myConvertor.ToDecimal(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("BinTlEmaxLen", "EmaxLen", conditionCmd), myStaticVar.ConnStrTWMDB));
                    case EmaxType.BinTlWorkLen:
                        return myConvertor.ToDecimal(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("BinTlWorkLen", "WorkLen", "ToolID", tool.AsgndTlID), myStaticVar.ConnStrTWMDB));
                    case EmaxType.CMTlEmaxLen:
                        conditionCmd = SetGetEmaxConditionCmd("ToolID", tool.AsgndTlID);
                        return myConvertor.ToDecimal(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("CMTlEmaxLen", "EmaxLen", conditionCmd), myStaticVar.ConnStrTWMDB));
                    case EmaxType.CMTlWorkLen:
                        return myConvertor.ToDecimal(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("CMTlWorkLen", "WorkLen", "ToolID", tool.AsgndTlID), myStaticVar.ConnStrTWMDB));
                    case EmaxType.TlAssemblyWorkLen:
                        return myConvertor.ToDecimal(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("TlAssemblyWorkLen", "WorkLen", "TlHdID", tool.ToolID), myStaticVar.ConnStrTWMDB));
                    case EmaxType.TlEmaxLen:
                        conditionCmd = SetGetEmaxConditionCmd("ToolID", tool.MasterTlID);
                        return myConvertor.ToDecimal(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("TlEmaxLen", "EmaxLen", conditionCmd), myStaticVar.ConnStrTWMDB));
                    case EmaxType.TlWorkLen:
                        // Drill and Reamer rows are stored under the tool's own ToolID, other
                        // tools under MasterTlID; SaveEmax applies the same rule.
                        if (tool.TlName == "Drill" || tool.TlName == "Reamer")
                        {
                            tlID = tool.ToolID;
                        }
                        else
                        {
                            tlID = tool.MasterTlID;
                        }

                        return myConvertor.ToDecimal(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("TlWorkLen", "WorkLen", "ToolID", tlID), myStaticVar.ConnStrTWMDB));
                }
            }
            return 0;
        }
        /// <summary>
        /// Builds the condition text for EmaxLen tables from the tool ID column plus the material
        /// in myStaticVar.SelMaterialID, with single quotes in each value doubled. Example: tool ID
        /// O'1 and material 5 give " [ToolID] ='O''1' AND [PMaterialID] ='5'".
        /// </summary>
        string SetGetEmaxConditionCmd(string tlIDColName, string tlID)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append(" [").Append(tlIDColName).Append("] ='").Append(tlID == null ? null : tlID.Replace("'", "''")).Append("' AND [PMaterialID] ='").Append(myStaticVar.SelMaterialID.ToString().Replace("'", "''")).Append("'");

            return sb.ToString();
        }
        //=======save
        public bool SaveEmax(string Emax)
        {
            // Mirrors GetEmax: the same switch and ID choices send the string value to one of the
            // three savers, and false comes back for None or a table type not handled for the
            // current source.
            if (IsBinTlNoHd)
            {
                switch (EmaxTypeTable)
                {
                    case EmaxType.BinTlEmaxLen:
                        return SaveEmaxLen("BinTlEmaxLen", Emax, binTool.ToolID);
                    case EmaxType.BinTlWorkLen:
                        return SaveWorkLen("BinTlWorkLen", Emax, binTool.ToolID);
                }
            }
            else if (IsCMTlNoHd)
            {
                switch (EmaxTypeTable)
                {
                    case EmaxType.CMTlEmaxLen:
                        return SaveEmaxLen("CMTlEmaxLen", Emax, comTool.ToolID);
                    case EmaxType.CMTlWorkLen:
                        return SaveWorkLen("CMTlWorkLen", Emax, comTool.ToolID);
                }
            }
            else
            {
                string tlID;
                switch (EmaxTypeTable)
                {
                    case EmaxType.BinTlEmaxLen:
                        return SaveEmaxLen("BinTlEmaxLen", Emax, tool.AsgndTlID);
                    case EmaxType.BinTlWorkLen:
                        return SaveWorkLen("BinTlWorkLen", Emax, tool.AsgndTlID);
                    case EmaxType.CMTlEmaxLen:
                        return SaveEmaxLen("CMTlEmaxLen", Emax, tool.AsgndTlID);
                    case EmaxType.CMTlWorkLen:
                        return SaveWorkLen("CMTlWorkLen", Emax, tool.AsgndTlID);
                    case EmaxType.TlAssemblyWorkLen:
                        return SaveAsmblyWorkLen(Emax, tool.ToolID);
                    case EmaxType.TlEmaxLen:
                        return SaveEmaxLen("TlEmaxLen", Emax, tool.MasterTlID);
                    case EmaxType.TlWorkLen:
                        if (tool.TlName == "Drill" || tool.TlName == "Reamer")
                        {
                            tlID = tool.ToolID;
                        }
                        else
                        {
                            tlID = tool.MasterTlID;
                        }

                        return SaveWorkLen("TlWorkLen", Emax, tlID);

                }
            }
            return false;
        }
        /// <summary>
        /// Update first; the insert of ToolID, PMaterialID and EmaxLen is tried only when the
        /// update does not report exactly one row, and success means either step returned 1.
        /// </summary>
        bool SaveEmaxLen(string table, string Emax, string toolID)
        {
            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal(table, "EmaxLen", Emax, SetGetEmaxConditionCmd("ToolID", toolID))) == 1
                || SQLFunctions.InsertThreeCols(myStaticVar.ConnStrTWMDB, table, "ToolID", "PMaterialID", "EmaxLen", toolID, myStaticVar.SelMaterialID.ToString(), Emax) == 1)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Same update-then-insert pattern keyed by ToolID alone, so the stored row does not depend
        /// on the selected material.
        /// </summary>
        bool SaveWorkLen(string table, string Emax, string toolID)
        {
            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal(table, "WorkLen", Emax, "ToolID", toolID)) == 1
                       || SQLFunctions.InsertTwoCols(myStaticVar.ConnStrTWMDB, table, "ToolID", "WorkLen", toolID, Emax) == 1)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Same pattern for TlAssemblyWorkLen, whose key column TlHdID receives the tool's ToolID.
        /// </summary>
        bool SaveAsmblyWorkLen(string Emax, string toolID)
        {
            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("TlAssemblyWorkLen", "WorkLen", Emax, "TlHdID", toolID)) == 1
                       || SQLFunctions.InsertTwoCols(myStaticVar.ConnStrTWMDB, "TlAssemblyWorkLen", "TlHdID", "WorkLen", toolID, Emax) == 1)
            {
                return true;
            }
            return false;
        }
    }
}

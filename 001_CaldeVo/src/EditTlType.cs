namespace CaldeVo
{
    /// <summary>
    /// Edit the Master tool; 
    /// went to CommonTool, BTAoommbly, CMToolAssembly, EditTlHolder, BinTool, BinTLAsmbl
    /// </summary>
    public enum EditTlType { BinTl, BinTlAsmb, CommonTl, CMTlAsmb, TlHolder, TWTool };
}

namespace CaldeVo
{
    public struct NonSysTool
    {
        public int Pn;
        /// <summary>
        /// OffsetLocation is kept apart from Pn because the two need not match.
        /// </summary>
        public int OffsetLocation; // default initial 10, but pn 10 with value '210'
        public decimal Dia;
        public decimal Len;
        public string Name;
        public string PicID;
        public int PnOri;
    }
}

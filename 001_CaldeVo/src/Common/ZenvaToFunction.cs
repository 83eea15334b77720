/*
 * Nests an IComparer that orders PnTn values by the CompareTo result of their pn members, so
 * collections of them can be sorted that way.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Collections;
using System.Drawing.Imaging;
using CaldeVo.Common;

namespace CaldeVo.Common
{
    public class ZenvaToFunction
    {
        public class PnTnPairSortClass : IComparer<PnTn> {
            public int Compare(PnTn a, PnTn b)
            {
                return (a.pn.CompareTo(b.pn));
            }
         }

    }
}

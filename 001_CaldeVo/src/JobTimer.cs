/*
 * Timing record holding a start instant, an upload date as text and two integer time counts.
 */
using System;
using System.Windows.Forms;

namespace CaldeVo
{
    public struct JobTimer
    {
        public DateTime startTime;
        public string uploadDate;
        public int timeOri;
        public int timeAddedSecond;
    }
}

/*
 * Fills one page of machine slots held in parallel arrays of number labels, name labels and on/off
 * buttons. SetMNoLabVal clears the page, works out its first machine number and writes prefixed
 * numbers into the number labels. SetMachName then reads those labels back to look up names, and
 * SetOnOffBttonVal copies each machine's in-memory run state onto the buttons. Machine numbers
 * start at 1 and index the shared machine list at number minus one.
 */
using CaldeVo;
using OnOffButton;
using System.Windows.Forms;

namespace CaldeVo.Common
{
    static class MachNoNameOnoff
    {
        public static void SetOnOffBttonVal(OnOffButton.OnOffButton[] MOnOffPicArray, int FirstMNo, int MachPerPage, int MaxMachCount)
        {
            for (int i = 0; i < MachPerPage; i++)
            {
                int curMachNo = i + FirstMNo;
                // Stops at the last machine, so on a partly filled last page the leftover buttons
                // keep their state.
                if (curMachNo > MaxMachCount) break;
                OnOffMach.SetOnOffBttnVal(MOnOffPicArray[i], curMachNo);
            }
        }

        public static void SetMachName(Label[] MNoLabArray, Label[] MNameArray, int MachPerPage)
        {
            for (int i = 0; i < MachPerPage; i++)
            {
                if (MNoLabArray[i].Text != "")
                {
                    // The machine number is the label text with the MachTlTypeChosen prefix cut
                    // off, as setMoLabValFn wrote it.
                    int machNo = myConvertor.ToInt32(MNoLabArray[i].Text.Substring(myStaticVar.MachTlTypeChosen.Length));
                    MNameArray[i].Text = TWformObject.Instance.machine[machNo - 1].Name;
                }
            }
        }
         
        public static void SetBttnOff(OnOffButton.OnOffButton[] MOnOffPicArray, int MachPerPage)
        {
            for (int i = 0; i < MachPerPage; i++)
            {
                MOnOffPicArray[i].On = false;
            }
        }

        public static void SetMNoLabVal(Label[] MNoLabArray, Label[] MNameArray, int MachPerPage, ref int FirstMNo, int CurrMachPage, int MaxMachCount)
        {
            for (int i = 0; i < MachPerPage; i++)
            {
                MNoLabArray[i].Text = ""; MNameArray[i].Text = "";
            }

            //set machine numbers
            FirstMNo = (CurrMachPage - 1) * MachPerPage + 1;
            if (MaxMachCount > 0)
            {
                // Fills at most eight labels. Example: page 2 with 8 per page gives FirstMNo 9 and
                // en 16; with 12 machines, labels get 9 to 12 and the last four stay empty.
                int st = FirstMNo, en = FirstMNo + 7;
                if (en < MaxMachCount)
                {
                    setMoLabValFn(MNoLabArray, st, en);
                }
                else
                {
                    if (st <= MaxMachCount)
                    {
                        setMoLabValFn(MNoLabArray, st, MaxMachCount);
                    }
                }
            }
        }

        public static void setMoLabValFn(Label[] MachNoLab, int start, int end)
        {
            for (int i = start; i <= end; i++)
            {
                MachNoLab[i - start].Text = myStaticVar.MachTlTypeChosen + i.ToString();
            }
        }
    }
}

/*
 * Plans a drilling order through a set of holes. HolesListClass holds the holes, and
 * CalculateHoleDis fills the XY distance matrix Dis and each hole's NearHoles list.
 * HolePathListClass.CreateRandomPath then reads both to build several closed tours and shortens
 * each with 2-opt moves. It stores the shortest tour as BestPath, where each hole records its two
 * tour neighbours. CalculateHoleDis has to run on the same list before CreateRandomPath, because
 * the tour code only reads Dis and NearHoles and never computes them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace CaldeVo.ZenvaTo
{
    /// <summary>
    /// One hole of a part: its work-list item and its position.
    /// </summary>
    public class Hole
    {
        public string Item;
        public decimal X, Y, Z;
        public string Z_UM;
        /// <summary>Indexes of the nearest holes, closest first, set by CalculateHoleDis.</summary>
        public List<int> NearHoles = new List<int>();

        public Hole(string item, decimal x, decimal y, decimal z, string z_um)
        {
            Item = item; X = x; Y = y; Z = z; Z_UM = z_um;
        }
    }

    /// <summary>
    /// The holes to drill, with the XY distance between every two of them.
    /// </summary>
    public class HolesListClass : List<Hole>
    {
        /// <summary>
        /// Square matrix indexed by each hole's position in the list, with Dis[i, j] equal to
        /// Dis[j, i] and zero on the diagonal. It is rebuilt whole by each CalculateHoleDis, so it
        /// goes stale if holes are added or removed afterwards.
        /// </summary>
        public double[,] Dis = new double[0, 0];

        public void CalculateHoleDis(int nearHoles)
        {
            int n = this.Count;
            Dis = new double[n, n];
            for (int i = 0; i < n; i++)
                for (int j = 0; j < n; j++)
                {
                    // Only X and Y count, and Z is ignored. Example: holes at (0,0) and (3,4) are
                    // 5 apart.
                    double dx = (double)(this[i].X - this[j].X), dy = (double)(this[i].Y - this[j].Y);
                    Dis[i, j] = Math.Sqrt(dx * dx + dy * dy);
                }
            for (int i = 0; i < n; i++)
            {
                List<int> others = new List<int>();
                for (int j = 0; j < n; j++) { if (j != i) others.Add(j); }
                int a = i;
                // Sorting the other indexes by their distance from hole i puts the closest first.
                // GetRange then keeps at most nearHoles of them, so with 4 holes and nearHoles 10
                // each hole gets its 3 others.
                others.Sort((p, q) => Dis[a, p].CompareTo(Dis[a, q]));
                this[i].NearHoles = others.GetRange(0, Math.Min(nearHoles, others.Count));
            }
        }
    }

    /// <summary>
    /// The two neighbours of a hole on the closed path.
    /// </summary>
    public struct HoleLink
    {
        public int AheadHole;
        public int AfterHole;
    }

    /// <summary>
    /// Finds a short closed path through all holes: tours from random starts built by nearest
    /// neighbour and shortened by 2-opt moves among each hole's near holes; the best is kept.
    /// </summary>
    public class HolePathListClass
    {
        /// <summary>
        /// Number of tours built per call: the first starts at hole 0 and the rest start at random
        /// holes.
        /// </summary>
        private const int Tries = 20;
        public HoleLink[] BestPath = new HoleLink[0];
        /// <summary>
        /// CreateRandomPath does not reset this, so on a later call a tour replaces BestPath only
        /// when it is shorter than the best of any earlier call.
        /// </summary>
        public double BestDistance = double.MaxValue;

        public void CreateRandomPath(HolesListClass holes, BackgroundWorker worker, DoWorkEventArgs e, FindHoleShortPath form)
        {
            int n = holes.Count;
            // Seeded with the hole count, so the same holes give the same starts and the same
            // result on every run.
            Random rnd = new Random(n);
            int[] best = null;
            for (int t = 0; t < Tries && n > 0; t++)
            {
                // On cancel the loop stops, but a best tour found before that still becomes
                // BestPath below.
                if (worker != null && worker.CancellationPending) { e.Cancel = true; break; }
                int[] tour = NearestTour(holes, t == 0 ? 0 : rnd.Next(n));
                TwoOpt(holes, tour);
                double d = TourLength(holes, tour);
                if (d < BestDistance)
                {
                    BestDistance = d;
                    best = tour;
                    if (form != null) form.ShowTotalDis(d.ToString("0.###"));
                }
            }
            // Reached when there are no holes, when cancellation came before the first tour, or
            // when no tour beat BestDistance; BestPath then keeps its previous value.
            if (best == null) return;
            BestPath = new HoleLink[n];
            for (int k = 0; k < n; k++)
            {
                // Example for tour [2, 0, 1]: hole 2 gets AheadHole 0 and AfterHole 1, hole 0 gets
                // 1 and 2, and hole 1 gets 2 and 0. The modulo closes the ring.
                BestPath[best[k]].AheadHole = best[(k + 1) % n];
                BestPath[best[k]].AfterHole = best[(k - 1 + n) % n];
            }
        }

        private static int[] NearestTour(HolesListClass holes, int start)
        {
            int n = holes.Count;
            int[] tour = new int[n];
            bool[] used = new bool[n];
            tour[0] = start; used[start] = true;
            for (int k = 1; k < n; k++)
            {
                int last = tour[k - 1], next = -1;
                for (int j = 0; j < n; j++)
                    if (!used[j] && (next < 0 || holes.Dis[last, j] < holes.Dis[last, next])) next = j;
                tour[k] = next; used[next] = true;
            }
            return tour;
        }

        /// <summary>
        /// Each move replaces edges a-b and c-d with a-c and b-d by reversing the stretch between
        /// them. After any move the scan restarts with fresh positions, and it stops when a full
        /// pass finds no gain. Only the NearHoles of a are tried as c, so empty NearHoles lists
        /// leave the tour unchanged.
        /// </summary>
        private static void TwoOpt(HolesListClass holes, int[] tour)
        {
            int n = tour.Length;
            int[] pos = new int[n];
            bool improved = true;
            while (improved)
            {
                improved = false;
                for (int k = 0; k < n; k++) pos[tour[k]] = k;
                for (int i = 0; i < n && !improved; i++)
                {
                    int a = tour[i], b = tour[(i + 1) % n];
                    foreach (int c in holes[a].NearHoles)
                    {
                        int j = pos[c], d = tour[(j + 1) % n];
                        // When c is b the edge is already in the tour, and when d is a the two
                        // edges meet at a; neither gives an exchange.
                        if (c == b || d == a) continue;
                        double gain = holes.Dis[a, b] + holes.Dis[c, d] - holes.Dis[a, c] - holes.Dis[b, d];
                        // The small threshold keeps rounding noise from swapping two equal tours
                        // back and forth without end.
                        if (gain > 1e-9)
                        {
                            // Reversing positions lo to hi works whichever of i and j is larger.
                            // Example: tour [0,1,2,3] with i 0 and j 2 (a 0, b 1, c 2, d 3)
                            // reverses positions 1 to 2 and gives [0,2,1,3].
                            int lo = Math.Min(i, j) + 1, hi = Math.Max(i, j);
                            Array.Reverse(tour, lo, hi - lo + 1);
                            improved = true;
                            break;
                        }
                    }
                }
            }
        }

        private static double TourLength(HolesListClass holes, int[] tour)
        {
            double d = 0;
            // The modulo adds the closing edge from the last hole back to the first.
            for (int k = 0; k < tour.Length; k++) d += holes.Dis[tour[k], tour[(k + 1) % tour.Length]];
            return d;
        }
    }
}

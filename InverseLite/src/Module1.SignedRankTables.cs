/*
 * Gives the natural log of the lower-tail probability of the Wilcoxon signed-rank sum, counting
 * subsets of 1..n exactly. The cutoff comes from a normal score s scaled by the statistic's mean
 * and spread. The wrappers fix n at each value from 5 to 23.
 */
using System;

internal partial class Module1
{
    /// <summary>
    /// Natural log of P(W &lt;= w) for the Wilcoxon signed-rank sum W of n samples: the number of
    /// subsets of 1..n whose sum is at most w, over 2^n. w = fuc(n(n+1)/4 - s*sqrt(n(n+1)(2n+1)/24)),
    /// held between 0 and floor(n(n+1)/4) as log holds its row.
    /// </summary>
    internal unsafe static double lng(double s, int n, alglib_impl.ae_state* _state)
    {
        double mu = n*(n+1)/4.0;
        // For example, n = 5 gives mu = 7.5 and a spread of sqrt(13.75) ≈ 3.708. With s = 1 that
        // is 7.5 - 3.708 ≈ 3.79, which fuc rounds half up to 4.
        int w = fuc(mu-s*Math.Sqrt(n*(n+1)*(2*n+1)/24.0), _state);
        // Clamps w to the range 0 to floor(mu). A negative cutoff leaves only the empty subset,
        // giving ln 1 - n ln 2.
        w = Math.Max(0, Math.Min(w, (int)Math.Floor(mu)));
        // count[k] is the number of subsets of 1..i whose sum is k.
        double[] count = new double[w+1];
        count[0] = 1;
        for (int i = 1; i <= n; i++)
        {
            // Runs k downward so each i is added at most once per subset. Counting upward would
            // let an i be reused.
            for (int k = w; k >= i; k--)
            {
                count[k] += count[k-i];
            }
        }
        double total = 0;
        foreach (double c in count)
        {
            total += c;
        }
        // Continuing n = 5, w = 4: the sums 0 to 4 have 1, 1, 1, 2 and 2 subsets, 7 in all, so the
        // result is ln 7 - 5 ln 2 ≈ -1.520.
        return Math.Log(total)-n*Math.Log(2);
    }

    /// <summary>
    /// Each wrapper passes one fixed n, here 5, with the remaining wrappers running up to 23.
    /// </summary>
    internal unsafe static double lnn(double s, alglib_impl.ae_state* _state) { return lng(s, 5, _state); }
    internal unsafe static double lno(double s, alglib_impl.ae_state* _state) { return lng(s, 6, _state); }
    internal unsafe static double lnp(double s, alglib_impl.ae_state* _state) { return lng(s, 7, _state); }
    internal unsafe static double lnq(double s, alglib_impl.ae_state* _state) { return lng(s, 8, _state); }
    internal unsafe static double lnr(double s, alglib_impl.ae_state* _state) { return lng(s, 9, _state); }
    internal unsafe static double lns(double s, alglib_impl.ae_state* _state) { return lng(s, 10, _state); }
    internal unsafe static double lnt(double s, alglib_impl.ae_state* _state) { return lng(s, 11, _state); }
    internal unsafe static double lnu(double s, alglib_impl.ae_state* _state) { return lng(s, 12, _state); }
    internal unsafe static double lnv(double s, alglib_impl.ae_state* _state) { return lng(s, 13, _state); }
    internal unsafe static double lnw(double s, alglib_impl.ae_state* _state) { return lng(s, 14, _state); }
    internal unsafe static double lnx(double s, alglib_impl.ae_state* _state) { return lng(s, 15, _state); }
    internal unsafe static double lny(double s, alglib_impl.ae_state* _state) { return lng(s, 16, _state); }
    internal unsafe static double lnz(double s, alglib_impl.ae_state* _state) { return lng(s, 17, _state); }
    internal unsafe static double loa(double s, alglib_impl.ae_state* _state) { return lng(s, 18, _state); }
    internal unsafe static double lob(double s, alglib_impl.ae_state* _state) { return lng(s, 19, _state); }
    internal unsafe static double loc(double s, alglib_impl.ae_state* _state) { return lng(s, 20, _state); }
    internal unsafe static double lod(double s, alglib_impl.ae_state* _state) { return lng(s, 21, _state); }
    internal unsafe static double loe(double s, alglib_impl.ae_state* _state) { return lng(s, 22, _state); }
    internal unsafe static double lof(double s, alglib_impl.ae_state* _state) { return lng(s, 23, _state); }
}

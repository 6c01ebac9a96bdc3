/*
 * Evaluates a family of fixed-coefficient Chebyshev series, and each static method holds its own
 * coefficient table and returns a double for a scalar input s. Every method follows the same path:
 * it maps s linearly so that 0 lands on −1 and the upper bound lands on 1 (3.65 for llu through
 * lmh, 3.7 for lmi through lmu). That value goes through fuj together with the alglib state
 * pointer, and the result t drives a forward three-term recurrence that builds T0(t), T1(t),
 * T2(t)… one at a time while adding coef[k]·T_k(t). The methods share no state: each call
 * allocates its own coefficient array and keeps only locals, so they can be called in any order.
 * The unsafe modifier is needed for the raw ae_state pointer, which each method only forwards to
 * fuj.
 */
using alglib;

    unsafe internal partial class Module1
    {

        /// <summary>
        /// Returns the sum of coef[k]·T_k(t) over the whole table, where T_k is the k-th Chebyshev
        /// polynomial of the first kind; with 16 coefficients here the series has degree 15. The
        /// mapped value falls in −1..1 only for s in 0..3.65.
        /// </summary>
        internal static double llu(double s, alglib_impl.ae_state* _state)
        {
            double result = 0;
            double t = 0;
            double sgs = 0;
            double prev = 0;
            double cur = 0;
            double next = 0;
            double[] coef = new double[] { -4.456776, -4.817037, -1.209788, -0.2362108, -0.07171356, -0.02661557, -0.01026141, -0.004361908, -0.002093885, -0.001298389, -0.0009663603, -0.0007768522, -0.0005579015, -0.0002868677, -7.440652e-05, 0.0001523037 };
            // The linear map sends s = 0 to −1, s = 1.825 to 0 and s = 3.65 to 1. An input of s =
            // 7.3 would give 3, so inputs beyond the range reach fuj outside −1..1.
            t = fuj((s - 0) * 2 / 3.65 - 1, 1, _state);
            // sgs caches 2t, the factor in T_{k+1} = 2t·T_k − T_{k−1}, so each pass needs one
            // multiply for that factor instead of recomputing it.
            sgs = 2 * t;
            // prev and cur start as T0 = 1 and T1 = t, the two seeds the recurrence needs; the
            // first two terms are added directly so the loop can begin at k = 2.
            prev = 1;
            cur = t;
            result = coef[0] + coef[1] * t;
            for (int k = 2; k < coef.Length; k++)
            {
                // Shift order matters: prev must take the old cur before cur is overwritten, or
                // the next pass would reuse T_k and leave the Chebyshev sequence. Trace at t = 0.5
                // (sgs = 1): k=2 gives 0.5 − 1 = −0.5, k=3 gives −0.5 − 0.5 = −1, k=4 gives −1 +
                // 0.5 = −0.5, matching T2, T3, T4.
                next = sgs * cur - prev;
                prev = cur;
                cur = next;
                result = result + coef[k] * cur;
            }
            // The sum is returned as accumulated, with no range check on it.
            return result;
        }

        /// <summary>
        /// Same evaluation scheme as llu on the same 0..3.65 range; only the coefficient table
        /// differs. A change to the mapping or the recurrence has to be made in each method
        /// separately, since none of them calls a shared helper for it.
        /// </summary>
        internal static double llv(double s, alglib_impl.ae_state* _state)
        {
            double result = 0;
            double t = 0;
            double sgs = 0;
            double prev = 0;
            double cur = 0;
            double next = 0;
            // The table is rebuilt on every call. Coefficients past index 8 here are all under
            // 0.0005 in size, so for t within −1..1, where each |T_k| ≤ 1, the higher-degree terms
            // move the result only slightly.
            double[] coef = new double[] { -4.43884, -4.779308, -1.180614, -0.2196489, -0.06346621, -0.02234857, -0.007796211, -0.002575715, -0.0005525647, 0.0001964651, 0.0004275235, 0.0004299124, 0.0003397416, 0.0002295781, 0.0001237619, 7.269692e-05 };
            t = fuj((s - 0) * 2 / 3.65 - 1, 1, _state);
            sgs = 2 * t;
            prev = 1;
            cur = t;
            // At t = 1 every T_k equals 1, so the method returns the plain sum of the table; at t
            // = −1 the terms alternate in sign.
            result = coef[0] + coef[1] * t;
            for (int k = 2; k < coef.Length; k++)
            {
                next = sgs * cur - prev;
                prev = cur;
                cur = next;
                result = result + coef[k] * cur;
            }
            return result;
        }

        /// <summary>
        /// Evaluates its own 0..3.65 series. Its tail coefficients stay between −0.0003 and −0.0004
        /// up to the last index, unlike the much faster-decaying table in lly.
        /// </summary>
        internal static double llw(double s, alglib_impl.ae_state* _state)
        {
            double result = 0;
            double t = 0;
            double sgs = 0;
            double prev = 0;
            double cur = 0;
            double next = 0;
            double[] coef = new double[] { -4.425981, -4.751545, -1.159543, -0.208657, -0.05917446, -0.02120112, -0.008175519, -0.003515473, -0.001727772, -0.0009070629, -0.0005677569, -0.0003876953, -0.0003233502, -0.0003508182, -0.0003120389, -0.0003847212 };
            // Trace for s = 0.9125: 0.9125·2/3.65 − 1 = 0.5 − 1 = −0.5, which is then handed to
            // fuj.
            t = fuj((s - 0) * 2 / 3.65 - 1, 1, _state);
            sgs = 2 * t;
            prev = 1;
            cur = t;
            result = coef[0] + coef[1] * t;
            for (int k = 2; k < coef.Length; k++)
            {
                // When t is 0, sgs is 0 and next is just −prev, so the values run 1, 0, −1, 0, 1,
                // … and only even-indexed coefficients contribute, with alternating signs.
                next = sgs * cur - prev;
                prev = cur;
                cur = next;
                result = result + coef[k] * cur;
            }
            return result;
        }

        /// <summary>
        /// Returns the 0..3.65 series for its table; apart from coef the body matches llu,
        /// including the (s − 0) offset, which leaves s unchanged and keeps the lower end of the
        /// range at 0.
        /// </summary>
        internal static double llx(double s, alglib_impl.ae_state* _state)
        {
            double result = 0;
            double t = 0;
            double sgs = 0;
            double prev = 0;
            double cur = 0;
            double next = 0;
            double[] coef = new double[] { -4.414952, -4.727612, -1.140634, -0.1981231, -0.05382635, -0.01853575, -0.006571051, -0.002567625, -0.0009214197, -0.00024487, 0.0001712669, 0.000401505, 0.000543861, 0.0006301363, 0.0005309386, 0.0005164772 };
            // The second argument passed to fuj is 1 in every method of this class.
            t = fuj((s - 0) * 2 / 3.65 - 1, 1, _state);
            sgs = 2 * t;
            prev = 1;
            cur = t;
            // Seeding result with coef[0]·T0 + coef[1]·T1 reads coef[1] unconditionally, so a
            // table needs at least two entries or the index is out of range.
            result = coef[0] + coef[1] * t;
            for (int k = 2; k < coef.Length; k++)
            {
                next = sgs * cur - prev;
                prev = cur;
                cur = next;
                result = result + coef[k] * cur;
            }
            return result;
        }

        /// <summary>
        /// Evaluates the series for its table on 0..3.65. Coefficients shrink fast here, from about
        /// 1e-3 at index 7 to about 1e-6 at the end, so the first few terms dominate the value.
        /// </summary>
        internal static double lly(double s, alglib_impl.ae_state* _state)
        {
            double result = 0;
            double t = 0;
            double sgs = 0;
            double prev = 0;
            double cur = 0;
            double next = 0;
            double[] coef = new double[] { -4.37072, -4.615712, -1.050023, -0.1504775, -0.03318265, -0.009646826, -0.002741492, -0.000873536, -0.0002966911, -0.0001100738, -4.348991e-05, -1.527687e-05, -2.917286e-06, 3.397466e-07, -2.360175e-07, -9.892252e-07 };
            t = fuj((s - 0) * 2 / 3.65 - 1, 1, _state);
            sgs = 2 * t;
            prev = 1;
            cur = t;
            // Example at t = 0: result starts from coef[0] = −4.37072, and adding −coef[2] and
            // +coef[4] gives −4.37072 + 1.050023 − 0.03318265 ≈ −3.354 before the smaller even
            // terms.
            result = coef[0] + coef[1] * t;
            for (int k = 2; k < coef.Length; k++)
            {
                next = sgs * cur - prev;
                prev = cur;
                cur = next;
                result = result + coef[k] * cur;
            }
            return result;
        }

        /// <summary>
        /// Another 0..3.65 table; the code path is the same as in llu, and only the values loaded
        /// into coef decide the output.
        /// </summary>
        internal static double llz(double s, alglib_impl.ae_state* _state)
        {
            double result = 0;
            double t = 0;
            double sgs = 0;
            double prev = 0;
            double cur = 0;
            double next = 0;
            double[] coef = new double[] { -4.372506, -4.590966, -1.021758, -0.1359849, -0.02755519, -0.007533166, -0.001936659, -0.0005634913, -0.0001730053, -5.791845e-05, -2.030682e-05, -5.228663e-06, 8.631175e-07, 1.636749e-06, 4.404599e-07, -2.789872e-07 };
            t = fuj((s - 0) * 2 / 3.65 - 1, 1, _state);
            sgs = 2 * t;
            prev = 1;
            cur = t;
            result = coef[0] + coef[1] * t;
            // The loop runs coef.Length − 2 times, 14 here, producing T2 through T15. The count
            // follows the array, so adding a coefficient raises the degree without other edits.
            for (int k = 2; k < coef.Length; k++)
            {
                next = sgs * cur - prev;
                prev = cur;
                cur = next;
                result = result + coef[k] * cur;
            }
            return result;
        }

        /// <summary>
        /// Series on 0..3.65 whose leading coefficients, −4.468831 and −4.844398, are the largest
        /// in size among the 3.65 methods.
        /// </summary>
        internal static double lma(double s, alglib_impl.ae_state* _state)
        {
            double result = 0;
            double t = 0;
            double sgs = 0;
            double prev = 0;
            double cur = 0;
            double next = 0;
            double[] coef = new double[] { -4.468831, -4.844398, -1.231728, -0.2486073, -0.07781321, -0.02971425, -0.01215371, -0.005828451, -0.003419872, -0.002430165, -0.001740363, -0.001049211, -0.0003269371, 0.0002211393, 0.0004232314, 0.0003016081 };
            t = fuj((s - 0) * 2 / 3.65 - 1, 1, _state);
            sgs = 2 * t;
            prev = 1;
            cur = t;
            // At t = −1 the sum runs c0 − c1 + c2 − c3 + …; here the first four give −4.468831 +
            // 4.844398 − 1.231728 + 0.2486073 ≈ −0.6076.
            result = coef[0] + coef[1] * t;
            for (int k = 2; k < coef.Length; k++)
            {
                next = sgs * cur - prev;
                prev = cur;
                cur = next;
                result = result + coef[k] * cur;
            }
            return result;
        }

        /// <summary>
        /// Evaluates the 0..3.65 series for its table. Its coefficients from index 9 to 13 sit
        /// between about −0.0010 and −0.0016, so the high-order terms still matter here.
        /// </summary>
        internal static double lmb(double s, alglib_impl.ae_state* _state)
        {
            double result = 0;
            double t = 0;
            double sgs = 0;
            double prev = 0;
            double cur = 0;
            double next = 0;
            double[] coef = new double[] { -4.437998, -4.782296, -1.184732, -0.2219585, -0.06457012, -0.02296008, -0.008481501, -0.00352794, -0.001953426, -0.00156384, -0.001574403, -0.001535775, -0.001338037, -0.001002654, -0.0005852676, -0.0003318132 };
            t = fuj((s - 0) * 2 / 3.65 - 1, 1, _state);
            sgs = 2 * t;
            prev = 1;
            cur = t;
            result = coef[0] + coef[1] * t;
            for (int k = 2; k < coef.Length; k++)
            {
                // Each pass computes T_k from the two previous values only, so the loop keeps
                // three doubles whatever the table length.
                next = sgs * cur - prev;
                prev = cur;
                cur = next;
                result = result + coef[k] * cur;
            }
            return result;
        }

        /// <summary>
        /// Same structure as llu on the 0..3.65 range, with its own coefficients.
        /// </summary>
        internal static double lmc(double s, alglib_impl.ae_state* _state)
        {
            double result = 0;
            double t = 0;
            double sgs = 0;
            double prev = 0;
            double cur = 0;
            double next = 0;
            double[] coef = new double[] { -4.416082, -4.737458, -1.150952, -0.2036884, -0.0560903, -0.01908684, -0.006439666, -0.002162647, -0.0006451601, -0.0002148757, -0.0001803981, -0.0002731621, -0.0003346903, -0.0003013151, -0.0001956148, -2.438381e-05 };
            // Trace for s = 2.7375: 2.7375·2/3.65 − 1 = 1.5 − 1 = 0.5 before fuj.
            t = fuj((s - 0) * 2 / 3.65 - 1, 1, _state);
            sgs = 2 * t;
            prev = 1;
            cur = t;
            result = coef[0] + coef[1] * t;
            for (int k = 2; k < coef.Length; k++)
            {
                next = sgs * cur - prev;
                prev = cur;
                cur = next;
                result = result + coef[k] * cur;
            }
            return result;
        }

        /// <summary>
        /// Evaluates its 0..3.65 series with the same seeds, recurrence and summation order as the
        /// methods above it.
        /// </summary>
        internal static double lmd(double s, alglib_impl.ae_state* _state)
        {
            double result = 0;
            double t = 0;
            double sgs = 0;
            double prev = 0;
            double cur = 0;
            double next = 0;
            double[] coef = new double[] { -4.39948, -4.702863, -1.124829, -0.1897428, -0.04979802, -0.01634368, -0.005180461, -0.001484926, -7.864376e-05, 0.0004186576, 0.0005886925, 0.0005836828, 0.0005074756, 0.0004209547, 0.0002883266, 0.0002380143 };
            t = fuj((s - 0) * 2 / 3.65 - 1, 1, _state);
            sgs = 2 * t;
            prev = 1;
            cur = t;
            // Terms are added in increasing degree. Reordering the additions can change the last
            // bits of the result, because floating-point addition is not associative.
            result = coef[0] + coef[1] * t;
            for (int k = 2; k < coef.Length; k++)
            {
                next = sgs * cur - prev;
                prev = cur;
                cur = next;
                result = result + coef[k] * cur;
            }
            return result;
        }

        /// <summary>
        /// Evaluates its 0..3.65 series; from index 1 on, its coefficients shrink steadily in size,
        /// down to about 2.4e-07 at the last index.
        /// </summary>
        internal static double lme(double s, alglib_impl.ae_state* _state)
        {
            double result = 0;
            double t = 0;
            double sgs = 0;
            double prev = 0;
            double cur = 0;
            double next = 0;
            double[] coef = new double[] { -4.386924, -4.676124, -1.10474, -0.1793826, -0.04558886, -0.01492462, -0.005052903, -0.001917782, -0.0007878696, -0.0003576046, -0.0001764551, -9.288778e-05, -4.757658e-05, -2.299101e-05, -9.265197e-06, -2.384503e-07 };
            t = fuj((s - 0) * 2 / 3.65 - 1, 1, _state);
            sgs = 2 * t;
            prev = 1;
            cur = t;
            result = coef[0] + coef[1] * t;
            for (int k = 2; k < coef.Length; k++)
            {
                // For t = −1, sgs is −2 and this step yields 1, −1, 1, −1, … as T2, T3, T4, T5.
                next = sgs * cur - prev;
                prev = cur;
                cur = next;
                result = result + coef[k] * cur;
            }
            return result;
        }

        /// <summary>
        /// 0..3.65 series for its table, evaluated exactly as in llu.
        /// </summary>
        internal static double lmf(double s, alglib_impl.ae_state* _state)
        {
            double result = 0;
            double t = 0;
            double sgs = 0;
            double prev = 0;
            double cur = 0;
            double next = 0;
            double[] coef = new double[] { -4.376846, -4.654247, -1.088083, -0.1705945, -0.04169677, -0.01317213, -0.004264836, -0.001548024, -0.000663391, -0.0003505621, -0.0002658588, -0.0002320254, -0.0002175277, -0.0002122317, -0.0001675688, -0.0001661363 };
            // Only s is scaled; _state reaches fuj untouched and is not used anywhere else in the
            // method.
            t = fuj((s - 0) * 2 / 3.65 - 1, 1, _state);
            sgs = 2 * t;
            prev = 1;
            cur = t;
            result = coef[0] + coef[1] * t;
            for (int k = 2; k < coef.Length; k++)
            {
                next = sgs * cur - prev;
                prev = cur;
                cur = next;
                result = result + coef[k] * cur;
            }
            return result;
        }

        /// <summary>
        /// Evaluates its 0..3.65 series; the table decays quickly, with coefficients below 2e-05 in
        /// size from index 10 on.
        /// </summary>
        internal static double lmg(double s, alglib_impl.ae_state* _state)
        {
            double result = 0;
            double t = 0;
            double sgs = 0;
            double prev = 0;
            double cur = 0;
            double next = 0;
            double[] coef = new double[] { -4.333977, -4.548099, -1.004444, -0.1291014, -0.02523674, -0.006828211, -0.001716917, -0.0004894256, -0.0001433371, -4.522675e-05, -1.764192e-05, -9.140235e-06, -5.62923e-06, -3.541895e-06, -1.944946e-06, -1.72636e-06 };
            t = fuj((s - 0) * 2 / 3.65 - 1, 1, _state);
            sgs = 2 * t;
            prev = 1;
            cur = t;
            // With t = 0.5 and T2 = −0.5, the first three terms give −4.333977 − 2.2740495 +
            // 0.502222 ≈ −6.1058.
            result = coef[0] + coef[1] * t;
            for (int k = 2; k < coef.Length; k++)
            {
                next = sgs * cur - prev;
                prev = cur;
                cur = next;
                result = result + coef[k] * cur;
            }
            return result;
        }

        /// <summary>
        /// Last of the 0..3.65 methods; its table turns positive only at the two highest indices,
        /// 2.001235e-07 and 1.694052e-07.
        /// </summary>
        internal static double lmh(double s, alglib_impl.ae_state* _state)
        {
            double result = 0;
            double t = 0;
            double sgs = 0;
            double prev = 0;
            double cur = 0;
            double next = 0;
            double[] coef = new double[] { -4.334008, -4.522316, -0.9769627, -0.115811, -0.0205365, -0.005242235, -0.001173571, -0.0003033661, -7.824732e-05, -2.08442e-05, -6.610036e-06, -2.728155e-06, -1.21713e-06, -2.340966e-07, 2.001235e-07, 1.694052e-07 };
            t = fuj((s - 0) * 2 / 3.65 - 1, 1, _state);
            sgs = 2 * t;
            prev = 1;
            cur = t;
            // At t = 1 the result equals the table sum: −4.334008 − 4.522316 − 0.9769627 −
            // 0.115811 − … comes to about −9.9765 once all sixteen terms are added.
            result = coef[0] + coef[1] * t;
            for (int k = 2; k < coef.Length; k++)
            {
                next = sgs * cur - prev;
                prev = cur;
                cur = next;
                result = result + coef[k] * cur;
            }
            return result;
        }

        /// <summary>
        /// First of the methods whose range is 0..3.7 rather than 0..3.65; the recurrence and
        /// summation are unchanged, and only the divisor in the mapping and the table differ.
        /// </summary>
        internal static double lmi(double s, alglib_impl.ae_state* _state)
        {
            double result = 0;
            double t = 0;
            double sgs = 0;
            double prev = 0;
            double cur = 0;
            double next = 0;
            double[] coef = new double[] { -4.51976, -4.880694, -1.200698, -0.2174092, -0.06072304, -0.02054773, -0.006506613, -0.001813942, -0.0001223644, 0.0002417416, 0.0002499166, 0.0001194332, 7.369096e-05, 0.000196859, 0.0002630532, 0.0005061 };
            // Here s = 1.85 maps to 0, s = 0.925 to −0.5 and s = 3.7 to 1. The same s maps a
            // little lower than in the 3.65 methods: s = 1.825 gives about −0.0135 instead of 0.
            t = fuj((s - 0) * 2 / 3.7 - 1, 1, _state);
            sgs = 2 * t;
            prev = 1;
            cur = t;
            result = coef[0] + coef[1] * t;
            for (int k = 2; k < coef.Length; k++)
            {
                next = sgs * cur - prev;
                prev = cur;
                cur = next;
                result = result + coef[k] * cur;
            }
            return result;
        }

        /// <summary>
        /// 0..3.7 series for its table; its coefficients change sign twice, turning positive at
        /// index 8 and negative again at index 13.
        /// </summary>
        internal static double lmj(double s, alglib_impl.ae_state* _state)
        {
            double result = 0;
            double t = 0;
            double sgs = 0;
            double prev = 0;
            double cur = 0;
            double next = 0;
            double[] coef = new double[] { -4.49579, -4.832622, -1.16542, -0.1987306, -0.05265621, -0.01723537, -0.005347406, -0.001353464, 6.613369e-05, 0.0005102522, 0.0005237709, 0.0003665652, 0.0001626903, -1.167518e-05, -8.564455e-05, -0.000104732 };
            t = fuj((s - 0) * 2 / 3.7 - 1, 1, _state);
            sgs = 2 * t;
            prev = 1;
            cur = t;
            result = coef[0] + coef[1] * t;
            for (int k = 2; k < coef.Length; k++)
            {
                // Any t with |t| ≤ 1 keeps every T_k within −1..1, so no added term exceeds its
                // coefficient in size.
                next = sgs * cur - prev;
                prev = cur;
                cur = next;
                result = result + coef[k] * cur;
            }
            return result;
        }

        /// <summary>
        /// Evaluates its 0..3.7 series; the coefficients at indices 10 to 13 are positive, and the
        /// last two are negative again.
        /// </summary>
        internal static double lmk(double s, alglib_impl.ae_state* _state)
        {
            double result = 0;
            double t = 0;
            double sgs = 0;
            double prev = 0;
            double cur = 0;
            double next = 0;
            double[] coef = new double[] { -4.47788, -4.796242, -1.138769, -0.1851739, -0.04722104, -0.01548304, -0.005176683, -0.001817895, -0.0005842451, -8.93587e-05, 8.421777e-05, 0.0001238831, 8.867026e-05, 1.458255e-05, -3.306259e-05, -8.961487e-05 };
            t = fuj((s - 0) * 2 / 3.7 - 1, 1, _state);
            sgs = 2 * t;
            prev = 1;
            cur = t;
            // At t = −1 the first three terms give −4.47788 + 4.796242 − 1.138769 ≈ −0.8204.
            result = coef[0] + coef[1] * t;
            for (int k = 2; k < coef.Length; k++)
            {
                next = sgs * cur - prev;
                prev = cur;
                cur = next;
                result = result + coef[k] * cur;
            }
            return result;
        }

        /// <summary>
        /// 0..3.7 series whose table is negative throughout, so at t = 1 every term adds in the
        /// same direction.
        /// </summary>
        internal static double lml(double s, alglib_impl.ae_state* _state)
        {
            double result = 0;
            double t = 0;
            double sgs = 0;
            double prev = 0;
            double cur = 0;
            double next = 0;
            double[] coef = new double[] { -4.463683, -4.766969, -1.117082, -0.1739574, -0.04238865, -0.01350306, -0.004425871, -0.001640172, -0.0006660633, -0.0002879883, -0.0001349658, -6.271795e-05, -3.304544e-05, -3.024201e-05, -2.816867e-05, -4.596787e-05 };
            // The (s − 0) term keeps the lower end of the range at 0, so s = 0 maps to −1 exactly.
            t = fuj((s - 0) * 2 / 3.7 - 1, 1, _state);
            sgs = 2 * t;
            prev = 1;
            cur = t;
            result = coef[0] + coef[1] * t;
            for (int k = 2; k < coef.Length; k++)
            {
                next = sgs * cur - prev;
                prev = cur;
                cur = next;
                result = result + coef[k] * cur;
            }
            return result;
        }

        /// <summary>
        /// Evaluates its 0..3.7 series with the shared scheme; every coefficient in its table is
        /// negative as well.
        /// </summary>
        internal static double lmm(double s, alglib_impl.ae_state* _state)
        {
            double result = 0;
            double t = 0;
            double sgs = 0;
            double prev = 0;
            double cur = 0;
            double next = 0;
            double[] coef = new double[] { -4.452526, -4.74357, -1.099705, -0.1650612, -0.03858285, -0.01187036, -0.003689241, -0.00129436, -0.0005072623, -0.0002278008, -0.0001322382, -9.131558e-05, -7.305669e-05, -6.825627e-05, -5.332689e-05, -6.120973e-05 };
            t = fuj((s - 0) * 2 / 3.7 - 1, 1, _state);
            sgs = 2 * t;
            prev = 1;
            cur = t;
            result = coef[0] + coef[1] * t;
            for (int k = 2; k < coef.Length; k++)
            {
                // For t = 0.25, sgs = 0.5 and the sequence runs 1, 0.25, −0.875, −0.6875, …,
                // matching T0 to T3.
                next = sgs * cur - prev;
                prev = cur;
                cur = next;
                result = result + coef[k] * cur;
            }
            return result;
        }

        /// <summary>
        /// 0..3.7 series with a fast-decaying table: coefficients are below 1e-04 in size from
        /// index 9 on and below 1e-06 at the last two indices.
        /// </summary>
        internal static double lmn(double s, alglib_impl.ae_state* _state)
        {
            double result = 0;
            double t = 0;
            double sgs = 0;
            double prev = 0;
            double cur = 0;
            double next = 0;
            double[] coef = new double[] { -4.402621, -4.62744, -1.011333, -0.1224126, -0.02232856, -0.005859347, -0.001377381, -0.0003756709, -0.000103323, -2.875472e-05, -8.608399e-06, -3.102943e-06, -1.740693e-06, -1.343139e-06, -9.196878e-07, -6.658062e-07 };
            // Inputs outside 0..3.7 map past ±1; s = 7.4 gives 3 before fuj.
            t = fuj((s - 0) * 2 / 3.7 - 1, 1, _state);
            sgs = 2 * t;
            prev = 1;
            cur = t;
            result = coef[0] + coef[1] * t;
            for (int k = 2; k < coef.Length; k++)
            {
                next = sgs * cur - prev;
                prev = cur;
                cur = next;
                result = result + coef[k] * cur;
            }
            return result;
        }

        /// <summary>
        /// Evaluates its 0..3.7 series; its last coefficient, 3.898823e-09, is positive while all
        /// the others are negative.
        /// </summary>
        internal static double lmo(double s, alglib_impl.ae_state* _state)
        {
            double result = 0;
            double t = 0;
            double sgs = 0;
            double prev = 0;
            double cur = 0;
            double next = 0;
            double[] coef = new double[] { -4.398795, -4.596486, -0.9814761, -0.1085187, -0.01766529, -0.004379425, -0.0008986351, -0.0002214705, -5.360075e-05, -1.260869e-05, -3.033307e-06, -7.727087e-07, -3.393883e-07, -2.242989e-07, -1.111928e-07, 3.898823e-09 };
            t = fuj((s - 0) * 2 / 3.7 - 1, 1, _state);
            sgs = 2 * t;
            prev = 1;
            cur = t;
            // At t = 0 only even indices count: −4.398795 + 0.9814761 − 0.01766529 ≈ −3.4350
            // before the smaller terms.
            result = coef[0] + coef[1] * t;
            for (int k = 2; k < coef.Length; k++)
            {
                next = sgs * cur - prev;
                prev = cur;
                cur = next;
                result = result + coef[k] * cur;
            }
            return result;
        }

        /// <summary>
        /// 0..3.7 series for its table; its coefficients are positive from index 9 to 14, and the
        /// final one is slightly negative.
        /// </summary>
        internal static double lmp(double s, alglib_impl.ae_state* _state)
        {
            double result = 0;
            double t = 0;
            double sgs = 0;
            double prev = 0;
            double cur = 0;
            double next = 0;
            double[] coef = new double[] { -4.472616, -4.786627, -1.132099, -0.1817523, -0.04570179, -0.01479511, -0.004799492, -0.00156535, -0.0003530139, 0.0001380132, 0.0003242761, 0.0003576269, 0.0003018771, 0.0001933911, 9.002799e-05, -2.022048e-06 };
            // Trace for s = 2.775: 2.775·2/3.7 − 1 = 1.5 − 1 = 0.5.
            t = fuj((s - 0) * 2 / 3.7 - 1, 1, _state);
            sgs = 2 * t;
            prev = 1;
            cur = t;
            result = coef[0] + coef[1] * t;
            for (int k = 2; k < coef.Length; k++)
            {
                next = sgs * cur - prev;
                prev = cur;
                cur = next;
                result = result + coef[k] * cur;
            }
            return result;
        }

        /// <summary>
        /// 0..3.7 series; its table turns positive at index 10 and stays positive through the end.
        /// </summary>
        internal static double lmq(double s, alglib_impl.ae_state* _state)
        {
            double result = 0;
            double t = 0;
            double sgs = 0;
            double prev = 0;
            double cur = 0;
            double next = 0;
            double[] coef = new double[] { -4.4548, -4.750794, -1.105988, -0.1684754, -0.04011826, -0.01262579, -0.004044492, -0.001478741, -0.0005322165, -0.0001621104, 4.068753e-05, 0.0001468396, 0.0002056235, 0.0002327375, 0.0001914877, 0.0001784191 };
            t = fuj((s - 0) * 2 / 3.7 - 1, 1, _state);
            sgs = 2 * t;
            prev = 1;
            cur = t;
            result = coef[0] + coef[1] * t;
            // After the shift, cur holds T_k, so the loop index k is both the coefficient index
            // and the polynomial degree being added.
            for (int k = 2; k < coef.Length; k++)
            {
                next = sgs * cur - prev;
                prev = cur;
                cur = next;
                result = result + coef[k] * cur;
            }
            return result;
        }

        /// <summary>
        /// Evaluates its 0..3.7 series; like lmq, its table turns positive at index 10, with its
        /// last two coefficients near 9e-05.
        /// </summary>
        internal static double lmr(double s, alglib_impl.ae_state* _state)
        {
            double result = 0;
            double t = 0;
            double sgs = 0;
            double prev = 0;
            double cur = 0;
            double next = 0;
            double[] coef = new double[] { -4.44091, -4.722404, -1.085254, -0.1579439, -0.03563738, -0.0106673, -0.003129346, -0.001014531, -0.0003129679, -8.000909e-05, 1.996174e-05, 6.377924e-05, 8.936304e-05, 0.0001051098, 9.02582e-05, 8.730585e-05 };
            t = fuj((s - 0) * 2 / 3.7 - 1, 1, _state);
            sgs = 2 * t;
            prev = 1;
            cur = t;
            // With t = −1 the first two terms give −4.44091 + 4.722404 = 0.281494.
            result = coef[0] + coef[1] * t;
            for (int k = 2; k < coef.Length; k++)
            {
                next = sgs * cur - prev;
                prev = cur;
                cur = next;
                result = result + coef[k] * cur;
            }
            return result;
        }

        /// <summary>
        /// 0..3.7 series; its coefficients stay negative through index 12 and turn positive for the
        /// last three.
        /// </summary>
        internal static double lms(double s, alglib_impl.ae_state* _state)
        {
            double result = 0;
            double t = 0;
            double sgs = 0;
            double prev = 0;
            double cur = 0;
            double next = 0;
            double[] coef = new double[] { -4.430123, -4.700008, -1.068971, -0.1499725, -0.03250897, -0.009473145, -0.002680008, -0.000848335, -0.0002766992, -9.891081e-05, -4.01514e-05, -1.977756e-05, -8.707414e-06, 1.114786e-06, 6.238865e-06, 1.381445e-05 };
            t = fuj((s - 0) * 2 / 3.7 - 1, 1, _state);
            sgs = 2 * t;
            prev = 1;
            cur = t;
            result = coef[0] + coef[1] * t;
            for (int k = 2; k < coef.Length; k++)
            {
                next = sgs * cur - prev;
                prev = cur;
                cur = next;
                result = result + coef[k] * cur;
            }
            return result;
        }

        /// <summary>
        /// Evaluates its 0..3.7 series; every coefficient is negative, and they fall below 1e-05 in
        /// size from index 10 on.
        /// </summary>
        internal static double lmt(double s, alglib_impl.ae_state* _state)
        {
            double result = 0;
            double t = 0;
            double sgs = 0;
            double prev = 0;
            double cur = 0;
            double next = 0;
            double[] coef = new double[] { -4.380023, -4.585782, -0.9838583, -0.1103394, -0.01834015, -0.004635212, -0.0009948212, -0.0002574169, -6.74798e-05, -1.833672e-05, -5.722433e-06, -2.181038e-06, -1.206473e-06, -9.716003e-07, -7.476434e-07, -7.2177e-07 };
            t = fuj((s - 0) * 2 / 3.7 - 1, 1, _state);
            sgs = 2 * t;
            prev = 1;
            cur = t;
            // At t = 0.5, T2 = −0.5 and T3 = −1, so the first four terms give −4.380023 − 2.292891
            // + 0.49192915 + 0.1103394 ≈ −6.0706.
            result = coef[0] + coef[1] * t;
            for (int k = 2; k < coef.Length; k++)
            {
                next = sgs * cur - prev;
                prev = cur;
                cur = next;
                result = result + coef[k] * cur;
            }
            return result;
        }

        /// <summary>
        /// Last method, on 0..3.7; its coefficients are under 5e-08 in size from index 12 on, and
        /// of those only the one at index 13 is positive.
        /// </summary>
        internal static double lmu(double s, alglib_impl.ae_state* _state)
        {
            double result = 0;
            double t = 0;
            double sgs = 0;
            double prev = 0;
            double cur = 0;
            double next = 0;
            double[] coef = new double[] { -4.374567, -4.553481, -0.9541334, -0.09701907, -0.01414757, -0.003404103, -0.0006234388, -0.0001453762, -3.31106e-05, -7.317501e-06, -1.713888e-06, -3.309583e-07, -4.019804e-08, 1.224829e-09, -1.349019e-08, -1.893302e-08 };
            t = fuj((s - 0) * 2 / 3.7 - 1, 1, _state);
            sgs = 2 * t;
            prev = 1;
            cur = t;
            // At t = 1 the result is the table sum; the first four terms already give −4.374567 −
            // 4.553481 − 0.9541334 − 0.09701907 ≈ −9.9792.
            result = coef[0] + coef[1] * t;
            for (int k = 2; k < coef.Length; k++)
            {
                next = sgs * cur - prev;
                prev = cur;
                cur = next;
                result = result + coef[k] * cur;
            }
            // The accumulated value is returned as is, with no check on its range.
            return result;
        }
    }

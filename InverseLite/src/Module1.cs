/*
 * Maps a real input s and an integer n to a double through one curve per n. lor sends n from 5 to
 * 30 to one routine each, and above 30 it blends the routines for 30, 40, 60, 120 and 200 by
 * polynomial interpolation in 1/n. The routines shown for n from 25 to 30, and the extra nodes,
 * each sum a degree-10 Chebyshev series, while log reads a step table instead. The rest of the
 * class is low-level support: byte and char copying and comparison, stream byte helpers, packing
 * between bytes and 32-bit words, a state reset, and accessors on raw layouts at fixed byte
 * offsets. Main starts the Windows Forms UI and disposes the form when Run returns.
 */
using System;
using System.Windows.Forms;
using std;
using InverseLite5;

internal partial class Module1
{
    /// <summary>
    /// Step lookup used by lor for n=24. The argument 150-s*35 goes through fuc to an integer, and
    /// each value from 1 to 149 has its own result, growing more negative as the integer falls. 150
    /// or more gives -0.682 and 0 or less gives -16.64, so every integer yields a value. For
    /// example s=2 gives 150-70=80, and if fuc returns 80 the result is -3.779. Each unit of s
    /// lowers the argument by 35.
    /// </summary>
    internal unsafe static double log(double s, alglib_impl.ae_state* _state)
    {
      int   n;
      double   r;
      double   Result;
      
      r = 0;
      n=fuc(150-s*35, _state);
      // The upper end is caught first. The equality chain below leaves r at 0 only if nothing
      // matches, which cannot happen because the last test covers n<=0.
      if( n>=150 )
      {
          r = -0.682;
      }
      else
      {
      if( n==149 )
      {
      r = -0.7044;
      }
      if( n==148 )
      {
      r = -0.7273;
      }
      if( n==147 )
      {
      r = -0.7507;
      }
      if( n==146 )
      {
      r = -0.7746;
      }
      if( n==145 )
      {
      r = -0.799;
      }
      if( n==144 )
      {
      r = -0.8239;
      }
      if( n==143 )
      {
      r = -0.8494;
      }
      if( n==142 )
      {
      r = -0.8754;
      }
      if( n==141 )
      {
      r = -0.902;
      }
      if( n==140 )
      {
      r = -0.9291;
      }
      if( n==139 )
      {
      r = -0.9567;
      }
      if( n==138 )
      {
      r = -0.9849;
      }
      if( n==137 )
      {
      r = -1.014;
      }
      if( n==136 )
      {
      r = -1.043;
      }
      if( n==135 )
      {
      r = -1.073;
      }
      if( n==134 )
      {
      r = -1.103;
      }
      if( n==133 )
      {
      r = -1.135;
      }
      if( n==132 )
      {
      r = -1.166;
      }
      if( n==131 )
      {
      r = -1.198;
      }
      if( n==130 )
      {
      r = -1.231;
      }
      if( n==129 )
      {
      r = -1.265;
      }
      if( n==128 )
      {
      r = -1.299;
      }
      if( n==127 )
      {
      r = -1.334;
      }
      if( n==126 )
      {
      r = -1.369;
      }
      if( n==125 )
      {
      r = -1.405;
      }
      if( n==124 )
      {
      r = -1.441;
      }
      if( n==123 )
      {
      r = -1.479;
      }
      if( n==122 )
      {
      r = -1.517;
      }
      if( n==121 )
      {
      r = -1.555;
      }
      if( n==120 )
      {
      r = -1.594;
      }
      if( n==119 )
      {
      r = -1.634;
      }
      if( n==118 )
      {
      r = -1.675;
      }
      if( n==117 )
      {
      r = -1.716;
      }
      if( n==116 )
      {
      r = -1.758;
      }
      if( n==115 )
      {
      r = -1.8;
      }
      if( n==114 )
      {
      r = -1.844;
      }
      if( n==113 )
      {
      r = -1.888;
      }
      if( n==112 )
      {
      r = -1.932;
      }
      if( n==111 )
      {
      r = -1.978;
      }
      if( n==110 )
      {
      r = -2.024;
      }
      if( n==109 )
      {
      r = -2.07;
      }
      if( n==108 )
      {
      r = -2.118;
      }
      if( n==107 )
      {
      r = -2.166;
      }
      if( n==106 )
      {
      r = -2.215;
      }
      if( n==105 )
      {
      r = -2.265;
      }
      if( n==104 )
      {
      r = -2.316;
      }
      if( n==103 )
      {
      r = -2.367;
      }
      if( n==102 )
      {
      r = -2.419;
      }
      if( n==101 )
      {
      r = -2.472;
      }
      if( n==100 )
      {
      r = -2.526;
      }
      if( n==99 )
      {
      r = -2.58;
      }
      if( n==98 )
      {
      r = -2.636;
      }
      if( n==97 )
      {
      r = -2.692;
      }
      if( n==96 )
      {
      r = -2.749;
      }
      if( n==95 )
      {
      r = -2.806;
      }
      if( n==94 )
      {
      r = -2.865;
      }
      if( n==93 )
      {
      r = -2.925;
      }
      if( n==92 )
      {
      r = -2.985;
      }
      if( n==91 )
      {
      r = -3.046;
      }
      if( n==90 )
      {
      r = -3.108;
      }
      if( n==89 )
      {
      r = -3.171;
      }
      if( n==88 )
      {
      r = -3.235;
      }
      if( n==87 )
      {
      r = -3.3;
      }
      if( n==86 )
      {
      r = -3.365;
      }
      if( n==85 )
      {
      r = -3.432;
      }
      if( n==84 )
      {
      r = -3.499;
      }
      if( n==83 )
      {
      r = -3.568;
      }
      if( n==82 )
      {
      r = -3.637;
      }
      if( n==81 )
      {
      r = -3.708;
      }
      if( n==80 )
      {
      r = -3.779;
      }
      if( n==79 )
      {
      r = -3.852;
      }
      if( n==78 )
      {
      r = -3.925;
      }
      if( n==77 )
      {
      r = -4;
      }
      if( n==76 )
      {
      r = -4.075;
      }
      if( n==75 )
      {
      r = -4.151;
      }
      if( n==74 )
      {
      r = -4.229;
      }
      if( n==73 )
      {
      r = -4.308;
      }
      if( n==72 )
      {
      r = -4.387;
      }
      if( n==71 )
      {
      r = -4.468;
      }
      if( n==70 )
      {
      r = -4.55;
      }
      if( n==69 )
      {
      r = -4.633;
      }
      if( n==68 )
      {
      r = -4.718;
      }
      if( n==67 )
      {
      r = -4.803;
      }
      if( n==66 )
      {
      r = -4.89;
      }
      if( n==65 )
      {
      r = -4.978;
      }
      if( n==64 )
      {
      r = -5.067;
      }
      if( n==63 )
      {
      r = -5.157;
      }
      if( n==62 )
      {
      r = -5.249;
      }
      if( n==61 )
      {
      r = -5.342;
      }
      if( n==60 )
      {
      r = -5.436;
      }
      if( n==59 )
      {
      r = -5.531;
      }
      if( n==58 )
      {
      r = -5.628;
      }
      if( n==57 )
      {
      r = -5.727;
      }
      if( n==56 )
      {
      r = -5.826;
      }
      if( n==55 )
      {
      r = -5.927;
      }
      if( n==54 )
      {
      r = -6.03;
      }
      if( n==53 )
      {
      r = -6.134;
      }
      if( n==52 )
      {
      r = -6.24;
      }
      if( n==51 )
      {
      r = -6.347;
      }
      if( n==50 )
      {
      r = -6.456;
      }
      if( n==49 )
      {
      r = -6.566;
      }
      if( n==48 )
      {
      r = -6.678;
      }
      if( n==47 )
      {
      r = -6.792;
      }
      if( n==46 )
      {
      r = -6.907;
      }
      if( n==45 )
      {
      r = -7.025;
      }
      if( n==44 )
      {
      r = -7.144;
      }
      if( n==43 )
      {
      r = -7.265;
      }
      if( n==42 )
      {
      r = -7.387;
      }
      if( n==41 )
      {
      r = -7.512;
      }
      if( n==40 )
      {
      r = -7.639;
      }
      if( n==39 )
      {
      r = -7.768;
      }
      if( n==38 )
      {
      r = -7.899;
      }
      if( n==37 )
      {
      r = -8.032;
      }
      if( n==36 )
      {
      r = -8.167;
      }
      if( n==35 )
      {
      r = -8.305;
      }
      if( n==34 )
      {
      r = -8.445;
      }
      if( n==33 )
      {
      r = -8.588;
      }
      if( n==32 )
      {
      r = -8.733;
      }
      if( n==31 )
      {
      r = -8.881;
      }
      if( n==30 )
      {
      r = -9.031;
      }
      if( n==29 )
      {
      r = -9.185;
      }
      if( n==28 )
      {
      r = -9.341;
      }
      if( n==27 )
      {
      r = -9.501;
      }
      if( n==26 )
      {
      r = -9.664;
      }
      if( n==25 )
      {
      r = -9.83;
      }
      if( n==24 )
      {
      r = -10;
      }
      if( n==23 )
      {
      r = -10.17;
      }
      if( n==22 )
      {
      r = -10.35;
      }
      if( n==21 )
      {
      r = -10.53;
      }
      if( n==20 )
      {
      r = -10.72;
      }
      if( n==19 )
      {
      r = -10.91;
      }
      if( n==18 )
      {
      r = -11.1;
      }
      if( n==17 )
      {
      r = -11.3;
      }
      if( n==16 )
      {
      r = -11.51;
      }
      if( n==15 )
      {
      r = -11.72;
      }
      if( n==14 )
      {
      r = -11.94;
      }
      if( n==13 )
      {
      r = -12.16;
      }
      if( n==12 )
      {
      r = -12.39;
      }
      if( n==11 )
      {
      r = -12.63;
      }
      if( n==10 )
      {
      r = -12.87;
      }
      if( n==9 )
      {
      r = -13.14;
      }
      if( n==8 )
      {
      r = -13.42;
      }
      if( n==7 )
      {
      r = -13.69;
      }
      if( n==6 )
      {
      r = -14;
      }
      if( n==5 )
      {
      r = -14.33;
      }
      if( n==4 )
      {
      r = -14.69;
      }
      if( n==3 )
      {
      r = -15.03;
      }
      if( n==2 )
      {
      r = -15.54;
      }
      if( n==1 )
      {
      r = -15.94;
      }
      // Catches every remaining low value, including negative results from fuc.
      if( n<=0 )
      {
      r = -16.64;
      }
      }

      Result = r;
      return Result;
    }


    /// <summary>
    /// Evaluates a degree-10 Chebyshev series in x = s/2 - 1, which maps s from 0 to 4 onto -1 to
    /// 1; fuj receives x and 1. t0 is x, and t2 to t10 are T2 to T10 from the recurrence T(k+1) =
    /// 2x·T(k) - T(k-1), computed alongside the running sum r. Worked case, if fuj returns 0
    /// unchanged at s=2: odd terms vanish, T2=-1, T4=1, T6=-1, T8=1 and T10=-1, so the sum is about
    /// -3.7798.
    /// </summary>
    internal unsafe static double loh(double s, alglib_impl.ae_state* _state)
    {
      double   t, t0, t1, t10, t2, t3, t4, t5;
      double   t6, t7, t8, t9, r;
      double   Result;
      
      t0=fuj((s-0)*2.0*0.25-1, 1, _state);
      // t1 holds 2x, the multiplier reused by every recurrence step; t2 is then T2 = 2x·x - 1.
      t1=t0*2;
      t2=t1*t0-1;
      r=-5.150509-t0*5.695528;
      t3=t1*t2-t0;
      r=r-t2*1.437637;
      t4=t1*t3-t2;
      r=r-t3*0.2611906;
      t5=t1*t4-t3;
      r=r-t4*0.07625722;
      t6=t1*t5-t4;
      r=r-t5*0.02579892;
      t7=t1*t6-t5;
      r=r-t6*0.01086876;
      t8=t1*t7-t6;
      r=r-t7*0.002906543;
      t9=t1*t8-t7;
      r=r-t8*0.002354881;
      t10=t1*t9-t8;
      // The last two coefficients are applied in one statement, with T10 entering with a minus
      // sign.
      r=r+t9*0.0001007195-t10*0.0008437327;
      t=r;

      Result = t;
      return Result;
    }


    /// <summary>
    /// Same argument mapping and Chebyshev recurrence as loh, with its own coefficients; at x=0
    /// only the even-degree terms contribute.
    /// </summary>
    internal unsafe static double loi(double s, alglib_impl.ae_state* _state)
    {
      double   t, t0, t1, t10, t2, t3, t4, t5;
      double   t6, t7, t8, t9, r;
      double   Result;
      
      t0=fuj((s-0)*2.0*0.25-1, 1, _state);
      t1=t0*2;
      t2=t1*t0-1;
      r=-5.117622-t0*5.635159;
      t3=t1*t2-t0;
      r=r-t2*1.395167;
      t4=t1*t3-t2;
      r=r-t3*0.2382823;
      t5=t1*t4-t3;
      r=r-t4*0.06531987;
      t6=t1*t5-t4;
      r=r-t5*0.02060112;
      t7=t1*t6-t5;
      r=r-t6*0.008203697;
      t8=t1*t7-t6;
      r=r-t7*0.001516523;
      t9=t1*t8-t7;
      r=r-t8*0.001431364;
      t10=t1*t9-t8;
      r=r+t9*0.0006384553-t10*0.0003238369;
      t=r;

      Result = t;
      return Result;
    }


    /// <summary>
    /// Same scheme as loh. The last two terms are applied in separate statements on t rather than
    /// r, with the same effect.
    /// </summary>
    internal unsafe static double loj(double s, alglib_impl.ae_state* _state)
    {
      double   t, t0, t1, t10, t2, t3, t4, t5;
      double   t6, t7, t8, t9, r;
      double   Result;
      
      t0=fuj((s-0)*2.0*0.25-1, 1, _state);
      t1=t0*2;
      t2=t1*t0-1;
      r=-5.089731-t0*5.584248;
      t3=t1*t2-t0;
      r=r-t2*1.359966;
      t4=t1*t3-t2;
      r=r-t3*0.2203696;
      t5=t1*t4-t3;
      r=r-t4*0.05753344;
      t6=t1*t5-t4;
      r=r-t5*0.01761891;
      t7=t1*t6-t5;
      r=r-t6*0.007096897;
      t8=t1*t7-t6;
      r=r-t7*0.001419108;
      t9=t1*t8-t7;
      r=r-t8*0.001581214;
      t10=t1*t9-t8;
      t=r+t9*0.0003033766;
      t=t-t10*0.0005901441;

      Result = t;
      return Result;
    }


    /// <summary>
    /// Same Chebyshev scheme and mapping of s as loh, with the coefficients used for n=28.
    /// </summary>
    internal unsafe static double lok(double s, alglib_impl.ae_state* _state)
    {
      double   t, t0, t1, t10, t2, t3, t4, t5;
      double   t6, t7, t8, t9, r;
      double   Result;
      
      t0=fuj((s-0)*2.0*0.25-1, 1, _state);
      t1=t0*2;
      t2=t1*t0-1;
      r=-5.065046-t0*5.539163;
      t3=t1*t2-t0;
      r=r-t2*1.328939;
      t4=t1*t3-t2;
      r=r-t3*0.2046376;
      t5=t1*t4-t3;
      r=r-t4*0.05061515;
      t6=t1*t5-t4;
      r=r-t5*0.01469271;
      t7=t1*t6-t5;
      r=r-t6*0.005711578;
      t8=t1*t7-t6;
      r=r-t7*0.0008389153;
      t9=t1*t8-t7;
      r=r-t8*0.001250575;
      t10=t1*t9-t8;
      t=r+t9*0.0004047245;
      t=t-t10*0.0005128555;

      Result = t;
      return Result;
    }


    /// <summary>
    /// Same Chebyshev scheme as loh, with the coefficients used for n=29.
    /// </summary>
    internal unsafe static double lol(double s, alglib_impl.ae_state* _state)
    {
      double   t, t0, t1, t10, t2, t3, t4, t5;
      double   t6, t7, t8, t9, r;
      double   Result;
      
      t0=fuj((s-0)*2.0*0.25-1, 1, _state);
      t1=t0*2;
      t2=t1*t0-1;
      r=-5.043413-t0*5.499756;
      t3=t1*t2-t0;
      r=r-t2*1.302137;
      t4=t1*t3-t2;
      r=r-t3*0.1915129;
      t5=t1*t4-t3;
      r=r-t4*0.04516329;
      t6=t1*t5-t4;
      r=r-t5*0.01260064;
      t7=t1*t6-t5;
      r=r-t6*0.004817269;
      t8=t1*t7-t6;
      r=r-t7*0.000547813;
      t9=t1*t8-t7;
      r=r-t8*0.001111668;
      t10=t1*t9-t8;
      t=r+t9*0.0004093451;
      t=t-t10*0.000513586;

      Result = t;
      return Result;
    }


    /// <summary>
    /// Same Chebyshev scheme as loh. These coefficients serve n=30 and also the 1/30 node of lor's
    /// interpolation.
    /// </summary>
    internal unsafe static double lom(double s, alglib_impl.ae_state* _state)
    {
      double   t, t0, t1, t10, t2, t3, t4, t5;
      double   t6, t7, t8, t9, r;
      double   Result;
      
      t0=fuj((s-0)*2.0*0.25-1, 1, _state);
      t1=t0*2;
      t2=t1*t0-1;
      r=-5.024071-t0*5.464515;
      t3=t1*t2-t0;
      r=r-t2*1.278342;
      t4=t1*t3-t2;
      r=r-t3*0.180003;
      t5=t1*t4-t3;
      r=r-t4*0.04046294;
      t6=t1*t5-t4;
      r=r-t5*0.01076162;
      t7=t1*t6-t5;
      r=r-t6*0.003968677;
      t8=t1*t7-t6;
      r=r-t7*0.0001911679;
      t9=t1*t8-t7;
      r=r-t8*0.0008619185;
      t10=t1*t9-t8;
      t=r+t9*0.0005125362;
      t=t-t10*0.000398437;

      Result = t;
      return Result;
    }


    /// <summary>
    /// Supplies the 1/40 node in lor's interpolation. Same Chebyshev scheme as loh, except that the
    /// T7 term is added rather than subtracted.
    /// </summary>
    internal unsafe static double lon(double s, alglib_impl.ae_state* _state)
    {
      double   t, t0, t1, t10, t2, t3, t4, t5;
      double   t6, t7, t8, t9, r;
      double   Result;
      
      t0=fuj((s-0)*2.0*0.25-1, 1, _state);
      t1=t0*2;
      t2=t1*t0-1;
      r=-4.904809-t0*5.248327;
      t3=t1*t2-t0;
      r=r-t2*1.136698;
      t4=t1*t3-t2;
      r=r-t3*0.1170982;
      t5=t1*t4-t3;
      r=r-t4*0.01824427;
      t6=t1*t5-t4;
      r=r-t5*0.003888648;
      t7=t1*t6-t5;
      r=r-t6*0.001344929;
      t8=t1*t7-t6;
      r=r+t7*0.0002790407;
      t9=t1*t8-t7;
      r=r-t8*0.0004619858;
      t10=t1*t9-t8;
      t=r+t9*0.0003359121;
      t=t-t10*0.0002883026;

      Result = t;
      return Result;
    }


    /// <summary>
    /// Supplies the 1/60 node in lor's interpolation, with the same Chebyshev scheme.
    /// </summary>
    internal unsafe static double loo(double s, alglib_impl.ae_state* _state)
    {
      double   t, t0, t1, t10, t2, t3, t4, t5;
      double   t6, t7, t8, t9, r;
      double   Result;
      
      t0=fuj((s-0)*2.0*0.25-1, 1, _state);
      t1=t0*2;
      t2=t1*t0-1;
      r=-4.809656-t0*5.077191;
      t3=t1*t2-t0;
      r=r-t2*1.029402;
      t4=t1*t3-t2;
      r=r-t3*0.07507931;
      t5=t1*t4-t3;
      r=r-t4*0.006506226;
      t6=t1*t5-t4;
      r=r-t5*0.001391278;
      t7=t1*t6-t5;
      r=r-t6*0.0004263635;
      t8=t1*t7-t6;
      r=r+t7*0.0002302271;
      t9=t1*t8-t7;
      r=r-t8*0.0002384348;
      t10=t1*t9-t8;
      t=r+t9*0.0001865587;
      t=t-t10*0.0001622355;

      Result = t;
      return Result;
    }


    /// <summary>
    /// Supplies the 1/120 node in lor's interpolation. Several higher terms are added rather than
    /// subtracted.
    /// </summary>
    internal unsafe static double lop(double s, alglib_impl.ae_state* _state)
    {
      double   t, t0, t1, t10, t2, t3, t4, t5;
      double   t6, t7, t8, t9, r;
      double   Result;
      
      t0=fuj((s-0)*2.0*0.25-1, 1, _state);
      t1=t0*2;
      t2=t1*t0-1;
      r=-4.729426-t0*4.934426;
      t3=t1*t2-t0;
      r=r-t2*0.9433231;
      t4=t1*t3-t2;
      r=r-t3*0.04492504;
      t5=t1*t4-t3;
      r=r+t4*1.673948e-05;
      t6=t1*t5-t4;
      r=r-t5*0.0006077014;
      t7=t1*t6-t5;
      r=r-t6*7.215768e-05;
      t8=t1*t7-t6;
      r=r+t7*9.086734e-05;
      t9=t1*t8-t7;
      r=r-t8*8.44798e-05;
      t10=t1*t9-t8;
      t=r+t9*6.705028e-05;
      t=t-t10*5.828507e-05;

      Result = t;
      return Result;
    }


    /// <summary>
    /// Supplies the 1/200 node in lor's interpolation, with the same Chebyshev scheme.
    /// </summary>
    internal unsafe static double loq(double s, alglib_impl.ae_state* _state)
    {
      double   t, t0, t1, t10, t2, t3, t4, t5;
      double   t6, t7, t8, t9, r;
      double   Result;
      
      t0=fuj((s-0)*2.0*0.25-1, 1, _state);
      t1=t0*2;
      t2=t1*t0-1;
      r=-4.70024-t0*4.88308;
      t3=t1*t2-t0;
      r=r-t2*0.9132168;
      t4=t1*t3-t2;
      r=r-t3*0.03512684;
      t5=t1*t4-t3;
      r=r+t4*0.001726342;
      t6=t1*t5-t4;
      r=r-t5*0.0005189796;
      t7=t1*t6-t5;
      r=r-t6*1.628659e-06;
      t8=t1*t7-t6;
      r=r+t7*4.261786e-05;
      t9=t1*t8-t7;
      r=r-t8*4.002498e-05;
      t10=t1*t9-t8;
      t=r+t9*3.146287e-05;
      t=t-t10*2.727576e-05;

      Result = t;
      return Result;
    }


    /// <summary>
    /// Selects the curve for n: each n from 5 to 30 calls its own routine, n below 5 leaves r at 0,
    /// and n above 30 interpolates. The ifs are tested independently, but their ranges do not
    /// overlap, so at most one assigns r.
    /// </summary>
    internal unsafe static double lor(double s, int n, alglib_impl.ae_state* _state)
    {
      double   s8, t10, t3, t4, t5, t6, t7;
      double   t8, t9, r;
      double   Result;
      
      r = 0;
      if( n==5 )
      {
          r = lnn(s, _state);
      }
      if( n==6 )
      {
          r = lno(s, _state);
      }
      if( n==7 )
      {
          r = lnp(s, _state);
      }
      if( n==8 )
      {
          r = lnq(s, _state);
      }
      if( n==9 )
      {
          r = lnr(s, _state);
      }
      if( n==10 )
      {
          r = lns(s, _state);
      }
      if( n==11 )
      {
          r = lnt(s, _state);
      }
      if( n==12 )
      {
          r = lnu(s, _state);
      }
      if( n==13 )
      {
          r = lnv(s, _state);
      }
      if( n==14 )
      {
          r = lnw(s, _state);
      }
      if( n==15 )
      {
          r = lnx(s, _state);
      }
      if( n==16 )
      {
          r = lny(s, _state);
      }
      if( n==17 )
      {
          r = lnz(s, _state);
      }
      if( n==18 )
      {
          r = loa(s, _state);
      }
      if( n==19 )
      {
          r = lob(s, _state);
      }
      if( n==20 )
      {
          r = loc(s, _state);
      }
      if( n==21 )
      {
          r = lod(s, _state);
      }
      if( n==22 )
      {
          r = loe(s, _state);
      }
      if( n==23 )
      {
          r = lof(s, _state);
      }
      if( n==24 )
      {
          r = log(s, _state);
      }
      if( n==25 )
      {
          r = loh(s, _state);
      }
      if( n==26 )
      {
          r = loi(s, _state);
      }
      if( n==27 )
      {
          r = loj(s, _state);
      }
      if( n==28 )
      {
          r = lok(s, _state);
      }
      if( n==29 )
      {
          r = lol(s, _state);
      }
      if( n==30 )
      {
          r = lom(s, _state);
      }
      // With x=1/n, Neville's scheme builds the degree-4 polynomial through the values of lom,
      // lon, loo, lop and loq at x = 1/30, 1/40, 1/60, 1/120 and 1/200, then evaluates it at x.
      // Each divisor is a node difference, e.g. -0.008333 = 1/40 - 1/30. For n from 31 to 200, x
      // lies between the nodes; above 200 the polynomial is extrapolated toward x=0.
      if( n>30 )
      {
          // r is reused: it holds 1/n here and the final result after the last statement.
          r = 1.0/n;
          t8 = lom(s, _state);
          t7 = lon(s, _state);
          t6 = loo(s, _state);
          t5 = lop(s, _state);
          t4 = r-1/30.0;
          t3 = r-1/40.0;
          // t7 is the straight line through the 1/30 and 1/40 values. At n=40 t3 is 0, so t7
          // equals lon(s), and the whole result then equals lon(s) up to rounding.
          t7 = (t4*t7-t3*t8)/(-0.008333333333333331);
          t9 = r-1/60.0;
          // Adds the 1/60 node to reach degree 2. The inner divisor -1/60 is 1/60 - 1/30 and the
          // outer -0.008333 is 1/60 - 1/40.
          t6 = ((t4*t6-t9*t8)/(-1/60.0)*t3-t9*t7)/(-0.008333333333333335);
          t10 = r-1/200.0;
          s8 = r-1/120.0;
          // Builds two degree-3 branches through the 1/30, 1/40 and 1/60 nodes, one adding the
          // 1/200 node and one the 1/120 node. They are combined with divisor 1/200 - 1/120 =
          // -0.003333, giving the degree-4 value.
          r = ((((loq(s, _state)*t4-t10*t8)/(-0.028333333333333332)*t3-t10*t7)/(-0.02)*t9-t10*t6)/(-0.011666666666666665)*s8-(((t4*t5-s8*t8)/(-0.025)*t3-s8*t7)/(-0.01666666666666667)*t9-s8*t6)/(-1/120.0)*t10)/(-0.003333333333333333);
      }
      Result = r;
      return Result;
    }



    /// <summary>
    /// Passes esz to the Win32 FreeLibrary only when it is not null, so the call does nothing while
    /// esz is null.
    /// </summary>
    internal unsafe static void UnloadDNA()
    {
      if( esz != null )
      {
          FreeLibrary(esz);
      }
    }



    /// <summary>
    /// Rounds toward positive infinity via Math.Ceiling in double, then narrows back to float;
    /// -1.5f gives -1f.
    /// </summary>
    internal static float ceilf(float _X)
    {
      return (float)Math.Ceiling(_X);
    }


    /// <summary>
    /// Integer-exponent power; all the work happens in luy.
    /// </summary>
    internal static double pow(double _Xx, int _Yx)
    {
      return luy(_Xx, _Yx);
    }


    /// <summary>
    /// Moves _N 16-bit chars. The shift turns the char count into the byte count memmove expects,
    /// so 5 chars move 10 bytes.
    /// </summary>
    internal unsafe static char* wmemmove(char* _S1, char* _S2, uint _N)
    {
      return (char*)memmove(_S1, _S2, _N << 1);
    }


    /// <summary>
    /// Like wmemmove, but when _Count is 0 it returns _First1 without calling memmove.
    /// </summary>
    internal unsafe static char* lou(char* _First1, char* _First2, uint _Count)
    {
      char* Result;
      
      if( _Count==0 )
      {
          Result = _First1;
      }
      else
      {
          Result = (char*)memmove(_First1, _First2, _Count << 1);
      }
      return Result;
    }


    /// <summary>
    /// Copies a single 16-bit char from _Right to _Left.
    /// </summary>
    internal unsafe static void lov(char* _Left, char* _Right)
    {
      *(ushort*)(_Left) = *(ushort*)(_Right);
    }


    /// <summary>
    /// Compares _Count bytes as unsigned values and returns -1 or 1 at the first difference, or 0
    /// when all match or _Count is 0. Reading them as byte matters: 0x80 sorts after 0x7F, although
    /// it is negative as an sbyte.
    /// </summary>
    internal unsafe static int low(sbyte* _First1, sbyte* _First2, uint _Count)
    {
      byte   _Uc1;
      byte   _Uc2;
      sbyte* _Firsta;
      int    _Ans;
      uint   _N;
      int    _Nres;
      
      if( _Count==0 )
      {
          _Nres = 0;
      }
      else
      {
          _N = _Count;
          _Firsta = _First2;
          _Ans = 0;
          _Uc1 = *(byte*)(_First1);
          _Uc2 = *(byte*)(_First2);
          // _Diff lets one advancing pointer address both buffers: _Firsta walks _First2, and
          // _Firsta+_Diff is the matching byte of _First1.
          long _Diff=_First1-_First2;
          while(true)
          {
              if( (uint)(_Uc1)<(uint)(_Uc2) )
              {
                  _Ans = -1;
                  break;
              }
              if( (uint)(_Uc1)>(uint)(_Uc2) )
              {
                  _Ans = 1;
                  break;
              }
              // The loop ends after the last byte is compared. For example, "ab" against "ac" with
              // count 2 matches 'a', steps once, finds 'b' < 'c' and returns -1.
              if( _N==1 )
              {
                  break;
              }
              _N = _N-1;
              _Firsta = _Firsta+1;
              _Uc1 = *(byte*)(_Firsta+_Diff);
              _Uc2 = *(byte*)(_Firsta);
          }
          _Nres = _Ans;
      }
      return _Nres;
    }


    /// <summary>
    /// Keeps only the low 8 bits of the int, read as signed, so 200 becomes -56.
    /// </summary>
    internal unsafe static sbyte lox(int* _Meta)
    {
      return (sbyte)(*_Meta);
    }


    /// <summary>
    /// Zero-extends the char, so -1 becomes 255 and results stay within 0 to 255.
    /// </summary>
    internal unsafe static int loy(sbyte* _Ch)
    {
      return (byte)(*_Ch);
    }


    /// <summary>
    /// True exactly when both pointed-to ints are equal.
    /// </summary>
    internal unsafe static bool loz(int* _Left, int* _Right)
    {
      return (byte)(*_Left==*_Right ? 1 : 0)!=0;
    }


    /// <summary>
    /// Maps -1 to 0 and passes every other value through unchanged.
    /// </summary>
    internal unsafe static int lpa(int* _Meta)
    {
      int ch0=*_Meta;
      int tr0;
      
      if( ch0 == (-1) )
        tr0 = 0;
      else
        tr0 = ch0;
      return tr0;
    }


    /// <summary>
    /// Returns -1, the value fgetc, fputc and ungetc report on failure, which lpa and lqx also test
    /// for.
    /// </summary>
    internal static int lpb()
    {
      return -1;
    }


    /// <summary>
    /// Always returns null; _This is not read.
    /// </summary>
    internal unsafe static _Container_base0* lpc(_Iterator_base0* _This)
    {
      return null;
    }


    /// <summary>
    /// Reads one byte with fgetc. On -1 it returns false and leaves *_Byte untouched; otherwise it
    /// stores the low 8 bits.
    /// </summary>
    internal unsafe static bool lpg(sbyte* _Byte, _iobuf* _File)
    {
      int    _C;
      
      _C = fgetc(_File);
      if( _C==-1 )
      {
          return false;
      }
      *_Byte = (sbyte)_C;
      return true;
    }


    /// <summary>
    /// Writes one byte with fputc and reports false when fputc returns -1.
    /// </summary>
    internal unsafe static bool lph(sbyte _Byte, _iobuf* _File)
    {
      byte Result;
      
      if( fputc(_Byte, _File)==-1 )
      {
          Result = 0;
      }
      else
      {
          Result = 1;
      }
      return Result!=0;
    }


    /// <summary>
    /// Pushes one byte back with ungetc. The byte is passed as unsigned, so a stored 0xFF goes in
    /// as 255 and is not mistaken for the failure value -1.
    /// </summary>
    internal unsafe static bool lpi(sbyte* _Byte, _iobuf* _File)
    {
      byte Result;
      
      if( ungetc((byte)(*_Byte), _File)==-1 )
      {
          Result = 0;
      }
      else
      {
          Result = 1;
      }
      return Result!=0;
    }


    /// <summary>
    /// Natural logarithm via Math.Log: 0 gives negative infinity and negative input gives NaN.
    /// </summary>
    internal static double Alog(double x)
    {
      return Math.Log(x);
    }


    /// <summary>
    /// Copies uints into bytes in memory order, four bytes per word. The loop runs ((len-1)/4)+1
    /// times, rounding len up to whole words: len 5 reads 2 words and writes 8 bytes, so output
    /// needs that much room.
    /// </summary>
    internal unsafe static void lpv(byte* output, uint* input, uint len)
    {
      byte* d;
      byte* s;
      uint  count;
      
      if( 0<len )
      {
          d = output+1;
          // s starts two bytes into the word, so the offsets -2 to +1 cover bytes 0 to 3.
          s = (byte*)input+2;
          count = ((len-1)/4)+1;
          do
          {
              *(d-1) = *(s-2);
              *d = *(s-1);
              *(d+1) = *s;
              *(d+2) = *(s+1);
              s = s+4;
              d = d+16/4;
              count = count-1;
          }
          while( count>0 );
      }
    }


    /// <summary>
    /// Reverse of lpv: each group of four bytes becomes one uint with the first byte least
    /// significant, so 01 02 03 04 yields 0x04030201. The group count is also rounded up, so len 5
    /// reads 8 bytes.
    /// </summary>
    internal unsafe static void lpw(uint* output, byte* input, uint len)
    {
      uint* d;
      byte* s;
      uint  count;
      
      if( 0<len )
      {
          s = input+2;
          d = output;
          count = ((len-1)/4)+1;
          do
          {
              *d = (uint)(*(s+1)<<24|(*s)<<16|*(s-1)<<8|*(s-2));
              d = d+1;
              s = s+16/4;
              count = count-1;
          }
          while( count>0 );
      }
    }


    /// <summary>
    /// Initializes the structure through lpy and returns the same pointer.
    /// </summary>
    internal unsafe static MD5* lpx(MD5* _This)
    {
      lpy(_This);
      return _This;
    }


    /// <summary>
    /// Resets the state: the ints at offsets 16 and 20 become 0, and the ints at offsets 0, 4, 8
    /// and 12 receive fixed starting values. Any earlier contents are discarded.
    /// </summary>
    internal unsafe static void lpy(MD5* _This)
    {
      *(int*)((byte*)_This+20) = 0;
      *(int*)((byte*)_This+16) = 0;
      *(int*)(_This) = 1732584193;
      *(int*)((byte*)_This+4) = -271733879;
      *(int*)((byte*)_This+8) = -1732584194;
      *(int*)((byte*)_This+12) = 271733878;
    }


    /// <summary>
    /// Works on the member at byte offset 112: lqo runs on it first, then map receives it viewed as
    /// gl*.
    /// </summary>
    internal unsafe static void lqd(rz* _This)
    {
      rz* t;
      
      t = (rz*)((byte*)_This+112);
      lqo(t);
      map((gl*)t);
    }


    /// <summary>
    /// Same pattern at offset 104, with lqm running before map.
    /// </summary>
    internal unsafe static void lqe(sd* _This)
    {
      sd* t;
      
      t = (sd*)((byte*)_This+104);
      lqm(t);
      map((gl*)t);
    }


    /// <summary>
    /// Windows Forms requires a single-threaded apartment on the UI thread.
    /// </summary>
    [STAThread]
    internal static void Main(string[] args)
    {
      frmMain f=null;
      
      Application.EnableVisualStyles();
      // This must run before the first window is created, which is why it precedes new frmMain().
      Application.SetCompatibleTextRenderingDefault(false);
      f = new frmMain();
      try
      {
          Application.Run(f);
      }
      finally{
      // Runs even when Run throws, so the form is disposed on every exit path.
      f.Dispose();
      }
    }


    /// <summary>
    /// Returns the address of element _Pos, counted from the pointer in the first field; _Pos must
    /// lie within the buffer that pointer refers to.
    /// </summary>
    internal unsafe static double* lqg(rr* _This, uint _Pos)
    {
      return *(double**)(_This)+_Pos;
    }


    /// <summary>
    /// All the release work happens in lrm.
    /// </summary>
    internal unsafe static void lqh(rr* _This)
    {
      lrm(_This);
    }


    /// <summary>
    /// Clears the three fields at offsets 0, 4 and 8 so lrp starts from an empty object, then hands
    /// _Count and _Val to lrp.
    /// </summary>
    internal unsafe static rr* lqi(rr* _This, uint _Count, double* _Val)
    {
      *(int*)(_This) = 0;
      *(int*)((byte*)_This+4) = 0;
      *(int*)((byte*)_This+8) = 0;
      lrp(_This, _Count, _Val);
      return _This;
    }


    /// <summary>
    /// Default form: only clears the three fields.
    /// </summary>
    internal unsafe static rr* lqi(rr* _This)
    {
      *(int*)(_This) = 0;
      *(int*)((byte*)_This+4) = 0;
      *(int*)((byte*)_This+8) = 0;
      return _This;
    }


    internal unsafe static void lqj(fn* _This)
    {
      lrx(_This, true, 0);
    }


    /// <summary>
    /// Measures the null-terminated string at _Ptr and forwards to the five-argument lqk with start
    /// 0, the uint at offset 16 and the measured length. An empty string gives length 0 without
    /// entering the loop.
    /// </summary>
    internal unsafe static int lqk(fb* _This, sbyte* _Ptr)
    {
      sbyte* _Next;
      uint   _Count;
      
      if( *_Ptr==0 )
      {
          _Count = 0;
      }
      else
      {
          _Next = _Ptr;
          do
          {
              _Next = _Next+1;
          }
          while( *_Next!=0 );
          // The length is the distance to the terminator, so "abc" gives 3.
          _Count = (uint)(int)(_Next-_Ptr);
      }
      return lqk(_This, 0, *(uint*)((byte*)_This+16), _Ptr, _Count);
    }


    /// <summary>
    /// Assignment: self-assignment returns at once; otherwise fiv(true, 0) runs before gje receives
    /// _Right.
    /// </summary>
    internal unsafe static fb* ghj(fb* _This, fb* _Right)
    {
      if( _This!=_Right )
      {
          fiv(_This, true, 0);
          gje(_This, _Right);
      }
      return _This;
    }


    /// <summary>
    /// Zeroes the fields at offsets 16 and 20 before fiv(false, 0), so fiv sees a cleared object;
    /// fiy then receives _Count and _Ch.
    /// </summary>
    internal unsafe static fb* fip(fb* _This, uint _Count, sbyte _Ch)
    {
      *(int*)((byte*)_This+16) = 0;
      *(int*)((byte*)_This+20) = 0;
      fiv(_This, false, 0);
      fiy(_This, _Count, _Ch);
      return _This;
    }


    /// <summary>
    /// Same setup as the other fip, after which fiy receives a pointer and a length.
    /// </summary>
    internal unsafe static fb* fip(fb* _This, sbyte* _Ptr, uint _Count)
    {
      *(int*)((byte*)_This+16) = 0;
      *(int*)((byte*)_This+20) = 0;
      fiv(_This, false, 0);
      fiy(_This, _Ptr, _Count);
      return _This;
    }


    /// <summary>
    /// Stores the converter from lvl, narrowed to int, at offset 56, or stores 0 when mae reports
    /// true for it. mbh runs only when a converter is stored. lqx reads offset 56 to decide whether
    /// ungetc may be used directly.
    /// </summary>
    internal unsafe static void lqq(sw* _This, locale* _Loc)
    {
      fq* _Cvt;
      
      _Cvt = lvl(_Loc);
      if( mae((codecvt_base*)_Cvt) )
      {
          *(int*)((byte*)_This+56) = 0;
      }
      else
      {
          *(int*)((byte*)_This+56) = (int)_Cvt;
          mbh((gk*)_This);
      }
    }


    /// <summary>
    /// Changes buffering on the file stored at offset 76. Returns null when no file is attached or
    /// setvbuf fails.
    /// </summary>
    internal unsafe static gk* lqs(sw* _This, sbyte* _Buffer, long _Count)
    {
      int    _Sz;
      _iobuf* _F;
      
      _F = *(_iobuf**)((byte*)_This+76);
      if( _F!=null )
      {
          // A null buffer with zero count selects mode 4; any other combination selects mode 0.
          // _Count is narrowed to uint for setvbuf.
          if( _Buffer==null && 0==_Count )
          {
              _Sz = 4;
          }
          else
          {
              _Sz = 0;
          }
          if( setvbuf(_F, _Buffer, _Sz, (uint)_Count)==0 )
          {
              // After success, lsh re-initializes the object with the same file and the _Openfl
              // flag, and the object is returned as gk*.
              lsh(_This, *(_iobuf**)((byte*)_This+76), sw._Initfl._Openfl);
              return (gk*)_This;
          }
      }
      return null;
    }


    /// <summary>
    /// Puts _Meta back into the input. It first tries stepping back inside the current area, then
    /// ungetc on the file, then a one-byte slot at offset 60. It returns _Meta, 0 when -1 was
    /// stepped back, or -1 on failure.
    /// </summary>
    internal unsafe static int lqx(sw* _This, int _Meta)
    {
      sbyte* _P;
      _iobuf* _F;
      
      if( mba((gk*)_This)!=null && mbb((gk*)_This)<mba((gk*)_This) )
      {
          // A step back is allowed when _Meta is -1 or equals the byte just before mba's position,
          // compared as unsigned.
          if( -1==_Meta || (byte)(*((sbyte*)mba((gk*)_This)-1))==_Meta )
          {
              maw((gk*)_This);
              if( _Meta==-1 )
              {
                  // For -1 a successful step back returns 0, keeping -1 as the failure result.
                  return 0;
              }
              else
              {
                  return _Meta;
              }
          }
      }
      _F = *(_iobuf**)((byte*)_This+76);
      if( _F!=null && -1!=_Meta )
      {
          // ungetc is tried only when offset 56 is 0, which lqq sets when no converter is stored.
          if( *(int*)((byte*)_This+56)==0 )
          {
              if( ungetc((byte)_Meta, _F)!=-1 )
              {
                  return _Meta;
              }
          }
          _P = (sbyte*)((byte*)_This+60);
          // If mba already points at the slot, the slot is in use and this putback fails with -1.
          if( mba((gk*)_This)!=_P )
          {
              *_P = (sbyte)_Meta;
              lsd(_This);
              return _Meta;
          }
          else
          {
              return -1;
          }
      }
      else
      {
          return -1;
      }
    }


    /// <summary>
    /// Releases the lock on the file at offset 76; it pairs with lra, which takes the lock. Both do
    /// nothing when no file is attached.
    /// </summary>
    internal unsafe static void lqz(sw* _This)
    {
      _iobuf* _F;
      
      _F = *(_iobuf**)((byte*)_This+76);
      if( _F!=null )
      {
          _unlock_file(_F);
      }
    }


    /// <summary>
    /// Takes the lock on the file at offset 76, when one is attached.
    /// </summary>
    internal unsafe static void lra(sw* _This)
    {
      _iobuf* _F;
      
      _F = *(_iobuf**)((byte*)_This+76);
      if( _F!=null )
      {
          _lock_file(_F);
      }
    }


    /// <summary>
    /// Passes the sentry to lru as its base type.
    /// </summary>
    internal unsafe static void lrf(gj.sentry* _This)
    {
      lru((gj._Sentry_base*)_This);
    }


    /// <summary>
    /// lrg, lrh and lri return the addresses of the fields at offsets 8, 4 and 0, the same three
    /// that lrk clears.
    /// </summary>
    internal unsafe static double** lrg(sx* _This)
    {
      return (double**)((byte*)_This+8);
    }


    internal unsafe static double** lrh(sx* _This)
    {
      return (double**)((byte*)_This+4);
    }


    internal unsafe static double** lri(sx* _This)
    {
      return (double**)_This;
    }


    /// <summary>
    /// Reinterprets sx as sy at the same address.
    /// </summary>
    internal unsafe static sy* lrj(sx* _This)
    {
      return (sy*)_This;
    }


    /// <summary>
    /// _Al is not read; only the three fields are cleared.
    /// </summary>
    internal unsafe static sx* lrk(sx* _This, ta* _Al)
    {
      *(int*)(_This) = 0;
      *(int*)((byte*)_This+4) = 0;
      *(int*)((byte*)_This+8) = 0;
      return _This;
    }


    /// <summary>
    /// Does nothing; _First and _Last are not read.
    /// </summary>
    internal unsafe static void lrl(rr* _This, double* _First, double* _Last)
    {
      return;
    }


    /// <summary>
    /// Acts only when the first field is non-null. lvx receives the start pointer and the element
    /// count, measured in doubles from the start to the field at offset 8, so a 24-byte span gives
    /// 3. All three fields are then cleared, so a second call does nothing.
    /// </summary>
    internal unsafe static void lrm(rr* _This)
    {
      double* _P;
      double* _Ptr;

      _Ptr = *(double**)(_This);
      if( _Ptr!=null )
      {
          _P = *(double**)((byte*)_This+8);
          lvx(_Ptr, (uint)(_P-_Ptr));
          *(int*)(_This) = 0;
          *(int*)((byte*)_This+4) = 0;
          *(int*)((byte*)_This+8) = 0;
      }
    }


    /// <summary>
    /// True when _Ptr lies in the half-open range from the first field up to, but not including,
    /// the field at offset 4; a pointer equal to that field gives false.
    /// </summary>
    internal unsafe static bool lro(rr* _This, double* _Ptr)
    {
      byte Result;
      
      if( !(_Ptr>=*(double**)((byte*)_This+4)) && !(*(double**)(_This)>_Ptr) )
      {
          Result = 1;
      }
      else
      {
          Result = 0;
      }
      return Result!=0;
    }


    internal unsafe static ta* lrq(ta* _This)
    {
      return _This;
    }


    /// <summary>
    /// Reads the byte at offset 4 of the sentry; any nonzero value counts as true.
    /// </summary>
    internal unsafe static bool lrs(gj.sentry* _This)
    {
      return *((byte*)_This+4)!=0;
    }


    /// <summary>
    /// Returns the pointer stored in the first field.
    /// </summary>
    internal unsafe static sbyte* lrv(rt* _This)
    {
      return *(sbyte**)(_This);
    }


    /// <summary>
    /// Does nothing; neither argument is read.
    /// </summary>
    internal unsafe static void lrw(gy* _This, gw* _Al)
    {
      return;
    }


    /// <summary>
    /// Returns the uint stored at offset 16.
    /// </summary>
    internal unsafe static uint lry(fn* _This)
    {
      return *(uint*)((byte*)_This+16);
    }
}

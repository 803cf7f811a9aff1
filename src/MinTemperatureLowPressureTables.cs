/*
 * Builds, once at type initialization, four coefficient arrays and forty single StateVector terms,
 * then groups them into the four SegmentTable entries of PropertyTables. Each array holds
 * breakpoint entries with strictly increasing Magnitude, and each array's last entry repeats the
 * next array's first entry field for field. The four arrays therefore chain into one ascending run
 * of Magnitude from 611.213 up to 18938449.99. Each SegmentTable takes one array plus ten Term
 * fields picked with a stride of four, so table k (counting from 1) gets Term k, k+4, and so on up
 * to k+36. All state lives in mutable internal static fields, and PropertyTables must be built
 * after the fields it reads.
 */
using System.Windows;


/// <summary>
/// Holds only static data and no methods, so its whole behaviour is the static constructor below.
/// The fields are internal and not readonly, so any code in the assembly can replace or edit them
/// after initialization.
/// </summary>
static class MinTemperatureLowPressureTables
{
    /// <summary>
    /// Three breakpoints spaced evenly in Magnitude: 611.213 + 20194.3935 = 20805.6065, and
    /// 20805.6065 + 20194.3935 = 41000. The last entry is the same as the first entry of
    /// SecondaryCoefficients.
    /// </summary>
    internal static StateVector[] PrimaryCoefficients;
    /// <summary>
    /// Three breakpoints with an even step of 879500: 41000, 920500, 1800000. It starts where
    /// PrimaryCoefficients ends and ends where TertiaryCoefficients starts.
    /// </summary>
    internal static StateVector[] SecondaryCoefficients;
    /// <summary>
    /// Four breakpoints spaced by one third of 1000000, from 1800000 to 2800000. The middle
    /// Magnitudes are stored rounded, as 2133333.33333333 and 2466666.66666667, so they are not
    /// exact thirds.
    /// </summary>
    internal static StateVector[] TertiaryCoefficients;
    /// <summary>
    /// Ten breakpoints with a fixed step of 1793161.11. For example, 2800000 + 9 × 1793161.11 =
    /// 18938449.99, the final Magnitude and the top of the chained range across all four arrays.
    /// </summary>
    internal static StateVector[] QuaternaryCoefficients;
    /// <summary>
    /// Forty standalone terms. Each one is attached to exactly one SegmentTable through the
    /// stride-of-four mapping in PropertyTables. Term01 to Term04 feed MarkerSix of tables 0 to 3,
    /// and every later group of four feeds the next Marker slot in the same table order.
    /// </summary>
    internal static StateVector Term01;
    internal static StateVector Term02;
    internal static StateVector Term03;
    internal static StateVector Term04;
    internal static StateVector Term05;
    internal static StateVector Term06;
    internal static StateVector Term07;
    internal static StateVector Term08;
    internal static StateVector Term09;
    internal static StateVector Term10;
    internal static StateVector Term11;
    internal static StateVector Term12;
    internal static StateVector Term13;
    internal static StateVector Term14;
    internal static StateVector Term15;
    internal static StateVector Term16;
    internal static StateVector Term17;
    internal static StateVector Term18;
    internal static StateVector Term19;
    internal static StateVector Term20;
    internal static StateVector Term21;
    internal static StateVector Term22;
    internal static StateVector Term23;
    internal static StateVector Term24;
    internal static StateVector Term25;
    internal static StateVector Term26;
    internal static StateVector Term27;
    internal static StateVector Term28;
    internal static StateVector Term29;
    internal static StateVector Term30;
    internal static StateVector Term31;
    internal static StateVector Term32;
    internal static StateVector Term33;
    internal static StateVector Term34;
    internal static StateVector Term35;
    internal static StateVector Term36;
    internal static StateVector Term37;
    internal static StateVector Term38;
    internal static StateVector Term39;
    internal static StateVector Term40;
    /// <summary>
    /// Four tables, one for each coefficient array. Each table keeps the array and term references
    /// that existed when the static constructor ran. Assigning a new array or term to one of the
    /// fields above later does not change what an already built table refers to.
    /// </summary>
    internal static SegmentTable[] PropertyTables;

    /// <summary>
    /// The runtime runs this once, before the first access to any static member of the class. The
    /// order of the steps matters: every coefficient array and every Term field is assigned before
    /// PropertyTables is built. If PropertyTables were moved earlier, its initializers would read
    /// the fields while they still held their default values.
    /// </summary>
    static MinTemperatureLowPressureTables()
    {
        // Only the first entry of this array differs in kind from the rest. Every later entry in
        // all four arrays uses Kind 1 and Bias -1.0, while this first entry uses Kind 4 and Bias
        // 0.0.
        PrimaryCoefficients = new StateVector[3]
        {
          new StateVector()
          {
            // Scale is 273.15 in every entry of all four arrays. Offset rises and Coefficient
            // falls slightly from one entry to the next. For example, Offset goes from
            // -41.5878256593139 to -21.0139963756694 to -0.44080355950247 across this array.
            Kind = 4,
            Magnitude = 611.213,
            Scale = 273.15,
            Offset = -41.5878256593139,
            Rate = -0.154549591921172,
            Coefficient = 0.00100020697732425,
            Bias = 0.0
          },
          new StateVector()
          {
            Kind = 1,
            Magnitude = 20805.6065,
            Scale = 273.15,
            Offset = -21.0139963756694,
            Rate = -0.153175402650126,
            Coefficient = 0.00100019669760599,
            Bias = -1.0
          },
          new StateVector()
          {
            Kind = 1,
            Magnitude = 41000.0,
            Scale = 273.15,
            Offset = -0.44080355950247,
            Rate = -0.151802783510944,
            Coefficient = 0.00100018641857515,
            Bias = -1.0
          }
        };
        // Each boundary value is stored twice, once as the last entry of one array and once as the
        // first entry of the next. Changing a boundary means editing both copies so the chain
        // stays continuous.
        SecondaryCoefficients = new StateVector[3]
        {
          new StateVector()
          {
            // This entry is identical to the last PrimaryCoefficients entry, with Magnitude 41000
            // and Offset -0.44080355950247.
            Kind = 1,
            Magnitude = 41000.0,
            Scale = 273.15,
            Offset = -0.44080355950247,
            Rate = -0.151802783510944,
            Coefficient = 0.00100018641857515,
            Bias = -1.0
          },
          new StateVector()
          {
            Kind = 1,
            Magnitude = 920500.0,
            Scale = 273.15,
            Offset = 894.940206031261,
            Rate = -0.0935427818934084,
            Coefficient = 0.00099973941552277,
            Bias = -1.0
          },
          new StateVector()
          {
            Kind = 1,
            Magnitude = 1800000.0,
            Scale = 273.15,
            Offset = 1789.12045708128,
            Rate = -0.0382415614800267,
            Coefficient = 0.000999293711862866,
            Bias = -1.0
          }
        };
        // The four entries repeat SecondaryCoefficients' last entry, then step upward in
        // Magnitude. Across this array Rate changes sign, from -0.0180515099761651 at the second
        // entry to 0.00171726376052684 at the third.
        TertiaryCoefficients = new StateVector[4]
        {
          new StateVector()
          {
            // This entry is a copy of the last SecondaryCoefficients entry, with Magnitude
            // 1800000.
            Kind = 1,
            Magnitude = 1800000.0,
            Scale = 273.15,
            Offset = 1789.12045708128,
            Rate = -0.0382415614800267,
            Coefficient = 0.000999293711862866,
            Bias = -1.0
          },
          new StateVector()
          {
            Kind = 1,
            Magnitude = 2133333.33333333,
            Scale = 273.15,
            Offset = 2127.70517102814,
            Rate = -0.0180515099761651,
            Coefficient = 0.000999125127391854,
            Bias = -1.0
          },
          new StateVector()
          {
            Kind = 1,
            Magnitude = 2466666.66666667,
            Scale = 273.15,
            Offset = 2466.11864909921,
            Rate = 0.00171726376052684,
            Coefficient = 0.000998956728701004,
            Bias = -1.0
          },
          new StateVector()
          {
            Kind = 1,
            Magnitude = 2800000.0,
            Scale = 273.15,
            Offset = 2804.36123211259,
            Rate = 0.0210657808947142,
            Coefficient = 0.000998788515551854,
            Bias = -1.0
          }
        };
        // Ten entries, and the length must stay equal to the SegmentCount of 10 given to the
        // fourth table. Rate rises across the array, from 0.0210657808947142 to 0.475161005673929,
        // and Coefficient falls, from 0.000998788515551854 to 0.000990861610773436.
        QuaternaryCoefficients = new StateVector[10]
        {
          new StateVector()
          {
            // This entry is a copy of the last TertiaryCoefficients entry, with Magnitude 2800000.
            Kind = 1,
            Magnitude = 2800000.0,
            Scale = 273.15,
            Offset = 2804.36123211259,
            Rate = 0.0210657808947142,
            Coefficient = 0.000998788515551854,
            Bias = -1.0
          },
          new StateVector()
          {
            Kind = 1,
            Magnitude = 4593161.11,
            Scale = 273.15,
            Offset = 4621.01348734292,
            Rate = 0.117982495884879,
            Coefficient = 0.000997886789408644,
            Bias = -1.0
          },
          new StateVector()
          {
            Kind = 1,
            Magnitude = 6386322.22,
            Scale = 273.15,
            Offset = 6432.78272529464,
            Rate = 0.202924628242065,
            Coefficient = 0.000996990388716974,
            Bias = -1.0
          },
          new StateVector()
          {
            Kind = 1,
            Magnitude = 8179483.33,
            Scale = 273.15,
            Offset = 8239.72114105238,
            Rate = 0.276048424699875,
            Coefficient = 0.000996099276574963,
            Bias = -1.0
          },
          new StateVector()
          {
            Kind = 1,
            Magnitude = 9972644.44,
            Scale = 273.15,
            Offset = 10041.880442764,
            Rate = 0.337508591186566,
            Coefficient = 0.00099521341619734,
            Bias = -1.0
          },
          new StateVector()
          {
            Kind = 1,
            Magnitude = 11765805.55,
            Scale = 273.15,
            Offset = 11839.3118500111,
            Rate = 0.38745828611144,
            Coefficient = 0.000994332770909926,
            Bias = -1.0
          },
          new StateVector()
          {
            Kind = 1,
            Magnitude = 13558966.66,
            Scale = 273.15,
            Offset = 13632.0660922567,
            Rate = 0.426049113970223,
            Coefficient = 0.000993457304144308,
            Bias = -1.0
          },
          new StateVector()
          {
            Kind = 1,
            Magnitude = 15352127.77,
            Scale = 273.15,
            Offset = 15420.1934073679,
            Rate = 0.453431119259218,
            Coefficient = 0.000992586979432677,
            Bias = -1.0
          },
          new StateVector()
          {
            Kind = 1,
            Magnitude = 17145288.88,
            Scale = 273.15,
            Offset = 17203.7435402106,
            Rate = 0.469752780686614,
            Coefficient = 0.000991721760402846,
            Bias = -1.0
          },
          new StateVector()
          {
            Kind = 1,
            Magnitude = 18938449.99,
            Scale = 273.15,
            Offset = 18982.7657413145,
            Rate = 0.475161005673929,
            Coefficient = 0.000990861610773436,
            Bias = -1.0
          }
        };
        // In every Term, Kind, Scale and Bias are 0, so only Magnitude, Offset, Rate and
        // Coefficient carry values. Term01 to Term04 become MarkerSix of the four tables in order.
        Term01 = new StateVector()
        {
          Kind = 0,
          Magnitude = 0.0,
          Scale = 0.0,
          Offset = 1.16668658682468E-05,
          Rate = 1.29978753921756E-06,
          Coefficient = 4.37927036717867E-15,
          Bias = 0.0
        };
        Term02 = new StateVector()
        {
          Kind = 0,
          Magnitude = 0.0,
          Scale = 0.0,
          Offset = 0.000707198851528379,
          Rate = 0.00592267041957915,
          Coefficient = 0.0,
          Bias = 0.0
        };
        Term03 = new StateVector()
        {
          Kind = 0,
          Magnitude = 0.0,
          Scale = 0.0,
          Offset = 1.10701279323336E-05,
          Rate = 0.219720543930128,
          Coefficient = 0.0,
          Bias = 0.0
        };
        Term04 = new StateVector()
        {
          Kind = 0,
          Magnitude = 0.0,
          Scale = 0.0,
          Offset = 0.000169546585744031,
          Rate = 0.0255150537438839,
          Coefficient = 0.0,
          Bias = 0.0
        };
        // Term05 to Term08 become MarkerOne of tables 0 to 3. Term05 and Term21 share the same
        // Rate of -5.36485354814907E-12, and Term21 goes to MarkerThree of the same first table.
        Term05 = new StateVector()
        {
          Kind = 0,
          Magnitude = 0.0,
          Scale = 0.0,
          Offset = -3.45124156764843E-16,
          Rate = -5.36485354814907E-12,
          Coefficient = -8.67638596537332E-11,
          Bias = 0.0
        };
        Term06 = new StateVector()
        {
          Kind = 0,
          Magnitude = 0.0,
          Scale = 0.0,
          Offset = 0.0,
          Rate = 0.0,
          Coefficient = -1.64315507332513E-07,
          Bias = 0.0
        };
        Term07 = new StateVector()
        {
          Kind = 0,
          Magnitude = 0.0,
          Scale = 0.0,
          Offset = 0.0,
          Rate = 0.0,
          Coefficient = -2.34860080398391E-08,
          Bias = 0.0
        };
        Term08 = new StateVector()
        {
          Kind = 0,
          Magnitude = 0.0,
          Scale = 0.0,
          Offset = 0.0,
          Rate = 0.0,
          Coefficient = -6.75731698866624E-07,
          Bias = 0.0
        };
        // Every field from Term09 through Term16 is zero. As a result, MarkerSeven (Term09 to
        // Term12) and MarkerTwo (Term13 to Term16) hold zero-valued vectors in all four tables.
        Term09 = new StateVector()
        {
          Kind = 0,
          Magnitude = 0.0,
          Scale = 0.0,
          Offset = 0.0,
          Rate = 0.0,
          Coefficient = 0.0,
          Bias = 0.0
        };
        Term10 = new StateVector()
        {
          Kind = 0,
          Magnitude = 0.0,
          Scale = 0.0,
          Offset = 0.0,
          Rate = 0.0,
          Coefficient = 0.0,
          Bias = 0.0
        };
        Term11 = new StateVector()
        {
          Kind = 0,
          Magnitude = 0.0,
          Scale = 0.0,
          Offset = 0.0,
          Rate = 0.0,
          Coefficient = 0.0,
          Bias = 0.0
        };
        Term12 = new StateVector()
        {
          Kind = 0,
          Magnitude = 0.0,
          Scale = 0.0,
          Offset = 0.0,
          Rate = 0.0,
          Coefficient = 0.0,
          Bias = 0.0
        };
        Term13 = new StateVector()
        {
          Kind = 0,
          Magnitude = 0.0,
          Scale = 0.0,
          Offset = 0.0,
          Rate = 0.0,
          Coefficient = 0.0,
          Bias = 0.0
        };
        Term14 = new StateVector()
        {
          Kind = 0,
          Magnitude = 0.0,
          Scale = 0.0,
          Offset = 0.0,
          Rate = 0.0,
          Coefficient = 0.0,
          Bias = 0.0
        };
        Term15 = new StateVector()
        {
          Kind = 0,
          Magnitude = 0.0,
          Scale = 0.0,
          Offset = 0.0,
          Rate = 0.0,
          Coefficient = 0.0,
          Bias = 0.0
        };
        Term16 = new StateVector()
        {
          Kind = 0,
          Magnitude = 0.0,
          Scale = 0.0,
          Offset = 0.0,
          Rate = 0.0,
          Coefficient = 0.0,
          Bias = 0.0
        };
        // Term17 to Term20 become MarkerEight of tables 0 to 3. Here Offset is zero and the values
        // sit in Magnitude, Rate and Coefficient instead.
        Term17 = new StateVector()
        {
          Kind = 0,
          Magnitude = 1.43601724672E-11,
          Scale = 0.0,
          Offset = 0.0,
          Rate = 1.264634992682E-06,
          Coefficient = 4.59823388553761E-15,
          Bias = 0.0
        };
        Term18 = new StateVector()
        {
          Kind = 0,
          Magnitude = 6.25898346248235E-15,
          Scale = 0.0,
          Offset = 0.0,
          Rate = 0.00577474953502465,
          Coefficient = 0.0,
          Bias = 0.0
        };
        Term19 = new StateVector()
        {
          Kind = 0,
          Magnitude = 0.0,
          Scale = 0.0,
          Offset = 0.0,
          Rate = 0.214546360507078,
          Coefficient = 0.0,
          Bias = 0.0
        };
        Term20 = new StateVector()
        {
          Kind = 0,
          Magnitude = 6.14371526167716E-16,
          Scale = 0.0,
          Offset = 0.0,
          Rate = 0.0249467760360357,
          Coefficient = 0.0,
          Bias = 0.0
        };
        // Term21 to Term24 become MarkerThree of tables 0 to 3. All their nonzero values are
        // negative.
        Term21 = new StateVector()
        {
          Kind = 0,
          Magnitude = -1.10493104917355E-05,
          Scale = 0.0,
          Offset = 0.0,
          Rate = -5.36485354814907E-12,
          Coefficient = -4.66265938534905E-11,
          Bias = 0.0
        };
        Term22 = new StateVector()
        {
          Kind = 0,
          Magnitude = -0.000442390643068567,
          Scale = 0.0,
          Offset = 0.0,
          Rate = 0.0,
          Coefficient = -8.8440789832066E-08,
          Bias = 0.0
        };
        Term23 = new StateVector()
        {
          Kind = 0,
          Magnitude = -1.08516200391243E-05,
          Scale = 0.0,
          Offset = 0.0,
          Rate = 0.0,
          Coefficient = -1.27037913722681E-08,
          Bias = 0.0
        };
        Term24 = new StateVector()
        {
          Kind = 0,
          Magnitude = -0.0001680055491727,
          Scale = 0.0,
          Offset = 0.0,
          Rate = 0.0,
          Coefficient = -3.67604731160038E-07,
          Bias = 0.0
        };
        // Term25 to Term28 become MarkerNine of tables 0 to 3. Rate is zero in all four, and
        // Magnitude, Offset and Coefficient are positive.
        Term25 = new StateVector()
        {
          Kind = 0,
          Magnitude = 1.93258128371469E-08,
          Scale = 0.0,
          Offset = 2.8928755481433E-10,
          Rate = 0.0,
          Coefficient = 1.39716892079598E-09,
          Bias = 0.0
        };
        Term26 = new StateVector()
        {
          Kind = 0,
          Magnitude = 3.7003121134348E-11,
          Scale = 0.0,
          Offset = 3.49491238004031E-09,
          Rate = 0.0,
          Coefficient = 2.83859888197139E-06,
          Bias = 0.0
        };
        Term27 = new StateVector()
        {
          Kind = 0,
          Magnitude = 8.39958374854177E-14,
          Scale = 0.0,
          Offset = 7.77110189107736E-14,
          Rate = 0.0,
          Coefficient = 4.37787285861518E-07,
          Bias = 0.0
        };
        Term28 = new StateVector()
        {
          Kind = 0,
          Magnitude = 4.33634301416236E-13,
          Scale = 0.0,
          Offset = 4.2822592455426E-13,
          Rate = 0.0,
          Coefficient = 0.00021898080963535,
          Bias = 0.0
        };
        // Term29 to Term32 become MarkerFour of tables 0 to 3. Magnitude and Offset are negative
        // and of similar size; for example, Term31 has -0.000447622404172697 against
        // -0.000445549145655669.
        Term29 = new StateVector()
        {
          Kind = 0,
          Magnitude = -0.000407938564266535,
          Scale = 0.0,
          Offset = -0.000419889102753929,
          Rate = 0.0,
          Coefficient = -2.18963518358934E-15,
          Bias = 0.0
        };
        Term30 = new StateVector()
        {
          Kind = 0,
          Magnitude = -0.0164972151860913,
          Scale = 0.0,
          Offset = -0.0254582817130637,
          Rate = 0.0,
          Coefficient = -1.0948400956797E-15,
          Bias = 0.0
        };
        Term31 = new StateVector()
        {
          Kind = 0,
          Magnitude = -0.000447622404172697,
          Scale = 0.0,
          Offset = -0.000445549145655669,
          Rate = 0.0,
          Coefficient = 0.0,
          Bias = 0.0
        };
        Term32 = new StateVector()
        {
          Kind = 0,
          Magnitude = -0.0245564806805724,
          Scale = 0.0,
          Offset = -0.0242689704250357,
          Rate = 0.0,
          Coefficient = -3.75422866470415E-15,
          Bias = 0.0
        };
        // Term33 to Term36 become MarkerTen of tables 0 to 3. Coefficient is zero in all four, and
        // Rate is the largest field in each.
        Term33 = new StateVector()
        {
          Kind = 0,
          Magnitude = 1.47412171262662E-08,
          Scale = 0.0,
          Offset = 2.20773507213373E-10,
          Rate = 1.22379409642391E-06,
          Coefficient = 0.0,
          Bias = 0.0
        };
        Term34 = new StateVector()
        {
          Kind = 0,
          Magnitude = 9.24796740170862E-14,
          Scale = 0.0,
          Offset = 1.02642572386403E-13,
          Rate = 0.005601154393556,
          Coefficient = 0.0,
          Bias = 0.0
        };
        Term35 = new StateVector()
        {
          Kind = 0,
          Magnitude = 2.79577862885263E-14,
          Scale = 0.0,
          Offset = 2.60566159710554E-14,
          Rate = 0.208431498557873,
          Coefficient = 0.0,
          Bias = 0.0
        };
        Term36 = new StateVector()
        {
          Kind = 0,
          Magnitude = 1.16525799463143E-13,
          Scale = 0.0,
          Offset = 1.19072407196541E-13,
          Rate = 0.0242699449528614,
          Coefficient = 0.0,
          Bias = 0.0
        };
        // Term37 to Term40 become MarkerFive of tables 0 to 3. Coefficient is zero in all four,
        // and Magnitude, Offset and Rate are all negative.
        Term37 = new StateVector()
        {
          Kind = 0,
          Magnitude = -2.38819480699934E-05,
          Scale = 0.0,
          Offset = -1.35547651825409E-05,
          Rate = -1.32248528314416E-12,
          Coefficient = 0.0,
          Bias = 0.0
        };
        Term38 = new StateVector()
        {
          Kind = 0,
          Magnitude = -0.000957348445557868,
          Scale = 0.0,
          Offset = -0.000822662488711727,
          Rate = -5.418162008794E-13,
          Coefficient = 0.0,
          Bias = 0.0
        };
        Term39 = new StateVector()
        {
          Kind = 0,
          Magnitude = -2.36366599974035E-05,
          Scale = 0.0,
          Offset = -1.30424795841674E-05,
          Rate = -2.44858145731693E-11,
          Coefficient = 0.0,
          Bias = 0.0
        };
        Term40 = new StateVector()
        {
          Kind = 0,
          Magnitude = -0.000368330046207912,
          Scale = 0.0,
          Offset = -0.000202162179168381,
          Rate = -1.42567190908617E-13,
          Coefficient = 0.0,
          Bias = 0.0
        };
        // SegmentCount is set to the length of the Markers array in each table: 3, 3, 4 and 10.
        // Adding or removing a breakpoint in an array means updating the matching SegmentCount
        // too. Markers stores the array reference itself, so editing an element through either the
        // field or the table changes what both see.
        PropertyTables = new SegmentTable[4]
        {
          new SegmentTable()
          {
            // All four tables share the same Data, CurrentIndex, FirstIndex and SecondIndex
            // values. They differ only in SegmentCount, the Markers array, and which ten Term
            // fields they receive. For the first table, MarkerSix through MarkerFive take Term01,
            // Term05, Term09 and so on up to Term37.
            Data = RegionKind.Tmin1,
            SegmentCount = 3,
            CurrentIndex = 1,
            FirstIndex = 1,
            SecondIndex = 0,
            Markers = MinTemperatureLowPressureTables.PrimaryCoefficients,
            MarkerSix = MinTemperatureLowPressureTables.Term01,
            MarkerOne = MinTemperatureLowPressureTables.Term05,
            MarkerSeven = MinTemperatureLowPressureTables.Term09,
            MarkerTwo = MinTemperatureLowPressureTables.Term13,
            MarkerEight = MinTemperatureLowPressureTables.Term17,
            MarkerThree = MinTemperatureLowPressureTables.Term21,
            MarkerNine = MinTemperatureLowPressureTables.Term25,
            MarkerFour = MinTemperatureLowPressureTables.Term29,
            MarkerTen = MinTemperatureLowPressureTables.Term33,
            MarkerFive = MinTemperatureLowPressureTables.Term37
          },
          new SegmentTable()
          {
            Data = RegionKind.Tmin1,
            SegmentCount = 3,
            CurrentIndex = 1,
            FirstIndex = 1,
            SecondIndex = 0,
            Markers = MinTemperatureLowPressureTables.SecondaryCoefficients,
            MarkerSix = MinTemperatureLowPressureTables.Term02,
            MarkerOne = MinTemperatureLowPressureTables.Term06,
            MarkerSeven = MinTemperatureLowPressureTables.Term10,
            MarkerTwo = MinTemperatureLowPressureTables.Term14,
            MarkerEight = MinTemperatureLowPressureTables.Term18,
            MarkerThree = MinTemperatureLowPressureTables.Term22,
            MarkerNine = MinTemperatureLowPressureTables.Term26,
            MarkerFour = MinTemperatureLowPressureTables.Term30,
            MarkerTen = MinTemperatureLowPressureTables.Term34,
            MarkerFive = MinTemperatureLowPressureTables.Term38
          },
          new SegmentTable()
          {
            Data = RegionKind.Tmin1,
            SegmentCount = 4,
            CurrentIndex = 1,
            FirstIndex = 1,
            SecondIndex = 0,
            Markers = MinTemperatureLowPressureTables.TertiaryCoefficients,
            MarkerSix = MinTemperatureLowPressureTables.Term03,
            MarkerOne = MinTemperatureLowPressureTables.Term07,
            MarkerSeven = MinTemperatureLowPressureTables.Term11,
            MarkerTwo = MinTemperatureLowPressureTables.Term15,
            MarkerEight = MinTemperatureLowPressureTables.Term19,
            MarkerThree = MinTemperatureLowPressureTables.Term23,
            MarkerNine = MinTemperatureLowPressureTables.Term27,
            MarkerFour = MinTemperatureLowPressureTables.Term31,
            MarkerTen = MinTemperatureLowPressureTables.Term35,
            MarkerFive = MinTemperatureLowPressureTables.Term39
          },
          new SegmentTable()
          {
            Data = RegionKind.Tmin1,
            SegmentCount = 10,
            CurrentIndex = 1,
            FirstIndex = 1,
            SecondIndex = 0,
            Markers = MinTemperatureLowPressureTables.QuaternaryCoefficients,
            MarkerSix = MinTemperatureLowPressureTables.Term04,
            MarkerOne = MinTemperatureLowPressureTables.Term08,
            MarkerSeven = MinTemperatureLowPressureTables.Term12,
            MarkerTwo = MinTemperatureLowPressureTables.Term16,
            MarkerEight = MinTemperatureLowPressureTables.Term20,
            MarkerThree = MinTemperatureLowPressureTables.Term24,
            MarkerNine = MinTemperatureLowPressureTables.Term28,
            MarkerFour = MinTemperatureLowPressureTables.Term32,
            MarkerTen = MinTemperatureLowPressureTables.Term36,
            MarkerFive = MinTemperatureLowPressureTables.Term40
          }
        };
    }

}

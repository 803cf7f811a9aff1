/// <summary>
/// Builds a fixed set of numeric coefficient records once and packs them into a single SegmentTable
/// that callers reach through PhaseModels. The static constructor fills a 20-entry array of
/// StateVector rows and then sets ten more StateVector records field by field. It then wires the
/// rows and those ten records into one SegmentTable tagged RegionKind.Hlplo. The runtime runs the
/// static constructor before any static member is first read, so readers never see these fields
/// unset. Any code in the assembly can still reassign them, and Markers in PhaseModels[0] is the
/// same array instance that WaterRows holds, so a change through one is seen through the other.
/// </summary>
internal static class LowPressureTwoPhaseTables {
    /// <summary>
    /// There are twenty rows, in the order Markers receives them. The row count and SegmentCount
    /// are set separately below, so they stay in step only by hand.
    /// </summary>
    internal static StateVector[] WaterRows;
    /// <summary>
    /// ZeroCoefficientsA and ZeroCoefficientsB have identical all-zero contents, but they are built
    /// by two separate assignments and go to different segment slots.
    /// </summary>
    internal static StateVector ZeroCoefficientsA;
    internal static StateVector ZeroCoefficientsB;
    /// <summary>
    /// In all eight Ice, Water and Vapour records, Kind, Magnitude and Bias are zero. Only Scale,
    /// Offset, Rate and Coefficient ever carry nonzero values.
    /// </summary>
    internal static StateVector IceTermOne;
    internal static StateVector IceTermTwo;
    internal static StateVector IceTermThree;
    internal static StateVector WaterTermOne;
    internal static StateVector WaterTermTwo;
    internal static StateVector WaterTermThree;
    internal static StateVector VapourTermOne;
    internal static StateVector VapourTermTwo;
    internal static SegmentTable[] PhaseModels;
    /// <summary>
    /// Each block below has its own braces, so locals such as rows and models stay scoped to it.
    /// Order matters only for the final block, which reads WaterRows and the ten single-record
    /// fields. Placed earlier, it would pick up their unset defaults.
    /// </summary>
    static LowPressureTwoPhaseTables() {
        // segment is declared at constructor scope, although only the final block assigns and uses
        // it.
        SegmentTable segment;
        {
            // The rows follow a regular pattern. Kind is 4 and Magnitude is 6.11213e2 in all 20
            // rows. Bias climbs from 0 to 1 in steps of 1/19: the second row has
            // 5.26315789473684e-2 and the third twice that. Offset, Rate and Coefficient each rise
            // by a near-constant step per row. For example, Offset grows by about 1.3163e5, Rate
            // by about 481.9 and Coefficient by about 10.849 from one row to the next.
            StateVector[] rows = {
                new StateVector() {
                    // Scale is 2.7315e2 alone only in the first and last of the 20 rows. The
                    // eighteen rows between them add 7.26183e-6 to it.
                    Kind = 4,
                    Magnitude = 6.11213e2,
                    Scale = 2.7315e2,
                    Offset = -4.15878256593139e1,
                    Rate = -1.54549591921172e-1,
                    Coefficient = 1.00020697732425e-3,
                    Bias = 0.0e0
                }, new StateVector() {
                    Kind = 4,
                    Magnitude = 6.11213e2,
                    Scale = (2.7315e2 + 7.26183e-6),
                    Offset = 1.31586557994746e5,
                    Rate = 4.81735754073874e2,
                    Coefficient = 1.08504008779861e1,
                    Bias = 5.26315789473684e-2
                }, new StateVector() {
                    Kind = 4,
                    Magnitude = 6.11213e2,
                    Scale = (2.7315e2 + 7.26183e-6),
                    Offset = 2.63214673170712e5,
                    Rate = 9.63625945550619e2,
                    Coefficient = 2.16998015489953e1,
                    Bias = 1.05263157894737e-1
                }, new StateVector() {
                    Kind = 4,
                    Magnitude = 6.11213e2,
                    Scale = (2.7315e2 + 7.26183e-6),
                    Offset = 3.94842788346678e5,
                    Rate = 1.44551613702736e3,
                    Coefficient = 3.25492022200046e1,
                    Bias = 1.57894736842105e-1
                }, new StateVector() {
                    Kind = 4,
                    Magnitude = 6.11213e2,
                    Scale = (2.7315e2 + 7.26183e-6),
                    Offset = 5.26470903522644e5,
                    Rate = 1.92740632850411e3,
                    Coefficient = 4.33986028910139e1,
                    Bias = 2.10526315789474e-1
                }, new StateVector() {
                    Kind = 4,
                    Magnitude = 6.11213e2,
                    Scale = (2.7315e2 + 7.26183e-6),
                    Offset = 6.58099018698610e5,
                    Rate = 2.40929651998085e3,
                    Coefficient = 5.42480035620231e1,
                    Bias = 2.63157894736842e-1
                }, new StateVector() {
                    Kind = 4,
                    Magnitude = 6.11213e2,
                    Scale = (2.7315e2 + 7.26183e-6),
                    Offset = 7.89727133874575e5,
                    Rate = 2.89118671145760e3,
                    Coefficient = 6.50974042330324e1,
                    Bias = 3.15789473684211e-1
                }, new StateVector() {
                    Kind = 4,
                    Magnitude = 6.11213e2,
                    Scale = (2.7315e2 + 7.26183e-6),
                    Offset = 9.21355249050541e5,
                    Rate = 3.37307690293434e3,
                    Coefficient = 7.59468049040416e1,
                    Bias = 3.68421052631579e-1
                }, new StateVector() {
                    Kind = 4,
                    Magnitude = 6.11213e2,
                    Scale = (2.7315e2 + 7.26183e-6),
                    Offset = 1.05298336422651e6,
                    Rate = 3.85496709441109e3,
                    Coefficient = 8.67962055750509e1,
                    Bias = 4.21052631578947e-1
                }, new StateVector() {
                    Kind = 4,
                    Magnitude = 6.11213e2,
                    Scale = (2.7315e2 + 7.26183e-6),
                    Offset = 1.18461147940247e6,
                    Rate = 4.33685728588784e3,
                    Coefficient = 9.76456062460601e1,
                    Bias = 4.73684210526316e-1
                }, new StateVector() {
                    Kind = 4,
                    Magnitude = 6.11213e2,
                    Scale = (2.7315e2 + 7.26183e-6),
                    Offset = 1.31623959457844e6,
                    Rate = 4.81874747736458e3,
                    Coefficient = 1.08495006917069e2,
                    Bias = 5.26315789473684e-1
                }, new StateVector() {
                    Kind = 4,
                    Magnitude = 6.11213e2,
                    Scale = (2.7315e2 + 7.26183e-6),
                    Offset = 1.44786770975440e6,
                    Rate = 5.30063766884133e3,
                    Coefficient = 1.19344407588079e2,
                    Bias = 5.78947368421053e-1
                }, new StateVector() {
                    Kind = 4,
                    Magnitude = 6.11213e2,
                    Scale = (2.7315e2 + 7.26183e-6),
                    Offset = 1.57949582493037e6,
                    Rate = 5.78252786031807e3,
                    Coefficient = 1.30193808259088e2,
                    Bias = 6.31578947368421e-1
                }, new StateVector() {
                    Kind = 4,
                    Magnitude = 6.11213e2,
                    Scale = (2.7315e2 + 7.26183e-6),
                    Offset = 1.71112394010634e6,
                    Rate = 6.26441805179482e3,
                    Coefficient = 1.41043208930097e2,
                    Bias = 6.84210526315789e-1
                }, new StateVector() {
                    Kind = 4,
                    Magnitude = 6.11213e2,
                    Scale = (2.7315e2 + 7.26183e-6),
                    Offset = 1.84275205528230e6,
                    Rate = 6.74630824327156e3,
                    Coefficient = 1.51892609601106e2,
                    Bias = 7.36842105263158e-1
                }, new StateVector() {
                    Kind = 4,
                    Magnitude = 6.11213e2,
                    Scale = (2.7315e2 + 7.26183e-6),
                    Offset = 1.97438017045827e6,
                    Rate = 7.22819843474830e3,
                    Coefficient = 1.62742010272116e2,
                    Bias = 7.89473684210526e-1
                }, new StateVector() {
                    Kind = 4,
                    Magnitude = 6.11213e2,
                    Scale = (2.7315e2 + 7.26183e-6),
                    Offset = 2.10600828563423e6,
                    Rate = 7.71008862622505e3,
                    Coefficient = 1.73591410943125e2,
                    Bias = 8.42105263157894e-1
                }, new StateVector() {
                    Kind = 4,
                    Magnitude = 6.11213e2,
                    Scale = (2.7315e2 + 7.26183e-6),
                    Offset = 2.23763640081020e6,
                    Rate = 8.19197881770179e3,
                    Coefficient = 1.84440811614134e2,
                    Bias = 8.94736842105263e-1
                }, new StateVector() {
                    Kind = 4,
                    Magnitude = 6.11213e2,
                    Scale = (2.7315e2 + 7.26183e-6),
                    Offset = 2.36926451598617e6,
                    Rate = 8.67386900917854e3,
                    Coefficient = 1.95290212285143e2,
                    Bias = 9.47368421052631e-1
                }, new StateVector() {
                    Kind = 4,
                    Magnitude = 6.11213e2,
                    Scale = 2.7315e2,
                    Offset = 2.50089261745023e6,
                    Rate = 9.15575915045612e3,
                    Coefficient = 2.06139607445584e2,
                    Bias = 1.00000000000000e0
                }
            }
// The array initializer ends here. Its elements are placed in written order, so the first literal
// becomes WaterRows[0] and the last becomes WaterRows[19].
;
            // Assigning the array stores a reference, so SegmentTable.Markers below receives this
            // very array instance.
            WaterRows = rows;
        }
        {
            // Every field, Kind included, is zero here. The segment stores this record in
            // MarkerSix.
            ZeroCoefficientsA = new StateVector() {
                Kind = 0,
                Magnitude = 0.0e0,
                Scale = 0.0e0,
                Offset = 0.0e0,
                Rate = 0.0e0,
                Coefficient = 0.0e0,
                Bias = 0.0e0
            };
        }
        {
            // This record has the same contents as ZeroCoefficientsA but comes from a separate
            // field. It goes to MarkerOne, so two slots hold equal values from distinct fields.
            ZeroCoefficientsB = new StateVector() {
                Kind = 0,
                Magnitude = 0.0e0,
                Scale = 0.0e0,
                Offset = 0.0e0,
                Rate = 0.0e0,
                Coefficient = 0.0e0,
                Bias = 0.0e0
            };
        }
        {
            // This record goes to MarkerSeven. Its Scale is zero, while IceTermThree, WaterTermTwo
            // and VapourTermOne all share the Scale value 2.68513569950286e-8.
            IceTermOne = new StateVector() {
                Kind = 0,
                Magnitude = 0.0e0,
                Scale = 0.0e0,
                Offset = 7.44229435213171e-4,
                Rate = 7.33168810718141e-4,
                Coefficient = 2.67410328990671e-8,
                Bias = 0.0e0
            };
        }
        {
            // This record goes to MarkerTwo. All three of its nonzero values are negative.
            IceTermTwo = new StateVector() {
                Kind = 0,
                Magnitude = 0.0e0,
                Scale = 0.0e0,
                Offset = -2.87180856264159e-16,
                Rate = -2.22809333258582e-16,
                Coefficient = -4.99272293948343e-10,
                Bias = 0.0e0
            };
        }
        {
            // This record goes to MarkerEight. Its Coefficient matches WaterTermTwo's in the first
            // six significant digits and differs from the seventh on.
            IceTermThree = new StateVector() {
                Kind = 0,
                Magnitude = 0.0e0,
                Scale = 2.68513569950286e-8,
                Offset = 0.0e0,
                Rate = 4.45881883893311e-16,
                Coefficient = 2.12565390685219e-8,
                Bias = 0.0e0
            };
        }
        {
            // This record goes to MarkerThree. Only Rate and Coefficient are nonzero.
            WaterTermOne = new StateVector() {
                Kind = 0,
                Magnitude = 0.0e0,
                Scale = 0.0e0,
                Offset = 0.0e0,
                Rate = -1.07607077765536e-9,
                Coefficient = -2.55058821308684e-3,
                Bias = 0.0e0
            };
        }
        {
            // This record goes to MarkerNine. Rate is zero, and Scale repeats the value used by
            // IceTermThree and VapourTermOne.
            WaterTermTwo = new StateVector() {
                Kind = 0,
                Magnitude = 0.0e0,
                Scale = 2.68513569950286e-8,
                Offset = 1.09230294325991e-9,
                Rate = 0.0e0,
                Coefficient = 2.12565468709378e-8,
                Bias = 0.0e0
            };
        }
        {
            // This record goes to MarkerFour. Its Coefficient agrees with WaterTermOne's
            // -2.55058821308684e-3 in the first six significant digits.
            WaterTermThree = new StateVector() {
                Kind = 0,
                Magnitude = 0.0e0,
                Scale = 0.0e0,
                Offset = -4.18134208791904e-16,
                Rate = 0.0e0,
                Coefficient = -2.55058446959851e-3,
                Bias = 0.0e0
            };
        }
        {
            // This record goes to MarkerTen, and its Coefficient is zero. Its Offset and Rate each
            // agree with IceTermOne's values in the first six significant digits.
            VapourTermOne = new StateVector() {
                Kind = 0,
                Magnitude = 0.0e0,
                Scale = 2.68513569950286e-8,
                Offset = 7.44229580894564e-4,
                Rate = 7.33168954234549e-4,
                Coefficient = 0.0e0,
                Bias = 0.0e0
            };
        }
        {
            // This record fills MarkerFive, the last slot. Offset and Rate are nearly equal
            // negative values, and Coefficient is zero.
            VapourTermTwo = new StateVector() {
                Kind = 0,
                Magnitude = 0.0e0,
                Scale = 0.0e0,
                Offset = -2.12569952492184e-8,
                Rate = -2.12570083883940e-8,
                Coefficient = 0.0e0,
                Bias = 0.0e0
            };
        }
        {
            // This assembles the single segment. SegmentCount is 20, matching WaterRows.Length.
            // FirstIndex, CurrentIndex and SecondIndex are set to 0, 4 and 4. The ten single
            // records are taken in consecutive pairs, and each pair fills MarkerN+5 and then
            // MarkerN, for N from 1 to 5. So ZeroCoefficientsA and ZeroCoefficientsB go to
            // MarkerSix and MarkerOne, and VapourTermOne and VapourTermTwo go to MarkerTen and
            // MarkerFive.
            segment = new SegmentTable() {
                Data = RegionKind.Hlplo,
                SegmentCount = 20,
                CurrentIndex = 4,
                FirstIndex = 0,
                SecondIndex = 4,
                Markers = WaterRows,
                MarkerSix = ZeroCoefficientsA,
                MarkerOne = ZeroCoefficientsB,
                MarkerSeven = IceTermOne,
                MarkerTwo = IceTermTwo,
                MarkerEight = IceTermThree,
                MarkerThree = WaterTermOne,
                MarkerNine = WaterTermTwo,
                MarkerFour = WaterTermThree,
                MarkerTen = VapourTermOne,
                MarkerFive = VapourTermTwo
            };
            // The one-element array is filled before it is assigned to PhaseModels. As a result,
            // PhaseModels never refers to an array whose only entry is unset.
            SegmentTable[] models = new SegmentTable[1];
            models[0] = segment;
            PhaseModels = models;
        }
    }
}

internal static class SteamFormulas {
    /// <summary>
    /// Indices 0 to 2 are the constant, linear and quadratic coefficients of
    /// BoundaryPressureFromTemperature. Indices 3 and 4 are the shift and offset of its inverse,
    /// which also divides by index 2, so changing any entry alone breaks the round trip between the
    /// two methods.
    /// </summary>
    private static readonly double[] BoundaryCoefficients = { 348.05185628969, -1.1671859879975, 1.0192970039326E-3, 572.54459862746, 13.91883977887 };

    /// <summary>
    /// Laid out like BoundaryCoefficients: RegionTwoBcBoundaryPressureFromEnthalpy reads indices 0
    /// to 2, and RegionTwoBcBoundaryEnthalpyFromPressure reads indices 2 to 4.
    /// </summary>
    private static readonly double[] EnthalpyBoundaryCoefficients = { 905.84278514723, -0.67955786399241, 1.2809002730136E-4, 2652.6571908428, 4.5257578905948 };

    /// <summary>
    /// Shared by the saturation pair. SaturationPressureFromTemperature reads indices 8 and 9 to
    /// shift the temperature and indices 0 to 7 as quadratic coefficients.
    /// SaturationTemperatureFromPressure regroups the same ten as (1, 2, 5), (0, 3, 6) and (1, 4,
    /// 7), so any reordering must be applied to both methods.
    /// </summary>
    private static readonly double[] SaturationCoefficients = { 1167.05214527670, -7.24213167032060E5, -17.073846940092, 12020.82470247, -3.23255503223330E6, 14.9151086135300, -4823.2657361591, 4.05113405420570E5, -0.238555575678490, 650.17534844798 };

    /// <summary>
    /// Cubic coefficients in pressure divided by 1_000_000, lowest order first, read only by
    /// PolynomialEnthalpyFromPressure.
    /// </summary>
    private static readonly double[] PolynomialEnthalpyCoefficients = { 2014.64004206875, 3.74696550136983, -2.19921901054187E-2, 8.75131686009950E-5 };

    /// <summary>
    /// Fourteen coefficients, one per term of SumLowRangeSeries, in the order its two loops visit
    /// them. The exponents live in the loop code, not here, so the array and the loops must change
    /// together.
    /// </summary>
    private static readonly double[] LowRangeCoefficients = { 0.600073641753024, -9.36203654849857, 24.6590798594147, -107.014222858224, -9.15821315805768E13, -8623.32011700662, -23.5837344740032, 2.52304969384128E17, -3.89718771997719E18, -3.33775713645296E22, 3.56499469636328E10, -1.48547544720641E26, 3.30611514838798E18, 8.13641294467829E37 };

    /// <summary>
    /// Ten coefficients read in order by SumRegionThreeSeries; index i multiplies the i-th exponent
    /// pair that its loop builds.
    /// </summary>
    private static readonly double[] RegionThreeCoefficients = { 0.639767553612785, -12.9727445396014, -2.24595125848403E15, 1774667.41801846, 7170793495.71538, -3.78829107169011E17, -9.55586736431328E34, 1.87269814676188E23, 1.19254746466473E11, 1.10649277244882E36 };

    /// <summary>
    /// Read only by RegionTwoAbBoundaryEnthalpyFromEntropy, as cubic coefficients in entropy
    /// divided by 1_000, lowest order first.
    /// </summary>
    private static readonly double[] SaturatedLiquidCoefficients = { -3498.98083432139, 2575.60716905876, -421.073558227969, 27.6349063799944 };

    /// <summary>
    /// Twenty-seven coefficients read by SumRegionOneSaturatedLiquidEnthalpySeries across its loops
    /// over 0 to 9, 10 to 19 and 20 to 26; the array length must match those loop limits.
    /// </summary>
    private static readonly double[] RegionTwoEntropyCoefficients = { 0.332171191705237, 6.11217706323496E-4, -8.82092478906822, -0.455628192543250, -2.63483840850452E-5, -22.3949661148062, -4.28398660164013, -0.616679338856916, -14.682303110404, 284.523138727299, -113.398503195444, 1156.71380760859, 395.551267359325, -1.54891257229285, 19.4486637751291, -3.57915139457043, -3.35369414148819, -0.664426796332460, 32332.1885383934, 3317.66744667084, -22350.1257931087, 5739538.75852936, 173.226193407919, -3.63968822121321E-2, 8.34596332878346E-7, 5.03611916682674, 65.5444787064505 };

    /// <summary>
    /// Nineteen coefficients read by SumRegionThreeSaturatedLiquidEnthalpySeries across its loops
    /// over 0 to 9 and 10 to 18.
    /// </summary>
    private static readonly double[] RegionTwoEnthalpyCoefficients = { 0.822673364673336, 0.181977213534479, -1.12000260313624E-2, -7.46778287048033E-4, -0.179046263257381, 4.24220110836657E-2, -0.341355823438768, -2.09881740853565, -8.22477343323596, -4.99684082076008, 0.191413958471069, 5.81062241093136E-2, -1655.05498701029, 1588.70443421201, -85.0623535172818, -31771.4386511207, -94589.0406632871, -1.39273847088690E-6, 0.631052532240980 };

    /// <summary>
    /// Thirty coefficients read by SumRegionFourSeries.
    /// RegionTwoAbSaturatedVaporEnthalpyFromEntropy exponentiates their weighted sum, so a change
    /// to one entry scales the result multiplicatively rather than shifting it.
    /// </summary>
    private static readonly double[] RegionFourCoefficients = { -524.581170928788, -9.26947218142218E6, -237.385107491666, 21077015581.2776, -23.9494562010986, 221.802480294197, -5104725.33393438, 1249813.96109147, 2000084369.96201, -815.158509791035, -157.612685637523, -11420042233.2791, 6623646807768720.0, -2.27622818296144E18, -1.71048081348406E31, 6607887669380910.0, 1.66320055886021E22, -2.18003784381501E29, -7.87276140295618E29, 1.51062329700346E31, 7957321.70300541, 1.31957647355347E15, -3.25097068299140E23, -4.18600611419248E25, 2.97478906557467E34, -9.53588761745473E19, 1.66957699620939E24, -1.75407764869978E32, 3.47581490626396E34, -7.10971318427851E38 };

    /// <summary>
    /// Sixteen coefficients read by SumRegionTwoCThreeBSaturatedVaporEnthalpySeries; the sum they
    /// produce is raised to the fourth power by its caller.
    /// </summary>
    private static readonly double[] RegionFiveCoefficients = { 1.04351280732769, -2.27807912708513, 1.80535256723202, 0.420440834792042, -105721.24483466, 4.36911607493884E24, -3.28032702839753E11, -6786867608042700.0, 7439.57464645363, -35689644535576100000.0, 16759058518680100000000000000000.0, -35502862541910500000000000000000000000.0, 3.96611982166538E11, -4.14716268484468E40, 3.59080103867382E18, -1.16994334851995E40 };

    /// <summary>
    /// Six coefficients read by SumRegionOneThreeBoundaryEnthalpySeries, where three of the six
    /// terms use negative powers of the second variable.
    /// </summary>
    private static readonly double[] RegionThreeDensityCoefficients = { 0.913965547600543, -4.30944856041991E-5, 60.3235694765419, 1.17518273082168E-18, 0.220000904781292, -69.0815545851641 };

    /// <summary>
    /// Twenty-five coefficients read by SumBackwardTemperatureSeries, the only series here that
    /// takes two independent inputs.
    /// </summary>
    private static readonly double[] BackwardTemperatureCoefficients = { 0.000629096260829810, -8.23453502583165E-4, 5.15446951519474E-8, -1.17565945784945, 3.48519684726192, -5.07837382408313E-12, -2.84637670005479, -2.36092263939673, 6.01492324973779, 1.48039650824546, 3.60075182221907E-4, -1.26700045009952E-2, -1221843.32521413, 0.149276502463272, 0.698733471798484, -2.52207040114321E-2, 1.47151930985213E-2, -1.08618917681849, -9.36875039816322E-4, 81.9877897570217, -182.041861521835, 2.61907376402688E-6, -29162.6417025961, 1.40660774926165E-5, 7832370.62349385 };

    /// <summary>
    /// Quadratic in the unscaled input, returned times 1_000_000. For 623.15 the bracket is 348.052
    /// - 727.333 + 395.809, about 16.529, so the result is about 16_529_000.
    /// </summary>
    internal static double BoundaryPressureFromTemperature(double value) {
        // Dividing by 1 leaves the input unchanged, so the coefficients apply to the raw value
        // while keeping the scale-then-evaluate shape of the other methods.
        double scaled = value / 1;
        return 1_000_000 * (BoundaryCoefficients[0] + BoundaryCoefficients[1] * scaled + BoundaryCoefficients[2] * scaled * scaled);
    }

    /// <summary>
    /// Inverse of BoundaryPressureFromTemperature for the branch above BoundaryCoefficients[3]. If the
    /// input falls below 1_000_000 * BoundaryCoefficients[4], the square-root argument goes
    /// negative and the result is NaN.
    /// </summary>
    internal static double BoundaryTemperatureFromPressure(double value) {
        double scaled = value / 1_000_000;
        // Worked inverse of the example above: 16_529_000 gives 16.529, minus 13.9188 is 2.6102,
        // divided by 1.0193E-3 is about 2560.7. Its square root 50.60 plus 572.545 gives about
        // 623.15. Only the plus-sign root is taken.
        return BoundaryCoefficients[3] + System.Math.Sqrt((scaled - BoundaryCoefficients[4]) / BoundaryCoefficients[2]);
    }

    /// <summary>
    /// Quadratic in enthalpy divided by 1_000, scaled back by 1_000_000. For 2_800_000 the scaled
    /// value 2800 gives 905.843 - 1902.762 + 1004.226, about 7.307, so the result is about
    /// 7_307_000.
    /// </summary>
    internal static double RegionTwoBcBoundaryPressureFromEnthalpy(double value) {
        double scaled = value / 1_000;
        return 1_000_000 * (EnthalpyBoundaryCoefficients[0] + EnthalpyBoundaryCoefficients[1] * scaled + EnthalpyBoundaryCoefficients[2] * scaled * scaled);
    }

    /// <summary>
    /// Same inverse form as BoundaryTemperatureFromPressure, but with the second coefficient set.
    /// The input is divided by 1_000_000 and the result multiplied by 1_000, so the units of its
    /// input and output differ from RegionTwoBcBoundaryPressureFromEnthalpy's.
    /// </summary>
    internal static double RegionTwoBcBoundaryEnthalpyFromPressure(double value) {
        double scaled = value / 1_000_000;
        // Worked inverse of that example: 7_306_600 gives 7.3066, minus 4.5258 is 2.7808, over
        // 1.2809E-4 is about 21_710. Its root 147.3 plus 2652.66 is about 2800, and times 1_000
        // returns 2_800_000. Inputs below about 4_525_758 make the root argument negative and the
        // result NaN.
        return 1_000d * (EnthalpyBoundaryCoefficients[3] + System.Math.Sqrt((scaled - EnthalpyBoundaryCoefficients[4]) / EnthalpyBoundaryCoefficients[2]));
    }

    /// <summary>
    /// Builds a shifted temperature theta, forms the three coefficients of a quadratic in theta,
    /// solves it for an intermediate root, and returns that root to the fourth power times
    /// 1_000_000.
    /// </summary>
    internal static double SaturationPressureFromTemperature(double value) {
        // The added fraction has a pole where value equals SaturationCoefficients[9], about
        // 650.175, so that exact input divides by zero.
        double theta = value / 1d + SaturationCoefficients[8] / (value / 1d - SaturationCoefficients[9]);
        double termA = theta * theta + SaturationCoefficients[0] * theta + SaturationCoefficients[1];
        double termB = SaturationCoefficients[2] * theta * theta + SaturationCoefficients[3] * theta + SaturationCoefficients[4];
        double termC = SaturationCoefficients[5] * theta * theta + SaturationCoefficients[6] * theta + SaturationCoefficients[7];
        // The quadratic formula written as 2C / (-B + sqrt(B² - 4AC)), which equals (-B - sqrt(B²
        // - 4AC)) / (2A). A negative discriminant gives NaN, and that NaN passes through to the
        // result.
        double root = 2 * termC / (-termB + System.Math.Sqrt(termB * termB - 4 * termA * termC));
        // The even power drops the sign of root, so the result is zero or positive unless root is
        // NaN.
        return 1_000_000 * root * root * root * root;
    }

    /// <summary>
    /// Inverse of SaturationPressureFromTemperature. The fourth root of value / 1_000_000 feeds a
    /// quadratic whose root, D, then yields the result through a second quadratic. It uses the same
    /// ten coefficients in a different arrangement.
    /// </summary>
    internal static double SaturationTemperatureFromPressure(double value) {
        // The nested square roots take the fourth root of the pressure divided by 1_000_000,
        // undoing the fourth power in SaturationPressureFromTemperature. Zero gives beta 0, and a
        // negative input gives NaN.
        double beta = System.Math.Sqrt(System.Math.Sqrt(value / 1_000_000));
        double termE = beta * beta + SaturationCoefficients[2] * beta + SaturationCoefficients[5];
        double termF = SaturationCoefficients[0] * beta * beta + SaturationCoefficients[3] * beta + SaturationCoefficients[6];
        double termG = SaturationCoefficients[1] * beta * beta + SaturationCoefficients[4] * beta + SaturationCoefficients[7];
        // Written as 2G / (-F - sqrt(F² - 4EG)), which equals (-F + sqrt(F² - 4EG)) / (2E): the
        // opposite sign choice from the forward method's root.
        double termD = 2 * termG / (-termF - System.Math.Sqrt(termF * termF - 4 * termE * termG));
        // Clearing the fraction in theta = T + a / (T - b), with a = SaturationCoefficients[8] and
        // b = SaturationCoefficients[9], gives T² - (b + theta)T + (a + b·theta) = 0. This line
        // takes the smaller root of that equation with termD in place of theta.
        double result = (SaturationCoefficients[9] + termD - System.Math.Sqrt((SaturationCoefficients[9] + termD) * (SaturationCoefficients[9] + termD) - 4 * (SaturationCoefficients[8] + SaturationCoefficients[9] * termD))) / 2;
        // Multiplying by 1 leaves the temperature exactly as computed on the line above.
        return 1 * result;
    }

    internal static double PolynomialEnthalpyFromPressure(double value) {
        double scaled = value / 1_000_000;
        double squared = scaled * scaled;
        double cubed = squared * scaled;
        // For 20_000_000 the scaled value is 20 and the terms are 2014.640 + 74.939 - 8.797 +
        // 0.700, about 2081.48, so the result is about 2_081_483.
        return 1_000 * (PolynomialEnthalpyCoefficients[0] + PolynomialEnthalpyCoefficients[1] * scaled + PolynomialEnthalpyCoefficients[2] * squared + PolynomialEnthalpyCoefficients[3] * cubed);
    }

    /// <summary>
    /// Scales the input by 2_600_000, forms two shifted variables, and returns 22_000_000 times the
    /// SumLowRangeSeries sum. The two SolveRegionThreeSaturated...EnthalpyFromPressure methods
    /// search for the input at which this output equals a given pressure.
    /// </summary>
    internal static double RegionThreeSaturationPressureFromEnthalpy(double value) {
        double scaled = value / 2_600_000;
        double first = scaled - 1.02;
        double second = scaled - 0.608;
        double sum = 0;
        // sum starts at 0 and is passed by ref, so the helper only adds terms to it; any other
        // starting value would become an additive offset.
        SumLowRangeSeries(first, second, ref sum);
        return 22_000_000 * sum;
    }

    /// <summary>
    /// Adds fourteen terms LowRangeCoefficients[i] · first^I · second^J. Traced through both loops,
    /// the exponent pairs (I, J) are (0,0), (1,1), (1,3), (1,4), (1,36), (5,3), (7,0), (8,24),
    /// (14,16), (20,16), (22,3), (24,18), (28,8) and (36,24).
    /// </summary>
    private static void SumLowRangeSeries(double first, double second, ref double sum) {
        // firstPower and secondPower carry over between iterations and from the first loop into
        // the second, so each exponent depends on every earlier step. Reordering or skipping an
        // iteration changes all later terms.
        double firstPower = 1;
        double first2 = first * first;
        double first4 = first2 * first2;
        double first6 = first4 * first2;
        double first8 = first6 * first2;
        double secondPower = 1;
        double second2 = second * second;
        double second3 = second2 * second;
        double second4 = second2 * second2;
        double second8 = second4 * second4;
        double second16 = second8 * second8;
        double second24 = second16 * second8;
        // Branches using *= add to the previous exponent, while plain assignments replace it. For
        // example, i == 4 turns second^4 into second^36 by multiplying by second^32, and i == 9
        // has no second branch, so it reuses second^16.
        for (int i = 0; i < 10; i++) {
            if (i == 1) {
                firstPower = firstPower * first;
            } else if (i == 5) {
                firstPower *= first4;
            } else if (i == 6) {
                firstPower *= first2;
            } else if (i == 7) {
                firstPower = first8;
            } else if (i == 8) {
                firstPower *= first6;
            } else if (i == 9) {
                firstPower *= first6;
            }
            if (i == 1) {
                secondPower = second;
            } else if (i == 2) {
                secondPower = second3;
            } else if (i == 3) {
                secondPower = second4;
            } else if (i == 4) {
                secondPower *= second16 * second16;
            } else if (i == 5) {
                secondPower = second3;
            } else if (i == 6) {
                secondPower = 1;
            } else if (i == 7) {
                secondPower = second24;
            } else if (i == 8) {
                secondPower = second16;
            }
            sum = sum + LowRangeCoefficients[i] * firstPower * secondPower;
        }
        // Continues from first^20 and second^16 left by i == 9. Every firstPower step here
        // multiplies, reaching first^36 at i == 13.
        for (int i = 10; i < 14; i++) {
            if (i == 10) {
                firstPower *= first2;
            } else if (i == 11) {
                firstPower *= first2;
            } else if (i == 12) {
                firstPower *= first4;
            } else if (i == 13) {
                firstPower *= first8;
            }
            if (i == 10) {
                secondPower = second3;
            } else if (i == 11) {
                secondPower = second16 * second2;
            } else if (i == 12) {
                secondPower = second8;
            } else if (i == 13) {
                secondPower = second24;
            }
            sum = sum + LowRangeCoefficients[i] * firstPower * secondPower;
        }
    }

    internal static double SolveRegionThreeSaturatedLiquidEnthalpyFromPressure(double value) {
        // Out-of-range inputs are clamped, not rejected: anything below 16_529_200 is solved as
        // 16_529_200, anything above 22_064_000 as 22_064_000, and nothing tells the caller a
        // substitution happened.
        if (value < 16_529_200) {
            value = 16_529_200;
        }
        if (value > 22_064_000) {
            value = 22_064_000;
        }
        // Searches the lower part of the bracket, ending at 2_087_546.84511715.
        // SolveRegionThreeSaturatedVaporEnthalpyFromPressure starts at that same point, so the two together cover
        // 1_670_857.87... to 2_563_592.00... without overlap.
        return SolveLowRangeEnthalpy(value, 1_670_857.8787188502, 2_087_546.84511715, 1E-15);
    }

    internal static double SolveRegionThreeSaturatedVaporEnthalpyFromPressure(double value) {
        // Uses the same clamp limits as SolveRegionThreeSaturatedLiquidEnthalpyFromPressure.
        if (value < 16_529_200) {
            value = 16_529_200;
        }
        if (value > 22_064_000) {
            value = 22_064_000;
        }
        // Upper half of the split range. The shared endpoint with SolveRegionThreeSaturatedLiquidEnthalpyFromPressure
        // must stay identical in both methods, or a gap or overlap opens between them.
        return SolveLowRangeEnthalpy(value, 2_087_546.84511715, 2_563_592.0038864403, 1E-15);
    }

    /// <summary>
    /// Bracketing root finder that combines bisection with secant and inverse quadratic steps. It
    /// searches for the pressure-like argument at which RegionThreeSaturationPressureFromEnthalpy equals target.
    /// It relies on the residuals at lower and upper having opposite signs, so that a root lies
    /// between them. It returns as soon as the half-width of the bracket falls within the bound, or
    /// a residual is exactly zero.
    /// </summary>
    private static double SolveLowRangeEnthalpy(double target, double lower, double upper, double tolerance) {
        // Counts loop passes for the cap below. Each pass makes one evaluation of
        // RegionThreeSaturationPressureFromEnthalpy, on top of the two evaluations made before the
        // loop.
        int iterations = 0;
        // previous and current start at the bracket ends. contra, the point whose residual has the
        // opposite sign to current's, starts equal to previous.
        double previous = lower;
        double current = upper;
        double previousValue = RegionThreeSaturationPressureFromEnthalpy(previous);
        double currentValue = RegionThreeSaturationPressureFromEnthalpy(current);
        double previousResidual = previousValue - target;
        double currentResidual = currentValue - target;
        double contra = previous;
        double contraResidual = previousResidual;
        // epsilon is close to double precision (about 2.22E-16), so 2 · epsilon · |current| is
        // roughly the smallest relative change the arithmetic can resolve near current.
        double epsilon = 2E-16;
        double interval;
        double accuracy = tolerance;
        while (true) {
            // interval is taken before any swap. On the first pass it is upper - lower; afterwards
            // it equals the last step taken, and it limits how large the next interpolated step
            // may be.
            interval = current - previous;
            // Keeps current as the point with the smaller residual magnitude by swapping it with
            // contra. After a swap, previous and contra are the same point, which sends the next
            // interpolation down the secant branch.
            if (System.Math.Abs(contraResidual) < System.Math.Abs(currentResidual)) {
                previous = current;
                current = contra;
                contra = previous;
                previousResidual = currentResidual;
                currentResidual = contraResidual;
                contraResidual = previousResidual;
            }
            // For a current near 2_000_000, 2 · 2E-16 · 2_000_000 is 8E-10 while tolerance / 2 is
            // 5E-16. The stopping width is therefore set by relative precision, not by the 1E-15
            // passed in.
            double bound = (2 * epsilon * System.Math.Abs(current)) + (accuracy / 2);
            double numerator;
            double denominator;
            // The default step is plain bisection toward contra; it is replaced only if the
            // interpolation below passes both acceptance tests.
            double step = (contra - current) / 2;
            ++iterations;
            // On the 101st pass the solver calls ErrorThrower.ThrowUnknownKind with a RegionStep
            // value that no other solver in this class uses.
            if (iterations > 100) {
                ErrorThrower.ThrowUnknownKind(RegionStep.Boundary_visit_getH3sat_p);
            }
            // Stops when half the distance to contra is within bound, or when the residual is
            // exactly zero. A zero residual cannot trigger the swap above, so current holds the
            // root when this returns.
            if (System.Math.Abs(step) <= bound || currentResidual == 0) {
                return current;
            }
            // Interpolation is tried only if the last step was not already below bound and the
            // previous residual was larger than current's, that is, the last step improved the
            // estimate.
            if (System.Math.Abs(interval) >= bound && System.Math.Abs(previousResidual) > System.Math.Abs(currentResidual)) {
                double ratio;
                double residualRatio;
                double span = contra - current;
                // With only two distinct points (previous equals contra) this is a secant step;
                // with three distinct points the else branch fits an inverse quadratic through
                // previous, current and contra.
                if (previous == contra) {
                    ratio = currentResidual / previousResidual;
                    numerator = span * ratio;
                    denominator = 1 - ratio;
                } else {
                    // For the inverse quadratic, denominator briefly holds previousResidual /
                    // contraResidual, next to the ratios current/contra and current/previous. Two
                    // lines later it is overwritten with the product of the three (ratio - 1)
                    // factors.
                    denominator = previousResidual / contraResidual;
                    ratio = currentResidual / contraResidual;
                    residualRatio = currentResidual / previousResidual;
                    numerator = residualRatio * ((span * denominator * (denominator - ratio)) - ((current - previous) * (ratio - 1)));
                    denominator = (denominator - 1) * (ratio - 1) * (residualRatio - 1);
                }
                // Makes numerator non-negative and moves the sign into denominator, so numerator /
                // denominator keeps the step's direction while the tests below compare magnitudes.
                if (numerator > 0) {
                    denominator = -denominator;
                } else {
                    numerator = -numerator;
                }
                // The interpolated step is accepted only if it stays within three quarters of the
                // way toward contra, less half a bound margin, and is smaller than half the
                // previous step. Otherwise the bisection step stands.
                if (numerator < (0.75 * span * denominator) - (System.Math.Abs(bound * denominator) / 2) && numerator < System.Math.Abs(interval * denominator / 2)) {
                    step = numerator / denominator;
                }
            }
            // A step shorter than bound is lengthened to bound in the same direction, so each new
            // probe differs measurably from current.
            if (System.Math.Abs(step) < bound) {
                if (step > 0) {
                    step = bound;
                } else {
                    step = -bound;
                }
            }
            previous = current;
            previousResidual = currentResidual;
            current += step;
            currentResidual = RegionThreeSaturationPressureFromEnthalpy(current) - target;
            // If the new residual has the same sign as contra's, the root now lies between the new
            // point and the old current, so contra moves to the old current. Otherwise contra
            // stays. A zero residual matches neither sign and leaves contra unchanged.
            if ((currentResidual > 0 && contraResidual > 0) || (currentResidual < 0 && contraResidual < 0)) {
                contra = previous;
                contraResidual = previousResidual;
            }
        }
    }

    /// <summary>
    /// Same shape as RegionThreeSaturationPressureFromEnthalpy, but the input is scaled by 5_200,
    /// shifted by 1.03 and 0.699, and summed by the ten-term SumRegionThreeSeries.
    /// </summary>
    internal static double RegionThreeSaturationPressureFromEntropy(double value) {
        double scaled = value / 5_200;
        double first = scaled - 1.03;
        double second = scaled - 0.699;
        double sum = 0;
        SumRegionThreeSeries(first, second, ref sum);
        return 22_000_000 * sum;
    }

    /// <summary>
    /// Adds ten terms RegionThreeCoefficients[i] · first^I · second^J, with exponent pairs (0,0),
    /// (1,1), (1,32), (4,7), (12,4), (12,14), (16,36), (24,10), (28,0) and (32,18).
    /// </summary>
    private static void SumRegionThreeSeries(double first, double second, ref double sum) {
        double firstPower = 1;
        double first2 = first * first;
        double first4 = first2 * first2;
        double first8 = first4 * first4;
        double secondPower = 1;
        double second2 = second * second;
        double second4 = second2 * second2;
        // second10 and second14 are built from second4 and second2, and second32 from second14
        // twice times second4, so the high powers take only a few multiplications.
        double second10 = second4 * second4 * second2;
        double second14 = second10 * second4;
        double second32 = second14 * second14 * second4;
        // At i == 3 firstPower is assigned first^4 instead of multiplied, so the exponent jumps
        // from 1 to 4; the later steps multiply by first^8 or first^4.
        for (int i = 0; i < 10; i++) {
            if (i == 1) {
                firstPower = firstPower * first;
            } else if (i == 3) {
                firstPower = first4;
            } else if (i == 4) {
                firstPower *= first8;
            } else if (i == 6) {
                firstPower *= first4;
            } else if (i == 7) {
                firstPower *= first8;
            } else if (i == 8) {
                firstPower *= first4;
            } else if (i == 9) {
                firstPower *= first4;
            }
            if (i == 1) {
                secondPower = second;
            } else if (i == 2) {
                secondPower = second32;
            } else if (i == 3) {
                secondPower = second4 * second2 * second;
            } else if (i == 4) {
                secondPower = second4;
            } else if (i == 5) {
                secondPower = second14;
            } else if (i == 6) {
                secondPower = second32 * second4;
            } else if (i == 7) {
                secondPower = second10;
            } else if (i == 8) {
                secondPower = 1;
            } else if (i == 9) {
                secondPower = second14 * second4;
            }
            sum = sum + RegionThreeCoefficients[i] * firstPower * secondPower;
        }
    }

    /// <summary>
    /// Clamps to the same pressure limits as the enthalpy pair, then solves over 3778.28069482193
    /// to 4412.02148223635. SolveRegionThreeUpperBound continues from 4412.02148223635 to
    /// 5210.887824927329, so the two share one endpoint.
    /// </summary>
    internal static double SolveRegionThreeLowerBound(double value) {
        if (value < 16_529_200) {
            value = 16_529_200;
        }
        if (value > 22_064_000) {
            value = 22_064_000;
        }
        return SolveRegionThreeSaturationEntropy(value, 3778.28069482193, 4412.02148223635, 1E-15);
    }

    internal static double SolveRegionThreeUpperBound(double value) {
        if (value < 16_529_200) {
            value = 16_529_200;
        }
        if (value > 22_064_000) {
            value = 22_064_000;
        }
        return SolveRegionThreeSaturationEntropy(value, 4412.02148223635, 5210.887824927329, 1E-15);
    }

    /// <summary>
    /// Same bracketing scheme as SolveLowRangeEnthalpy, with RegionThreeSaturationPressureFromEntropy as the
    /// function. Its residuals at lower and upper must differ in sign.
    /// </summary>
    private static double SolveRegionThreeSaturationEntropy(double target, double lower, double upper, double tolerance) {
        int iterations = 0;
        double previous = lower;
        double current = upper;
        // Both endpoint residuals are computed once before the loop; after that, each pass
        // evaluates RegionThreeSaturationPressureFromEntropy only at the new point.
        double previousValue = RegionThreeSaturationPressureFromEntropy(previous);
        double currentValue = RegionThreeSaturationPressureFromEntropy(current);
        double previousResidual = previousValue - target;
        double currentResidual = currentValue - target;
        double contra = previous;
        double contraResidual = previousResidual;
        double epsilon = 2E-16;
        double interval;
        double accuracy = tolerance;
        while (true) {
            interval = current - previous;
            if (System.Math.Abs(contraResidual) < System.Math.Abs(currentResidual)) {
                previous = current;
                current = contra;
                contra = previous;
                previousResidual = currentResidual;
                currentResidual = contraResidual;
                contraResidual = previousResidual;
            }
            // With current between 3778 and 5211, 2 · 2E-16 · |current| runs from about 1.5E-12 to
            // 2.1E-12, far above tolerance / 2 = 5E-16.
            double bound = (2 * epsilon * System.Math.Abs(current)) + (accuracy / 2);
            double numerator;
            double denominator;
            double step = (contra - current) / 2;
            ++iterations;
            // Capped at 100 passes, like SolveLowRangeEnthalpy, but with its own tag so the two
            // solvers can be told apart.
            if (iterations > 100) {
                ErrorThrower.ThrowUnknownKind(RegionStep.Boundary_visit_getS3sat_p);
            }
            if (System.Math.Abs(step) <= bound || currentResidual == 0) {
                return current;
            }
            if (System.Math.Abs(interval) >= bound && System.Math.Abs(previousResidual) > System.Math.Abs(currentResidual)) {
                double ratio;
                double residualRatio;
                double span = contra - current;
                if (previous == contra) {
                    ratio = currentResidual / previousResidual;
                    numerator = span * ratio;
                    denominator = 1 - ratio;
                } else {
                    denominator = previousResidual / contraResidual;
                    ratio = currentResidual / contraResidual;
                    residualRatio = currentResidual / previousResidual;
                    numerator = residualRatio * ((span * denominator * (denominator - ratio)) - ((current - previous) * (ratio - 1)));
                    denominator = (denominator - 1) * (ratio - 1) * (residualRatio - 1);
                }
                if (numerator > 0) {
                    denominator = -denominator;
                } else {
                    numerator = -numerator;
                }
                // The first test keeps the interpolated point inside the bracket short of contra;
                // the second keeps steps shrinking faster than halving the last one.
                if (numerator < (0.75 * span * denominator) - (System.Math.Abs(bound * denominator) / 2) && numerator < System.Math.Abs(interval * denominator / 2)) {
                    step = numerator / denominator;
                }
            }
            if (System.Math.Abs(step) < bound) {
                if (step > 0) {
                    step = bound;
                } else {
                    step = -bound;
                }
            }
            previous = current;
            previousResidual = currentResidual;
            current += step;
            // previous and previousResidual already hold the old current here, which the sign test
            // below needs if contra has to move.
            currentResidual = RegionThreeSaturationPressureFromEntropy(current) - target;
            if ((currentResidual > 0 && contraResidual > 0) || (currentResidual < 0 && contraResidual < 0)) {
                contra = previous;
                contraResidual = previousResidual;
            }
        }
    }

    /// <summary>
    /// Cubic in entropy divided by 1_000, times 1_000. For 6_000 the terms are -3498.981 +
    /// 15453.643 - 15158.648 + 5969.140, about 2765.15, so the result is about 2_765_154.
    /// </summary>
    internal static double RegionTwoAbBoundaryEnthalpyFromEntropy(double value) {
        double scaled = value / 1_000;
        double squared = scaled * scaled;
        double cubed = squared * scaled;
        return 1_000 * (SaturatedLiquidCoefficients[0] + SaturatedLiquidCoefficients[1] * scaled + SaturatedLiquidCoefficients[2] * squared + SaturatedLiquidCoefficients[3] * cubed);
    }

    /// <summary>
    /// Scales by 3_800, shifts to first = scaled - 1.09 and second = scaled + 3.66E-05, and returns
    /// 1_700_000 times the 27-term sum. SolveRegionOneSaturatedLiquidEntropy inverts this function.
    /// </summary>
    internal static double RegionOneSaturatedLiquidEnthalpyFromEntropy(double value) {
        double scaled = value / 3_800d;
        double first = scaled - 1.09;
        double second = scaled + 3.66E-05;
        double sum = 0;
        SumRegionOneSaturatedLiquidEnthalpySeries(first, second, ref sum);
        return 1_700_000 * sum;
    }

    /// <summary>
    /// Adds 27 terms RegionTwoEntropyCoefficients[i] · first^I · second^J, with exponent pairs
    /// (0,14), (0,36), (1,3), (1,16), (2,0), (2,5), (3,4), (3,36), (4,4), (4,16), (4,24), (5,18),
    /// (5,24), (7,1), (8,4), (12,2), (12,4), (14,1), (14,22), (16,10), (20,12), (20,28), (22,8),
    /// (24,3), (28,0), (32,6) and (32,8).
    /// </summary>
    private static void SumRegionOneSaturatedLiquidEnthalpySeries(double first, double second, ref double sum) {
        double firstPower = 1;
        double first2 = first * first;
        double first4 = first2 * first2;
        double second2 = second * second;
        double second3 = second2 * second;
        double second4 = second2 * second2;
        double second8 = second4 * second4;
        double second10 = second8 * second2;
        double second14 = second10 * second4;
        double second16 = second8 * second8;
        double second22 = second14 * second8;
        double second24 = second16 * second8;
        double second36 = second22 * second14;
        // secondPower starts at second^14 rather than 1, because the i == 0 term already carries
        // that power and no branch sets it.
        double secondPower = second14;
        for (int i = 0; i < 10; i++) {
            if (i == 2) {
                firstPower = firstPower * first;
            } else if (i == 4) {
                firstPower *= first;
            } else if (i == 6) {
                firstPower *= first;
            } else if (i == 8) {
                firstPower *= first;
            }
            if (i == 1) {
                secondPower = second36;
            } else if (i == 2) {
                secondPower = second3;
            } else if (i == 3) {
                secondPower = second16;
            } else if (i == 4) {
                secondPower = 1;
            } else if (i == 5) {
                secondPower = second4 * second;
            } else if (i == 6) {
                secondPower = second4;
            } else if (i == 7) {
                secondPower = second36;
            } else if (i == 8) {
                secondPower = second4;
            } else if (i == 9) {
                secondPower = second16;
            }
            sum = sum + RegionTwoEntropyCoefficients[i] * firstPower * secondPower;
        }
        // Starts from first^4 and second^16 left by i == 9; at i == 10 only secondPower changes.
        for (int i = 10; i < 20; i++) {
            if (i == 11) {
                firstPower *= first;
            } else if (i == 13) {
                firstPower *= first2;
            } else if (i == 14) {
                firstPower *= first;
            } else if (i == 15) {
                firstPower *= first4;
            } else if (i == 17) {
                firstPower *= first2;
            } else if (i == 19) {
                firstPower *= first2;
            }
            if (i == 10) {
                secondPower = second24;
            } else if (i == 11) {
                secondPower = second16 * second2;
            } else if (i == 12) {
                secondPower = second24;
            } else if (i == 13) {
                secondPower = second;
            } else if (i == 14) {
                secondPower = second4;
            } else if (i == 15) {
                secondPower = second2;
            } else if (i == 16) {
                secondPower = second4;
            } else if (i == 17) {
                secondPower = second;
            } else if (i == 18) {
                secondPower = second22;
            } else if (i == 19) {
                secondPower = second10;
            }
            sum = sum + RegionTwoEntropyCoefficients[i] * firstPower * secondPower;
        }
        // i == 20 and i == 21 multiply secondPower, so they depend on the second^10 left by i ==
        // 19: it becomes second^12, then second^28.
        for (int i = 20; i < 27; i++) {
            if (i == 20) {
                firstPower *= first4;
            } else if (i == 22) {
                firstPower *= first2;
            } else if (i == 23) {
                firstPower *= first2;
            } else if (i == 24) {
                firstPower *= first4;
            } else if (i == 25) {
                firstPower *= first4;
            }
            if (i == 20) {
                secondPower *= second2;
            } else if (i == 21) {
                secondPower *= second16;
            } else if (i == 22) {
                secondPower = second8;
            } else if (i == 23) {
                secondPower = second3;
            } else if (i == 24) {
                secondPower = 1;
            } else if (i == 25) {
                secondPower = second4 * second2;
            } else if (i == 26) {
                secondPower = second8;
            }
            sum = sum + RegionTwoEntropyCoefficients[i] * firstPower * secondPower;
        }
    }

    /// <summary>
    /// No clamp or range check. The bracket -0.15454959192117199 to 3778.28069482193 ends where the
    /// bracket of SolveRegionThreeSaturatedLiquidEntropyFromEnthalpy begins.
    /// </summary>
    internal static double SolveRegionOneSaturatedLiquidEntropyFromEnthalpy(double value) {
        return SolveRegionOneSaturatedLiquidEntropy(value, -0.15454959192117199, 3778.28069482193, 1E-15);
    }

    /// <summary>
    /// Same bracketing loop as SolveLowRangeEnthalpy, using
    /// RegionOneSaturatedLiquidEnthalpyFromEntropy; it returns the input at which that function
    /// equals target.
    /// </summary>
    private static double SolveRegionOneSaturatedLiquidEntropy(double target, double lower, double upper, double tolerance) {
        int iterations = 0;
        double previous = lower;
        double current = upper;
        double previousResidual = RegionOneSaturatedLiquidEnthalpyFromEntropy(previous) - target;
        double currentResidual = RegionOneSaturatedLiquidEnthalpyFromEntropy(current) - target;
        double contra = previous;
        double contraResidual = previousResidual;
        double epsilon = 2E-16;
        double interval;
        double accuracy = tolerance;
        while (true) {
            interval = current - previous;
            if (System.Math.Abs(contraResidual) < System.Math.Abs(currentResidual)) {
                previous = current;
                current = contra;
                contra = previous;
                previousResidual = currentResidual;
                currentResidual = contraResidual;
                contraResidual = previousResidual;
            }
            // Because the bracket starts slightly below zero, |current| near zero leaves bound
            // close to tolerance / 2 = 5E-16. Near 3778 the relative term, about 1.5E-12,
            // dominates.
            double bound = (2 * epsilon * System.Math.Abs(current)) + (accuracy / 2);
            double numerator;
            double denominator;
            double step = (contra - current) / 2;
            ++iterations;
            // Capped at 100 passes.
            if (iterations > 100) {
                ErrorThrower.ThrowUnknownKind(RegionStep.Boundary_visit1x_GetSsat1_h);
            }
            if (System.Math.Abs(step) <= bound || currentResidual == 0) {
                return current;
            }
            if (System.Math.Abs(interval) >= bound && System.Math.Abs(previousResidual) > System.Math.Abs(currentResidual)) {
                double ratio;
                double residualRatio;
                double span = contra - current;
                if (previous == contra) {
                    ratio = currentResidual / previousResidual;
                    numerator = span * ratio;
                    denominator = 1 - ratio;
                } else {
                    denominator = previousResidual / contraResidual;
                    ratio = currentResidual / contraResidual;
                    residualRatio = currentResidual / previousResidual;
                    numerator = residualRatio * ((span * denominator * (denominator - ratio)) - ((current - previous) * (ratio - 1)));
                    denominator = (denominator - 1) * (ratio - 1) * (residualRatio - 1);
                }
                if (numerator > 0) {
                    denominator = -denominator;
                } else {
                    numerator = -numerator;
                }
                if (numerator < (0.75 * span * denominator) - (System.Math.Abs(bound * denominator) / 2) && numerator < System.Math.Abs(interval * denominator / 2)) {
                    step = numerator / denominator;
                }
            }
            if (System.Math.Abs(step) < bound) {
                if (step > 0) {
                    step = bound;
                } else {
                    step = -bound;
                }
            }
            previous = current;
            previousResidual = currentResidual;
            current += step;
            currentResidual = RegionOneSaturatedLiquidEnthalpyFromEntropy(current) - target;
            if ((currentResidual > 0 && contraResidual > 0) || (currentResidual < 0 && contraResidual < 0)) {
                contra = previous;
                contraResidual = previousResidual;
            }
        }
    }

    /// <summary>
    /// Same scaling and shifts as RegionOneSaturatedLiquidEnthalpyFromEntropy, but with the 19-term
    /// series over RegionTwoEnthalpyCoefficients; only the coefficients and exponents differ.
    /// </summary>
    internal static double RegionThreeSaturatedLiquidEnthalpyFromEntropy(double value) {
        double scaled = value / 3_800d;
        double first = scaled - 1.09;
        double second = scaled + 3.66E-05;
        double sum = 0;
        SumRegionThreeSaturatedLiquidEnthalpySeries(first, second, ref sum);
        return 1_700_000 * sum;
    }

    /// <summary>
    /// Exponent pairs in order: (0,1), (0,4), (0,10), (0,16), (2,1), (3,36), (4,3), (4,16), (5,20),
    /// (5,36), (6,4), (7,2), (7,28), (7,32), (10,14), (10,32), (10,36), (32,0) and (32,6).
    /// </summary>
    private static void SumRegionThreeSaturatedLiquidEnthalpySeries(double first, double second, ref double sum) {
        double firstPower = 1;
        double first2 = first * first;
        double first4 = first2 * first2;
        double first8 = first4 * first4;
        double first10 = first8 * first2;
        double first32 = first10 * first10 * first10 * first2;
        // secondPower starts at second itself, so the i == 0 term is linear in second and has no
        // first factor.
        double secondPower = second;
        double second2 = second * second;
        double second3 = second2 * second;
        double second4 = second2 * second2;
        double second6 = second4 * second2;
        double second10 = second6 * second4;
        double second16 = second10 * second6;
        double second26 = second16 * second10;
        double second32 = second26 * second6;
        double second36 = second26 * second10;
        for (int i = 0; i < 10; i++) {
            if (i == 4) {
                firstPower = first2;
            } else if (i == 5) {
                firstPower *= first;
            } else if (i == 6) {
                firstPower = first4;
            } else if (i == 8) {
                firstPower *= first;
            }
            if (i == 1) {
                secondPower = second4;
            } else if (i == 2) {
                secondPower = second10;
            } else if (i == 3) {
                secondPower = second16;
            } else if (i == 4) {
                secondPower = second;
            } else if (i == 5) {
                secondPower = second36;
            } else if (i == 6) {
                secondPower = second3;
            } else if (i == 7) {
                secondPower = second16;
            } else if (i == 8) {
                // Multiplies the second^16 set at i == 7, giving second^20.
                secondPower *= second4;
            } else if (i == 9) {
                secondPower = second36;
            }
            sum = sum + RegionTwoEnthalpyCoefficients[i] * firstPower * secondPower;
        }
        for (int i = 10; i < 19; i++) {
            if (i == 10) {
                firstPower *= first;
            } else if (i == 11) {
                firstPower *= first;
            } else if (i == 14) {
                // Assignments at i == 14 and i == 17 reset firstPower to first^10 and first^32
                // instead of building on first^7.
                firstPower = first10;
            } else if (i == 17) {
                firstPower = first32;
            }
            if (i == 10) {
                secondPower = second4;
            } else if (i == 11) {
                secondPower = second2;
            } else if (i == 12) {
                // Builds on the second^2 set at i == 11, giving second^28.
                secondPower *= second26;
            } else if (i == 13) {
                secondPower = second32;
            } else if (i == 14) {
                secondPower = second10 * second4;
            } else if (i == 15) {
                secondPower = second32;
            } else if (i == 16) {
                secondPower = second36;
            } else if (i == 17) {
                secondPower = 1;
            } else if (i == 18) {
                secondPower = second6;
            }
            sum = sum + RegionTwoEnthalpyCoefficients[i] * firstPower * secondPower;
        }
    }

    /// <summary>
    /// Solves over 3778.28069482193 to 4412.02148223635, the same range as
    /// SolveRegionThreeLowerBound, but applies no clamp to its input.
    /// </summary>
    internal static double SolveRegionThreeSaturatedLiquidEntropyFromEnthalpy(double value) {
        return SolveRegionThreeSaturatedLiquidEntropy(value, 3778.28069482193d, 4412.02148223635d, 1E-15);
    }

    /// <summary>
    /// Bracketing loop as in SolveLowRangeEnthalpy, applied to
    /// RegionThreeSaturatedLiquidEnthalpyFromEntropy.
    /// </summary>
    private static double SolveRegionThreeSaturatedLiquidEntropy(double target, double lower, double upper, double tolerance) {
        int iterations = 0;
        double previous = lower;
        double current = upper;
        double previousResidual = RegionThreeSaturatedLiquidEnthalpyFromEntropy(previous) - target;
        double currentResidual = RegionThreeSaturatedLiquidEnthalpyFromEntropy(current) - target;
        double contra = previous;
        double contraResidual = previousResidual;
        double epsilon = 2E-16;
        double interval;
        double accuracy = tolerance;
        while (true) {
            interval = current - previous;
            if (System.Math.Abs(contraResidual) < System.Math.Abs(currentResidual)) {
                previous = current;
                current = contra;
                contra = previous;
                previousResidual = currentResidual;
                currentResidual = contraResidual;
                contraResidual = previousResidual;
            }
            double bound = (2 * epsilon * System.Math.Abs(current)) + (accuracy / 2);
            double numerator;
            double denominator;
            double step = (contra - current) / 2;
            ++iterations;
            // Capped at 30 passes instead of 100, so a search that needs more passes reaches the
            // ErrorThrower.ThrowUnknownKind call here.
            if (iterations > 30) {
                ErrorThrower.ThrowUnknownKind(RegionStep.Boundary_visit1x_GetSsat3a_h);
            }
            if (System.Math.Abs(step) <= bound || currentResidual == 0) {
                return current;
            }
            if (System.Math.Abs(interval) >= bound && System.Math.Abs(previousResidual) > System.Math.Abs(currentResidual)) {
                double ratio;
                double residualRatio;
                double span = contra - current;
                if (previous == contra) {
                    ratio = currentResidual / previousResidual;
                    numerator = span * ratio;
                    denominator = 1 - ratio;
                } else {
                    denominator = previousResidual / contraResidual;
                    ratio = currentResidual / contraResidual;
                    residualRatio = currentResidual / previousResidual;
                    numerator = residualRatio * ((span * denominator * (denominator - ratio)) - ((current - previous) * (ratio - 1)));
                    denominator = (denominator - 1) * (ratio - 1) * (residualRatio - 1);
                }
                if (numerator > 0) {
                    denominator = -denominator;
                } else {
                    numerator = -numerator;
                }
                if (numerator < (0.75 * span * denominator) - (System.Math.Abs(bound * denominator) / 2) && numerator < System.Math.Abs(interval * denominator / 2)) {
                    step = numerator / denominator;
                }
            }
            if (System.Math.Abs(step) < bound) {
                if (step > 0) {
                    step = bound;
                } else {
                    step = -bound;
                }
            }
            previous = current;
            previousResidual = currentResidual;
            current += step;
            currentResidual = RegionThreeSaturatedLiquidEnthalpyFromEntropy(current) - target;
            if ((currentResidual > 0 && contraResidual > 0) || (currentResidual < 0 && contraResidual < 0)) {
                contra = previous;
                contraResidual = previousResidual;
            }
        }
    }

    /// <summary>
    /// Combines an inverse-entropy variable, 5210 / value - 0.513, with a linear one, value / 9_200
    /// - 0.524. The sum is exponentiated, so the result is never negative while the sum is a
    /// number. A zero input divides by zero.
    /// </summary>
    internal static double RegionTwoAbSaturatedVaporEnthalpyFromEntropy(double value) {
        double first = 5210d / value - 0.513;
        double second = value / 9_200d - 0.524;
        double sum = 0;
        SumRegionFourSeries(first, second, ref sum);
        return 2_800_000 * System.Math.Exp(sum);
    }

    /// <summary>
    /// Exponent pairs in order: (1,8), (1,24), (2,4), (2,32), (4,1), (4,2), (7,7), (8,5), (8,12),
    /// (10,1), (12,0), (12,7), (18,10), (20,12), (24,32), (28,8), (28,12), (28,20), (28,22),
    /// (28,24), (32,2), (32,7), (32,12), (32,14), (32,24), (36,10), (36,12), (36,20), (36,22) and
    /// (36,28).
    /// </summary>
    private static void SumRegionFourSeries(double first, double second, ref double sum) {
        // Both running powers start above zero, at first and second^8, which are the exponents of
        // the i == 0 term.
        double firstPower = first;
        double first2 = first * first;
        double first3 = first2 * first;
        double first4 = first2 * first2;
        double first6 = first4 * first2;
        double second2 = second * second;
        double second3 = second2 * second;
        double second4 = second2 * second2;
        double second7 = second4 * second3;
        double second8 = second4 * second4;
        double second10 = second8 * second2;
        double second12 = second10 * second2;
        double second20 = second10 * second10;
        double second22 = second12 * second10;
        double second24 = second12 * second12;
        double second32 = second20 * second12;
        double secondPower = second8;
        for (int i = 0; i < 10; i++) {
            if (i == 2) {
                firstPower = first2;
            } else if (i == 4) {
                firstPower = first4;
            } else if (i == 6) {
                firstPower *= first3;
            } else if (i == 7) {
                firstPower *= first;
            } else if (i == 9) {
                firstPower *= first2;
            }
            if (i == 1) {
                secondPower = second24;
            } else if (i == 2) {
                secondPower = second4;
            } else if (i == 3) {
                secondPower = second32;
            } else if (i == 4) {
                secondPower = second;
            } else if (i == 5) {
                secondPower = second2;
            } else if (i == 6) {
                secondPower = second7;
            } else if (i == 7) {
                secondPower = second4 * second;
            } else if (i == 8) {
                secondPower = second12;
            } else if (i == 9) {
                secondPower = second;
            }
            sum = sum + RegionFourCoefficients[i] * firstPower * secondPower;
        }
        for (int i = 10; i < 20; i++) {
            if (i == 10) {
                firstPower *= first2;
            } else if (i == 12) {
                firstPower *= first6;
            } else if (i == 13) {
                firstPower *= first2;
            } else if (i == 14) {
                firstPower *= first4;
            } else if (i == 15) {
                firstPower *= first4;
            }
            if (i == 10) {
                secondPower = 1;
            } else if (i == 11) {
                secondPower = second7;
            } else if (i == 12) {
                secondPower = second10;
            } else if (i == 13) {
                secondPower = second12;
            } else if (i == 14) {
                secondPower = second32;
            } else if (i == 15) {
                secondPower = second8;
            } else if (i == 16) {
                secondPower = second12;
            } else if (i == 17) {
                secondPower = second20;
            } else if (i == 18) {
                secondPower = second22;
            } else if (i == 19) {
                secondPower = second24;
            }
            sum = sum + RegionFourCoefficients[i] * firstPower * secondPower;
        }
        // firstPower changes only at i == 20 and i == 25, so five consecutive terms share first^32
        // and five share first^36.
        for (int i = 20; i < 30; i++) {
            if (i == 20) {
                firstPower *= first4;
            } else if (i == 25) {
                firstPower *= first4;
            }
            if (i == 20) {
                secondPower = second2;
            } else if (i == 21) {
                secondPower = second7;
            } else if (i == 22) {
                secondPower = second12;
            } else if (i == 23) {
                // Builds on the second^12 set at i == 22, giving second^14.
                secondPower *= second2;
            } else if (i == 24) {
                secondPower = second24;
            } else if (i == 25) {
                secondPower = second10;
            } else if (i == 26) {
                secondPower = second12;
            } else if (i == 27) {
                secondPower = second20;
            } else if (i == 28) {
                secondPower = second22;
            } else if (i == 29) {
                secondPower = second20 * second8;
            }
            sum = sum + RegionFourCoefficients[i] * firstPower * secondPower;
        }
    }

    /// <summary>
    /// The brackets 5850 to 6175.6702486447975 and 6175.6702486447975 to 9155.75915045612 share
    /// their middle point. Neither method checks its input, so the caller picks the half.
    /// </summary>
    internal static double SolveRegionFourLowerBound(double value) {
        return SolveRegionFour(value, 5850, 6175.6702486447975, 1E-15);
    }

    internal static double SolveRegionFourUpperBound(double value) {
        return SolveRegionFour(value, 6175.6702486447975, 9155.75915045612, 1E-15);
    }

    /// <summary>
    /// Bracketing loop as in SolveLowRangeEnthalpy, returning the input at which
    /// RegionTwoAbSaturatedVaporEnthalpyFromEntropy equals target.
    /// </summary>
    private static double SolveRegionFour(double target, double lower, double upper, double tolerance) {
        int iterations = 0;
        double previous = lower;
        double current = upper;
        double previousResidual = RegionTwoAbSaturatedVaporEnthalpyFromEntropy(previous) - target;
        double currentResidual = RegionTwoAbSaturatedVaporEnthalpyFromEntropy(current) - target;
        double contra = previous;
        double contraResidual = previousResidual;
        double epsilon = 2E-16;
        double interval;
        double accuracy = tolerance;
        while (true) {
            interval = current - previous;
            if (System.Math.Abs(contraResidual) < System.Math.Abs(currentResidual)) {
                previous = current;
                current = contra;
                contra = previous;
                previousResidual = currentResidual;
                currentResidual = contraResidual;
                contraResidual = previousResidual;
            }
            // For current between 5850 and 9156, the relative term is about 2.3E-12 to 3.7E-12.
            double bound = (2 * epsilon * System.Math.Abs(current)) + (accuracy / 2);
            double numerator;
            double denominator;
            double step = (contra - current) / 2;
            ++iterations;
            // Limited to 30 iterations, like SolveRegionThreeSaturatedLiquidEntropy.
            if (iterations > 30) {
                ErrorThrower.ThrowUnknownKind(RegionStep.Boundary_visit1x_GetSsat2ab_h);
            }
            if (System.Math.Abs(step) <= bound || currentResidual == 0) {
                return current;
            }
            if (System.Math.Abs(interval) >= bound && System.Math.Abs(previousResidual) > System.Math.Abs(currentResidual)) {
                double ratio;
                double residualRatio;
                double span = contra - current;
                if (previous == contra) {
                    ratio = currentResidual / previousResidual;
                    numerator = span * ratio;
                    denominator = 1 - ratio;
                } else {
                    denominator = previousResidual / contraResidual;
                    ratio = currentResidual / contraResidual;
                    residualRatio = currentResidual / previousResidual;
                    numerator = residualRatio * ((span * denominator * (denominator - ratio)) - ((current - previous) * (ratio - 1)));
                    denominator = (denominator - 1) * (ratio - 1) * (residualRatio - 1);
                }
                if (numerator > 0) {
                    denominator = -denominator;
                } else {
                    numerator = -numerator;
                }
                if (numerator < (0.75 * span * denominator) - (System.Math.Abs(bound * denominator) / 2) && numerator < System.Math.Abs(interval * denominator / 2)) {
                    step = numerator / denominator;
                }
            }
            if (System.Math.Abs(step) < bound) {
                if (step > 0) {
                    step = bound;
                } else {
                    step = -bound;
                }
            }
            previous = current;
            previousResidual = currentResidual;
            current += step;
            currentResidual = RegionTwoAbSaturatedVaporEnthalpyFromEntropy(current) - target;
            if ((currentResidual > 0 && contraResidual > 0) || (currentResidual < 0 && contraResidual < 0)) {
                contra = previous;
                contraResidual = previousResidual;
            }
        }
    }

    /// <summary>
    /// Both variables use value / 5_900, offset by 1.02 and 0.726. The sum is raised to the fourth
    /// power, so the result is never negative and a sum of -x gives the same result as x.
    /// </summary>
    internal static double RegionTwoCThreeBSaturatedVaporEnthalpyFromEntropy(double value) {
        double first = value / 5_900 - 1.02;
        double second = value / 5_900 - 0.726;
        double sum = 0;
        SumRegionTwoCThreeBSaturatedVaporEnthalpySeries(first, second, ref sum);
        return 2_800_000 * sum * sum * sum * sum;
    }

    /// <summary>
    /// Exponent pairs in order: (0,0), (0,3), (0,4), (1,0), (1,12), (5,36), (6,12), (7,16), (8,2),
    /// (8,20), (12,32), (16,36), (22,2), (22,32), (24,7) and (36,20).
    /// </summary>
    private static void SumRegionTwoCThreeBSaturatedVaporEnthalpySeries(double first, double second, ref double sum) {
        double firstPower = 1;
        double first2 = first * first;
        double first4 = first2 * first2;
        double first6 = first4 * first2;
        double secondPower = 1;
        double second2 = second * second;
        double second3 = second2 * second;
        double second4 = second2 * second2;
        double second8 = second4 * second4;
        double second12 = second8 * second4;
        double second16 = second8 * second8;
        double second20 = second16 * second4;
        double second32 = second16 * second16;
        double second36 = second20 * second16;
        for (int i = 0; i < 10; i++) {
            if (i == 3) {
                firstPower = firstPower * first;
            } else if (i == 5) {
                firstPower *= first4;
            } else if (i == 6) {
                // Resets firstPower to first^6 after first^5 at i == 5; the next two iterations
                // then multiply it up to first^8.
                firstPower = first6;
            } else if (i == 7) {
                firstPower *= first;
            } else if (i == 8) {
                firstPower *= first;
            }
            if (i == 1) {
                secondPower = second3;
            } else if (i == 2) {
                secondPower = second4;
            } else if (i == 3) {
                secondPower = 1;
            } else if (i == 4) {
                secondPower = second12;
            } else if (i == 5) {
                secondPower = second36;
            } else if (i == 6) {
                secondPower = second12;
            } else if (i == 7) {
                secondPower = second16;
            } else if (i == 8) {
                secondPower = second2;
            } else if (i == 9) {
                secondPower = second20;
            }
            sum = sum + RegionFiveCoefficients[i] * firstPower * secondPower;
        }
        for (int i = 10; i < 16; i++) {
            if (i == 10) {
                firstPower *= first4;
            } else if (i == 11) {
                firstPower *= first4;
            } else if (i == 12) {
                firstPower *= first6;
            } else if (i == 14) {
                firstPower *= first2;
            } else if (i == 15) {
                // first6 · first6 takes firstPower from first^24 to first^36.
                firstPower *= first6 * first6;
            }
            if (i == 10) {
                secondPower = second32;
            } else if (i == 11) {
                secondPower = second36;
            } else if (i == 12) {
                secondPower = second2;
            } else if (i == 13) {
                secondPower = second32;
            } else if (i == 14) {
                secondPower = second4 * second3;
            } else if (i == 15) {
                secondPower = second20;
            }
            sum = sum + RegionFiveCoefficients[i] * firstPower * secondPower;
        }
    }

    /// <summary>
    /// The upper end 5850 is where SolveRegionFourLowerBound's bracket begins. The lower end
    /// 4412.02148223635 is the split point used by SolveRegionThreeLowerBound and
    /// SolveRegionThreeUpperBound.
    /// </summary>
    internal static double SolveRegionTwoCThreeBSaturatedVaporEntropyFromEnthalpy(double value) {
        return SolveRegionTwoCThreeBSaturatedVaporEntropy(value, 4412.02148223635, 5850, 1E-15);
    }

    /// <summary>
    /// Bracketing loop over RegionTwoCThreeBSaturatedVaporEnthalpyFromEntropy, capped at 30 passes.
    /// </summary>
    private static double SolveRegionTwoCThreeBSaturatedVaporEntropy(double target, double lower, double upper, double tolerance) {
        int iterations = 0;
        double previous = lower;
        double current = upper;
        double previousResidual = RegionTwoCThreeBSaturatedVaporEnthalpyFromEntropy(previous) - target;
        double currentResidual = RegionTwoCThreeBSaturatedVaporEnthalpyFromEntropy(current) - target;
        double contra = previous;
        double contraResidual = previousResidual;
        double epsilon = 2E-16;
        double interval;
        double accuracy = tolerance;
        while (true) {
            interval = current - previous;
            if (System.Math.Abs(contraResidual) < System.Math.Abs(currentResidual)) {
                previous = current;
                current = contra;
                contra = previous;
                previousResidual = currentResidual;
                currentResidual = contraResidual;
                contraResidual = previousResidual;
            }
            double bound = (2 * epsilon * System.Math.Abs(current)) + (accuracy / 2);
            double numerator;
            double denominator;
            double step = (contra - current) / 2;
            ++iterations;
            if (iterations > 30) {
                ErrorThrower.ThrowUnknownKind(RegionStep.Boundary_visit1x_GetSsat2c3b_h);
            }
            if (System.Math.Abs(step) <= bound || currentResidual == 0) {
                return current;
            }
            if (System.Math.Abs(interval) >= bound && System.Math.Abs(previousResidual) > System.Math.Abs(currentResidual)) {
                double ratio;
                double residualRatio;
                double span = contra - current;
                if (previous == contra) {
                    ratio = currentResidual / previousResidual;
                    numerator = span * ratio;
                    denominator = 1 - ratio;
                } else {
                    denominator = previousResidual / contraResidual;
                    ratio = currentResidual / contraResidual;
                    residualRatio = currentResidual / previousResidual;
                    numerator = residualRatio * ((span * denominator * (denominator - ratio)) - ((current - previous) * (ratio - 1)));
                    denominator = (denominator - 1) * (ratio - 1) * (residualRatio - 1);
                }
                if (numerator > 0) {
                    denominator = -denominator;
                } else {
                    numerator = -numerator;
                }
                if (numerator < (0.75 * span * denominator) - (System.Math.Abs(bound * denominator) / 2) && numerator < System.Math.Abs(interval * denominator / 2)) {
                    step = numerator / denominator;
                }
            }
            if (System.Math.Abs(step) < bound) {
                if (step > 0) {
                    step = bound;
                } else {
                    step = -bound;
                }
            }
            previous = current;
            previousResidual = currentResidual;
            current += step;
            currentResidual = RegionTwoCThreeBSaturatedVaporEnthalpyFromEntropy(current) - target;
            if ((currentResidual > 0 && contraResidual > 0) || (currentResidual < 0 && contraResidual < 0)) {
                contra = previous;
                contraResidual = previousResidual;
            }
        }
    }

    /// <summary>
    /// Scales by 3_800 with shifts 0.884 and 0.864. second is zero at value 0.864 · 3_800 = 3283.2,
    /// where the negative powers in the series divide by zero.
    /// </summary>
    internal static double RegionOneThreeBoundaryEnthalpyFromEntropy(double value) {
        double scaled = value / 3_800d;
        double first = scaled - 0.884;
        double second = scaled - 0.864;
        double sum = 0;
        SumRegionOneThreeBoundaryEnthalpySeries(first, second, ref sum);
        return 1_700_000 * sum;
    }

    /// <summary>
    /// Six terms with exponent pairs (0,0), (1,-2), (1,2), (3,-12), (5,-4) and (6,-3). The negative
    /// powers come from dividing by second^2 and second^12, then multiplying.
    /// </summary>
    private static void SumRegionOneThreeBoundaryEnthalpySeries(double first, double second, ref double sum) {
        double firstPower = 1;
        double first2 = first * first;
        double secondPower = 1;
        double second2 = second * second;
        double second4 = second2 * second2;
        double second8 = second4 * second4;
        double second12 = second4 * second4 * second4;
        for (int i = 0; i < 6; i++) {
            if (i == 1) {
                firstPower = firstPower * first;
            } else if (i == 3) {
                firstPower *= first2;
            } else if (i == 4) {
                firstPower *= first2;
            } else if (i == 5) {
                firstPower *= first;
            }
            if (i == 1) {
                secondPower = 1 / second2;
            } else if (i == 2) {
                secondPower = second2;
            } else if (i == 3) {
                secondPower = 1 / second12;
            } else if (i == 4) {
                // second^-12 times second^8 gives second^-4, and i == 5 multiplies once more to
                // reach second^-3.
                secondPower *= second8;
            } else if (i == 5) {
                secondPower *= second;
            }
            sum = sum + RegionThreeDensityCoefficients[i] * firstPower * secondPower;
        }
    }

    /// <summary>
    /// first = enthalpy / 3_000_000 - 0.727 and second = entropy / 5_300 - 0.864, and the result is
    /// 900 times the sum. first is zero at enthalpy 2_181_000 and second is zero at entropy 4579.2,
    /// where the negative powers divide by zero.
    /// </summary>
    internal static double BoundaryTemperatureFromEnthalpyEntropy(double enthalpy, double entropy) {
        double first = enthalpy / 3_000_000 - 0.727;
        double second = entropy / 5_300 - 0.864;
        double sum = 0;
        SumBackwardTemperatureSeries(first, second, ref sum);
        return 900 * sum;
    }

    /// <summary>
    /// Exponent pairs in order: (-12,10), (-10,8), (-8,3), (-4,4), (-3,3), (-2,-6), (-2,2), (-2,3),
    /// (-2,4), (0,0), (1,-3), (1,-2), (1,10), (3,-2), (3,-1), (5,-5), (6,-6), (6,-3), (8,-8),
    /// (8,-2), (8,-1), (12,-12), (12,-1), (14,-12) and (14,1).
    /// </summary>
    private static void SumBackwardTemperatureSeries(double first, double second, ref double sum) {
        double first2 = first * first;
        double first4 = first2 * first2;
        double first6 = first4 * first2;
        double first12 = first6 * first6;
        // firstPower starts at first^-12 and rises by multiplication. i == 9 resets it to 1 and i
        // == 10 resets it to first, so the second loop does not build on the negative powers.
        double firstPower = 1 / first12;
        double second2 = second * second;
        double second3 = second2 * second;
        double second4 = second2 * second2;
        double second5 = second3 * second2;
        double second6 = second4 * second2;
        double second8 = second4 * second4;
        double second10 = second8 * second2;
        double second12 = second10 * second2;
        double inverseSecond = 1 / second;
        double inverseSecond12 = 1 / second12;
        double secondPower = second10;
        for (int i = 0; i < 10; i++) {
            if (i == 1) {
                firstPower *= first2;
            } else if (i == 2) {
                firstPower *= first2;
            } else if (i == 3) {
                firstPower *= first4;
            } else if (i == 4) {
                firstPower *= first;
            } else if (i == 5) {
                firstPower *= first;
            } else if (i == 9) {
                firstPower = 1;
            }
            if (i == 1) {
                secondPower = second8;
            } else if (i == 2) {
                secondPower = second3;
            } else if (i == 3) {
                secondPower = second4;
            } else if (i == 4) {
                secondPower = second3;
            } else if (i == 5) {
                secondPower = 1 / second6;
            } else if (i == 6) {
                secondPower = second2;
            } else if (i == 7) {
                secondPower = second3;
            } else if (i == 8) {
                secondPower = second4;
            } else if (i == 9) {
                secondPower = 1;
            }
            sum = sum + BackwardTemperatureCoefficients[i] * firstPower * secondPower;
        }
        for (int i = 10; i < 20; i++) {
            if (i == 10) {
                firstPower = first;
            } else if (i == 13) {
                firstPower *= first2;
            } else if (i == 15) {
                firstPower *= first2;
            } else if (i == 16) {
                firstPower = first6;
            } else if (i == 18) {
                firstPower *= first2;
            }
            if (i == 10) {
                secondPower = 1 / second3;
            } else if (i == 11) {
                // Multiplies the second^-3 from i == 10 by second, giving second^-2.
                secondPower *= second;
            } else if (i == 12) {
                secondPower = second10;
            } else if (i == 13) {
                secondPower = 1 / second2;
            } else if (i == 14) {
                secondPower = inverseSecond;
            } else if (i == 15) {
                secondPower = 1 / second5;
            } else if (i == 16) {
                // Divides the second^-5 from i == 15 by second, giving second^-6.
                secondPower /= second;
            } else if (i == 17) {
                secondPower *= second3;
            } else if (i == 18) {
                secondPower = 1 / second8;
            } else if (i == 19) {
                // second^-8 times second^6 gives second^-2.
                secondPower *= second6;
            }
            sum = sum + BackwardTemperatureCoefficients[i] * firstPower * secondPower;
        }
        for (int i = 20; i < 25; i++) {
            if (i == 21) {
                firstPower *= first4;
            } else if (i == 23) {
                firstPower *= first2;
            }
            if (i == 20) {
                secondPower = inverseSecond;
            } else if (i == 21) {
                secondPower = inverseSecond12;
            } else if (i == 22) {
                secondPower = inverseSecond;
            } else if (i == 23) {
                secondPower = inverseSecond12;
            } else if (i == 24) {
                secondPower = second;
            }
            sum = sum + BackwardTemperatureCoefficients[i] * firstPower * secondPower;
        }
    }

    /// <summary>
    /// Solves over 3778.28069482193 to 4412.02148223635 and applies no check to the volume passed
    /// in.
    /// </summary>
    internal static double SolveRegionThreeSaturatedLiquidEntropyFromVolume(double value) {
        return SolveSaturatedVolumeLower(value, 3778.28069482193, 4412.02148223635, 1E-15);
    }

    /// <summary>
    /// Rejects inputs below 0.0031055900621118 or above 0.029626708575930378 before solving.
    /// SolveRegionThreeSaturatedLiquidEntropyFromVolume does no such check.
    /// </summary>
    internal static double SolveRegionThreeSaturatedVaporEntropyFromVolume(double value) {
        if (value < 0.0031055900621118) {
            ErrorThrower.ThrowUnknownKind(RegionStep.Boundary_getSsat2c3b_v);
        }
        if (value > 0.029626708575930378) {
            ErrorThrower.ThrowUnknownKind(RegionStep.Boundary_getSsat2c3b_v);
        }
        return SolveSaturatedVolumeUpper(value, 4412.02148223635, 5850, 1E-15);
    }

    /// <summary>
    /// Same bracketing scheme, but each evaluation composes RegionThreeSaturatedLiquidEnthalpyFromEntropy with
    /// RegionThreeProperties.StateByRegionEntropy. The residual is the resulting specific volume
    /// minus target. Each step is therefore a full state computation.
    /// </summary>
    private static double SolveSaturatedVolumeLower(double target, double lower, double upper, double tolerance) {
        int iterations = 0;
        double previous = lower;
        double current = upper;
        double previousEnthalpy = RegionThreeSaturatedLiquidEnthalpyFromEntropy(previous);
        // The enthalpy goes first and the entropy second in every StateByRegionEntropy call in
        // this solver, before the loop and inside it.
        SteamState previousState = RegionThreeProperties.StateByRegionEntropy(previousEnthalpy, previous);
        double previousResidual = previousState.SpecificVolume - target;
        double currentEnthalpy = RegionThreeSaturatedLiquidEnthalpyFromEntropy(current);
        SteamState currentState = RegionThreeProperties.StateByRegionEntropy(currentEnthalpy, current);
        double currentResidual = currentState.SpecificVolume - target;
        double contra = previous;
        double contraResidual = previousResidual;
        double epsilon = 2E-16;
        double interval;
        double accuracy = tolerance;
        while (true) {
            interval = current - previous;
            if (System.Math.Abs(contraResidual) < System.Math.Abs(currentResidual)) {
                previous = current;
                current = contra;
                contra = previous;
                previousResidual = currentResidual;
                currentResidual = contraResidual;
                contraResidual = previousResidual;
            }
            double bound = (2 * epsilon * System.Math.Abs(current)) + (accuracy / 2);
            double numerator;
            double denominator;
            double step = (contra - current) / 2;
            ++iterations;
            // Capped at 100 passes, while SolveRegionThreeSaturatedLiquidEntropy, which uses the
            // same enthalpy function on the same bracket, stops after 30.
            if (iterations > 100) {
                ErrorThrower.ThrowUnknownKind(RegionStep.Boundary_visit1x_GetSsat3a_v);
            }
            if (System.Math.Abs(step) <= bound || currentResidual == 0) {
                return current;
            }
            if (System.Math.Abs(interval) >= bound && System.Math.Abs(previousResidual) > System.Math.Abs(currentResidual)) {
                double ratio;
                double residualRatio;
                double span = contra - current;
                if (previous == contra) {
                    ratio = currentResidual / previousResidual;
                    numerator = span * ratio;
                    denominator = 1 - ratio;
                } else {
                    denominator = previousResidual / contraResidual;
                    ratio = currentResidual / contraResidual;
                    residualRatio = currentResidual / previousResidual;
                    numerator = residualRatio * ((span * denominator * (denominator - ratio)) - ((current - previous) * (ratio - 1)));
                    denominator = (denominator - 1) * (ratio - 1) * (residualRatio - 1);
                }
                if (numerator > 0) {
                    denominator = -denominator;
                } else {
                    numerator = -numerator;
                }
                if (numerator < (0.75 * span * denominator) - (System.Math.Abs(bound * denominator) / 2) && numerator < System.Math.Abs(interval * denominator / 2)) {
                    step = numerator / denominator;
                }
            }
            if (System.Math.Abs(step) < bound) {
                if (step > 0) {
                    step = bound;
                } else {
                    step = -bound;
                }
            }
            previous = current;
            previousResidual = currentResidual;
            current += step;
            // Both the enthalpy and the state are recomputed for the new entropy; nothing from the
            // previous pass's state is reused.
            currentEnthalpy = RegionThreeSaturatedLiquidEnthalpyFromEntropy(current);
            currentState = RegionThreeProperties.StateByRegionEntropy(currentEnthalpy, current);
            currentResidual = currentState.SpecificVolume - target;
            if ((currentResidual > 0 && contraResidual > 0) || (currentResidual < 0 && contraResidual < 0)) {
                contra = previous;
                contraResidual = previousResidual;
            }
        }
    }

    /// <summary>
    /// Like SolveSaturatedVolumeLower, but the first argument to the state call comes from
    /// RegionTwoCThreeBSaturatedVaporEnthalpyFromEntropy over the upper bracket, 4412.02148223635 to 5850.
    /// </summary>
    private static double SolveSaturatedVolumeUpper(double target, double lower, double upper, double tolerance) {
        int iterations = 0;
        double previous = lower;
        double current = upper;
        // The enthalpy here comes from RegionTwoCThreeBSaturatedVaporEnthalpyFromEntropy, whose
        // fourth-power form keeps it non-negative.
        double previousEnthalpy = RegionTwoCThreeBSaturatedVaporEnthalpyFromEntropy(previous);
        SteamState previousState = RegionThreeProperties.StateByRegionEntropy(previousEnthalpy, previous);
        double previousResidual = previousState.SpecificVolume - target;
        double currentEnthalpy = RegionTwoCThreeBSaturatedVaporEnthalpyFromEntropy(current);
        SteamState currentState = RegionThreeProperties.StateByRegionEntropy(currentEnthalpy, current);
        double currentResidual = currentState.SpecificVolume - target;
        double contra = previous;
        double contraResidual = previousResidual;
        double epsilon = 2E-16;
        double interval;
        double accuracy = tolerance;
        while (true) {
            interval = current - previous;
            if (System.Math.Abs(contraResidual) < System.Math.Abs(currentResidual)) {
                previous = current;
                current = contra;
                contra = previous;
                previousResidual = currentResidual;
                currentResidual = contraResidual;
                contraResidual = previousResidual;
            }
            double bound = (2 * epsilon * System.Math.Abs(current)) + (accuracy / 2);
            double numerator;
            double denominator;
            double step = (contra - current) / 2;
            ++iterations;
            // Capped at 100 passes, while SolveRegionTwoCThreeBSaturatedVaporEntropy, on the same
            // bracket with the enthalpy function alone, allows 30.
            if (iterations > 100) {
                ErrorThrower.ThrowUnknownKind(RegionStep.Boundary_visit1x_GetSsat2c3b_v);
            }
            if (System.Math.Abs(step) <= bound || currentResidual == 0) {
                return current;
            }
            if (System.Math.Abs(interval) >= bound && System.Math.Abs(previousResidual) > System.Math.Abs(currentResidual)) {
                double ratio;
                double residualRatio;
                double span = contra - current;
                if (previous == contra) {
                    ratio = currentResidual / previousResidual;
                    numerator = span * ratio;
                    denominator = 1 - ratio;
                } else {
                    denominator = previousResidual / contraResidual;
                    ratio = currentResidual / contraResidual;
                    residualRatio = currentResidual / previousResidual;
                    numerator = residualRatio * ((span * denominator * (denominator - ratio)) - ((current - previous) * (ratio - 1)));
                    denominator = (denominator - 1) * (ratio - 1) * (residualRatio - 1);
                }
                if (numerator > 0) {
                    denominator = -denominator;
                } else {
                    numerator = -numerator;
                }
                if (numerator < (0.75 * span * denominator) - (System.Math.Abs(bound * denominator) / 2) && numerator < System.Math.Abs(interval * denominator / 2)) {
                    step = numerator / denominator;
                }
            }
            if (System.Math.Abs(step) < bound) {
                if (step > 0) {
                    step = bound;
                } else {
                    step = -bound;
                }
            }
            previous = current;
            previousResidual = currentResidual;
            current += step;
            currentEnthalpy = RegionTwoCThreeBSaturatedVaporEnthalpyFromEntropy(current);
            currentState = RegionThreeProperties.StateByRegionEntropy(currentEnthalpy, current);
            currentResidual = currentState.SpecificVolume - target;
            if ((currentResidual > 0 && contraResidual > 0) || (currentResidual < 0 && contraResidual < 0)) {
                contra = previous;
                contraResidual = previousResidual;
            }
        }
    }

    /// <summary>
    /// Bracket 611.213 to 16_529_200 with tolerance 1E-18. Near 16_529_200 the relative term 2 ·
    /// 2E-16 · 16_529_200, about 6.6E-9, sets the stopping width.
    /// </summary>
    internal static double SolveSaturationPressureFromLiquidVolume(double value) {
        return SolveLiquidSaturationPressure(value, 611.213, 16_529_200d, 1E-18);
    }

    /// <summary>
    /// Same bracket and tolerance as SolveSaturationPressureFromLiquidVolume; only the state
    /// evaluator inside the solver differs.
    /// </summary>
    internal static double SolveVaporPressureAlternate(double value) {
        return SolveVolumeWithCurves(value, 611.213d, 16_529_200d, 1E-18);
    }

    /// <summary>
    /// The residual is the specific volume from RegionOneProperties at (current,
    /// SaturationTemperatureFromPressure(current)). The pair of values is evaluated on the curve defined
    /// by that function.
    /// </summary>
    private static double SolveLiquidSaturationPressure(double target, double lower, double upper, double tolerance) {
        int iterations = 0;
        double previous = lower;
        double current = upper;
        // Each probe maps the pressure to a temperature with SaturationTemperatureFromPressure,
        // then asks RegionOneProperties for the state at that pair.
        SteamState previousState = RegionOneProperties.ComputeStateFromPressureTemperature(previous, SaturationTemperatureFromPressure(previous));
        double previousResidual = previousState.SpecificVolume - target;
        SteamState currentState = RegionOneProperties.ComputeStateFromPressureTemperature(current, SaturationTemperatureFromPressure(current));
        double currentResidual = currentState.SpecificVolume - target;
        double contra = previous;
        double contraResidual = previousResidual;
        double epsilon = 2E-16;
        double interval;
        double accuracy = tolerance;
        while (true) {
            interval = current - previous;
            if (System.Math.Abs(contraResidual) < System.Math.Abs(currentResidual)) {
                previous = current;
                current = contra;
                contra = previous;
                previousResidual = currentResidual;
                currentResidual = contraResidual;
                contraResidual = previousResidual;
            }
            // At the low end, 2 · 2E-16 · 611.213 is about 2.4E-13, still far above tolerance / 2
            // = 5E-19.
            double bound = (2 * epsilon * System.Math.Abs(current)) + (accuracy / 2);
            double numerator;
            double denominator;
            double step = (contra - current) / 2;
            ++iterations;
            // Capped at 100 passes.
            if (iterations > 100) {
                ErrorThrower.ThrowUnknownKind(RegionStep.Boundary_visit1x_GetPsat1_v);
            }
            if (System.Math.Abs(step) <= bound || currentResidual == 0) {
                return current;
            }
            if (System.Math.Abs(interval) >= bound && System.Math.Abs(previousResidual) > System.Math.Abs(currentResidual)) {
                double ratio;
                double residualRatio;
                double span = contra - current;
                if (previous == contra) {
                    ratio = currentResidual / previousResidual;
                    numerator = span * ratio;
                    denominator = 1 - ratio;
                } else {
                    denominator = previousResidual / contraResidual;
                    ratio = currentResidual / contraResidual;
                    residualRatio = currentResidual / previousResidual;
                    numerator = residualRatio * ((span * denominator * (denominator - ratio)) - ((current - previous) * (ratio - 1)));
                    denominator = (denominator - 1) * (ratio - 1) * (residualRatio - 1);
                }
                if (numerator > 0) {
                    denominator = -denominator;
                } else {
                    numerator = -numerator;
                }
                if (numerator < (0.75 * span * denominator) - (System.Math.Abs(bound * denominator) / 2) && numerator < System.Math.Abs(interval * denominator / 2)) {
                    step = numerator / denominator;
                }
            }
            if (System.Math.Abs(step) < bound) {
                if (step > 0) {
                    step = bound;
                } else {
                    step = -bound;
                }
            }
            previous = current;
            previousResidual = currentResidual;
            current += step;
            currentState = RegionOneProperties.ComputeStateFromPressureTemperature(current, SaturationTemperatureFromPressure(current));
            currentResidual = currentState.SpecificVolume - target;
            if ((currentResidual > 0 && contraResidual > 0) || (currentResidual < 0 && contraResidual < 0)) {
                contra = previous;
                contraResidual = previousResidual;
            }
        }
    }

    /// <summary>
    /// Identical to SolveLiquidSaturationPressure, except that
    /// RegionTwoProperties.StateByPressureTemperature supplies the state. The two can differ only
    /// through that evaluator.
    /// </summary>
    private static double SolveVolumeWithCurves(double target, double lower, double upper, double tolerance) {
        int iterations = 0;
        double previous = lower;
        double current = upper;
        SteamState previousState = RegionTwoProperties.StateByPressureTemperature(previous, SaturationTemperatureFromPressure(previous));
        double previousResidual = previousState.SpecificVolume - target;
        SteamState currentState = RegionTwoProperties.StateByPressureTemperature(current, SaturationTemperatureFromPressure(current));
        double currentResidual = currentState.SpecificVolume - target;
        double contra = previous;
        double contraResidual = previousResidual;
        double epsilon = 2E-16;
        double interval;
        double accuracy = tolerance;
        while (true) {
            interval = current - previous;
            if (System.Math.Abs(contraResidual) < System.Math.Abs(currentResidual)) {
                previous = current;
                current = contra;
                contra = previous;
                previousResidual = currentResidual;
                currentResidual = contraResidual;
                contraResidual = previousResidual;
            }
            double bound = (2 * epsilon * System.Math.Abs(current)) + (accuracy / 2);
            double numerator;
            double denominator;
            double step = (contra - current) / 2;
            ++iterations;
            if (iterations > 100) {
                // Its tag differs from the liquid-side solver's, which also allows 100 passes.
                ErrorThrower.ThrowUnknownKind(RegionStep.Boundary_visit1x_GetPsat2_v);
            }
            if (System.Math.Abs(step) <= bound || currentResidual == 0) {
                return current;
            }
            if (System.Math.Abs(interval) >= bound && System.Math.Abs(previousResidual) > System.Math.Abs(currentResidual)) {
                double ratio;
                double residualRatio;
                double span = contra - current;
                if (previous == contra) {
                    ratio = currentResidual / previousResidual;
                    numerator = span * ratio;
                    denominator = 1 - ratio;
                } else {
                    denominator = previousResidual / contraResidual;
                    ratio = currentResidual / contraResidual;
                    residualRatio = currentResidual / previousResidual;
                    numerator = residualRatio * ((span * denominator * (denominator - ratio)) - ((current - previous) * (ratio - 1)));
                    denominator = (denominator - 1) * (ratio - 1) * (residualRatio - 1);
                }
                if (numerator > 0) {
                    denominator = -denominator;
                } else {
                    numerator = -numerator;
                }
                if (numerator < (0.75 * span * denominator) - (System.Math.Abs(bound * denominator) / 2) && numerator < System.Math.Abs(interval * denominator / 2)) {
                    step = numerator / denominator;
                }
            }
            if (System.Math.Abs(step) < bound) {
                if (step > 0) {
                    step = bound;
                } else {
                    step = -bound;
                }
            }
            previous = current;
            previousResidual = currentResidual;
            current += step;
            currentState = RegionTwoProperties.StateByPressureTemperature(current, SaturationTemperatureFromPressure(current));
            currentResidual = currentState.SpecificVolume - target;
            if ((currentResidual > 0 && contraResidual > 0) || (currentResidual < 0 && contraResidual < 0)) {
                contra = previous;
                contraResidual = previousResidual;
            }
        }
    }

    internal static double BoundaryPressureFromEnthalpyByTemperature(double temperature, double value) {
        // Picks a segment by temperature: 623.15 to 662.242492044277, then up to 721.369999999988,
        // then up to 863.15. Ranges share endpoints and the first matching test wins, so exactly
        // 662.242492044277 goes to BoundaryPressureSegmentOne. Outside 623.15 to 863.15, and for
        // NaN, it returns 0 with no error.
        if (temperature >= 623.15 && temperature <= 662.242492044277) {
            return BoundaryPressureSegmentOne(value);
        }
        if (temperature >= 662.242492044277 && temperature <= 721.369999999988) {
            return BoundaryPressureSegmentTwo(value);
        }
        if (temperature >= 721.369999999988 && temperature <= 863.15) {
            return BoundaryPressureSegmentThree(value);
        }
        return 0;
    }

    /// <summary>
    /// Accepts enthalpy from 2_563_592.0038864403, the value that ends the bracket of
    /// SolveRegionThreeSaturatedVaporEnthalpyFromPressure, up to 2_626_377.4542816197. It solves
    /// for pressure between 16_529_200 and 22_119_810.0000167.
    /// </summary>
    internal static double BoundaryPressureSegmentOne(double value) {
        if (value < 2_563_592.0038864403) {
            ErrorThrower.ThrowUnknownKind(RegionStep.Boundary_getPb23a_h);
        }
        if (value > 2_626_377.4542816197) {
            ErrorThrower.ThrowUnknownKind(RegionStep.Boundary_getPb23a_h);
        }
        return SolveBoundaryEnthalpy(value, 16_529_200d, 22_119_810.0000167, 1E-18);
    }

    /// <summary>
    /// Its enthalpy range overlaps both neighbours'. Its pressure bracket starts where segment
    /// one's ends, 22_119_810.0000167, and ends where segment three's begins.
    /// </summary>
    internal static double BoundaryPressureSegmentTwo(double value) {
        if (value < 2_605_498.40696678 || value > 2_626_377.4542816197) {
            ErrorThrower.ThrowUnknownKind(RegionStep.Boundary_getPb23b_h);
        }
        return SolveBoundaryEnthalpy(value, 22_119_810.0000167, 36_495_249.2144947, 1E-18);
    }

    /// <summary>
    /// Accepts 2_605_498.40696678 to 2_812_942.06060041 and solves between 36_495_249.2144947 and
    /// 100_000_000.
    /// </summary>
    internal static double BoundaryPressureSegmentThree(double value) {
        if (value < 2_605_498.40696678 || value > 2_812_942.06060041) {
            ErrorThrower.ThrowUnknownKind(RegionStep.Boundary_getPb23c_h);
        }
        return SolveBoundaryEnthalpy(value, 36_495_249.2144947, 100_000_000, 1E-18);
    }

    /// <summary>
    /// Same selection rule as BoundaryPressureFromEnthalpyByTemperature, with its own temperature cut points. It
    /// also returns 0 outside 623.15 to 863.15.
    /// </summary>
    internal static double BoundaryPressureFromEntropyByTemperature(double temperature, double value) {
        // Ties at a shared cut point go to the lower segment, because that test comes first.
        if (temperature >= 623.15 && temperature <= 643.7411353687103) {
            return EntropyBoundarySegmentOne(value);
        }
        if (temperature >= 643.7411353687103 && temperature <= 777.0301129990721) {
            return EntropyBoundarySegmentTwo(value);
        }
        if (temperature >= 777.0301129990721 && temperature <= 863.15) {
            return EntropyBoundarySegmentThree(value);
        }
        return 0;
    }

    /// <summary>
    /// Accepts 5_210.887824927329, the upper end of SolveRegionThreeUpperBound's bracket, up to
    /// 5_260.578706897303, and solves between 16_529_200 and 19_085_602.11.
    /// </summary>
    internal static double EntropyBoundarySegmentOne(double value) {
        if (value < 5_210.887824927329) {
            ErrorThrower.ThrowUnknownKind(RegionStep.Boundary_getPb23a_s);
        }
        if (value > 5_260.578706897303) {
            ErrorThrower.ThrowUnknownKind(RegionStep.Boundary_getPb23a_s);
        }
        return SolveBoundaryEntropy(value, 16_529_200d, 19_085_602.11d, 1E-18);
    }

    /// <summary>
    /// Pressure bracket 19_085_602.11 to 56_540_056.572 continues from segment one's, and its
    /// entropy range overlaps both neighbours'.
    /// </summary>
    internal static double EntropyBoundarySegmentTwo(double value) {
        if (value < 5_048.096828000001 || value > 5_260.578706897303) {
            ErrorThrower.ThrowUnknownKind(RegionStep.Boundary_getPb23b_s);
        }
        return SolveBoundaryEntropy(value, 19_085_602.11, 56_540_056.572, 1E-18);
    }

    /// <summary>
    /// Accepts 5_048.096828000001 to 5_097.96902839319 and solves from 56_540_056.572 to
    /// 100_000_000.
    /// </summary>
    internal static double EntropyBoundarySegmentThree(double value) {
        if (value < 5_048.096828000001 || value > 5_097.96902839319) {
            ErrorThrower.ThrowUnknownKind(RegionStep.Boundary_getPb23c_s);
        }
        return SolveBoundaryEntropy(value, 56540056.572d, 100_000_000, 1E-18);
    }

    /// <summary>
    /// Rejects volumes outside 0.00258471849590485 to 113.62433067069826, then solves over one
    /// bracket, 16_529_200 to 100_000_000, with no temperature split.
    /// </summary>
    internal static double BoundaryPressureFromVolume(double value) {
        if (value < 0.00258471849590485) {
            ErrorThrower.ThrowUnknownKind(RegionStep.Boundary_getPb23_v);
        }
        if (value > 113.62433067069826) {
            ErrorThrower.ThrowUnknownKind(RegionStep.Boundary_getPb23_v);
        }
        return SolveBoundaryVolume(value, 16_529_200d, 100_000_000, 1E-18);
    }

    /// <summary>
    /// The residual is the enthalpy of RegionTwoProperties.StateByPressureTemperature at (p,
    /// BoundaryTemperatureFromPressure(p)). This keeps every probe on the curve that that function
    /// defines. Below its valid pressure the square root yields NaN, and the solver then stops only
    /// at the cap.
    /// </summary>
    private static double SolveBoundaryEnthalpy(double target, double lower, double upper, double tolerance) {
        int iterations = 0;
        double previous = lower;
        double current = upper;
        // BoundaryTemperatureFromPressure rises with pressure. At 16_529_200 it gives about
        // 623.15, and each higher bracket end maps to a higher temperature on the same curve.
        SteamState previousState = RegionTwoProperties.StateByPressureTemperature(previous, BoundaryTemperatureFromPressure(previous));
        double previousResidual = previousState.Enthalpy - target;
        SteamState currentState = RegionTwoProperties.StateByPressureTemperature(current, BoundaryTemperatureFromPressure(current));
        double currentResidual = currentState.Enthalpy - target;
        double contra = previous;
        double contraResidual = previousResidual;
        double epsilon = 2E-16;
        double interval;
        double accuracy = tolerance;
        while (true) {
            interval = current - previous;
            if (System.Math.Abs(contraResidual) < System.Math.Abs(currentResidual)) {
                previous = current;
                current = contra;
                contra = previous;
                previousResidual = currentResidual;
                currentResidual = contraResidual;
                contraResidual = previousResidual;
            }
            // With tolerance 1E-18 and pressures from 16_529_200 to 100_000_000, bound runs from
            // about 6.6E-9 to 4E-8 and comes entirely from the relative term.
            double bound = (2 * epsilon * System.Math.Abs(current)) + (accuracy / 2);
            double numerator;
            double denominator;
            double step = (contra - current) / 2;
            ++iterations;
            if (iterations > 100) {
                // All three enthalpy segments call this solver, so this tag does not say which
                // segment failed.
                ErrorThrower.ThrowUnknownKind(RegionStep.Boundary_visit_getPb23_h);
            }
            if (System.Math.Abs(step) <= bound || currentResidual == 0) {
                return current;
            }
            if (System.Math.Abs(interval) >= bound && System.Math.Abs(previousResidual) > System.Math.Abs(currentResidual)) {
                double ratio;
                double residualRatio;
                double span = contra - current;
                if (previous == contra) {
                    ratio = currentResidual / previousResidual;
                    numerator = span * ratio;
                    denominator = 1 - ratio;
                } else {
                    denominator = previousResidual / contraResidual;
                    ratio = currentResidual / contraResidual;
                    residualRatio = currentResidual / previousResidual;
                    numerator = residualRatio * ((span * denominator * (denominator - ratio)) - ((current - previous) * (ratio - 1)));
                    denominator = (denominator - 1) * (ratio - 1) * (residualRatio - 1);
                }
                if (numerator > 0) {
                    denominator = -denominator;
                } else {
                    numerator = -numerator;
                }
                if (numerator < (0.75 * span * denominator) - (System.Math.Abs(bound * denominator) / 2) && numerator < System.Math.Abs(interval * denominator / 2)) {
                    step = numerator / denominator;
                }
            }
            if (System.Math.Abs(step) < bound) {
                if (step > 0) {
                    step = bound;
                } else {
                    step = -bound;
                }
            }
            previous = current;
            previousResidual = currentResidual;
            current += step;
            currentState = RegionTwoProperties.StateByPressureTemperature(current, BoundaryTemperatureFromPressure(current));
            currentResidual = currentState.Enthalpy - target;
            if ((currentResidual > 0 && contraResidual > 0) || (currentResidual < 0 && contraResidual < 0)) {
                contra = previous;
                contraResidual = previousResidual;
            }
        }
    }

    /// <summary>
    /// Same loop as SolveBoundaryEnthalpy, but it reads Entropy from each state instead of
    /// Enthalpy; all three entropy segments call it.
    /// </summary>
    private static double SolveBoundaryEntropy(double target, double lower, double upper, double tolerance) {
        int iterations = 0;
        double previous = lower;
        double current = upper;
        SteamState previousState = RegionTwoProperties.StateByPressureTemperature(previous, BoundaryTemperatureFromPressure(previous));
        double previousResidual = previousState.Entropy - target;
        SteamState currentState = RegionTwoProperties.StateByPressureTemperature(current, BoundaryTemperatureFromPressure(current));
        double currentResidual = currentState.Entropy - target;
        double contra = previous;
        double contraResidual = previousResidual;
        double epsilon = 2E-16;
        double interval;
        double accuracy = tolerance;
        while (true) {
            interval = current - previous;
            if (System.Math.Abs(contraResidual) < System.Math.Abs(currentResidual)) {
                previous = current;
                current = contra;
                contra = previous;
                previousResidual = currentResidual;
                currentResidual = contraResidual;
                contraResidual = previousResidual;
            }
            double bound = (2 * epsilon * System.Math.Abs(current)) + (accuracy / 2);
            double numerator;
            double denominator;
            double step = (contra - current) / 2;
            ++iterations;
            if (iterations > 100) {
                // One tag is shared by all three entropy segments.
                ErrorThrower.ThrowUnknownKind(RegionStep.Boundary_visit_getPb23_s);
            }
            if (System.Math.Abs(step) <= bound || currentResidual == 0) {
                return current;
            }
            if (System.Math.Abs(interval) >= bound && System.Math.Abs(previousResidual) > System.Math.Abs(currentResidual)) {
                double ratio;
                double residualRatio;
                double span = contra - current;
                if (previous == contra) {
                    ratio = currentResidual / previousResidual;
                    numerator = span * ratio;
                    denominator = 1 - ratio;
                } else {
                    denominator = previousResidual / contraResidual;
                    ratio = currentResidual / contraResidual;
                    residualRatio = currentResidual / previousResidual;
                    numerator = residualRatio * ((span * denominator * (denominator - ratio)) - ((current - previous) * (ratio - 1)));
                    denominator = (denominator - 1) * (ratio - 1) * (residualRatio - 1);
                }
                if (numerator > 0) {
                    denominator = -denominator;
                } else {
                    numerator = -numerator;
                }
                if (numerator < (0.75 * span * denominator) - (System.Math.Abs(bound * denominator) / 2) && numerator < System.Math.Abs(interval * denominator / 2)) {
                    step = numerator / denominator;
                }
            }
            if (System.Math.Abs(step) < bound) {
                if (step > 0) {
                    step = bound;
                } else {
                    step = -bound;
                }
            }
            previous = current;
            previousResidual = currentResidual;
            current += step;
            currentState = RegionTwoProperties.StateByPressureTemperature(current, BoundaryTemperatureFromPressure(current));
            currentResidual = currentState.Entropy - target;
            if ((currentResidual > 0 && contraResidual > 0) || (currentResidual < 0 && contraResidual < 0)) {
                contra = previous;
                contraResidual = previousResidual;
            }
        }
    }

    /// <summary>
    /// Same loop again, with SpecificVolume as the residual; only BoundaryPressureFromVolume calls
    /// it, over the full 16_529_200 to 100_000_000 bracket.
    /// </summary>
    private static double SolveBoundaryVolume(double target, double lower, double upper, double tolerance) {
        int iterations = 0;
        double previous = lower;
        double current = upper;
        SteamState previousState = RegionTwoProperties.StateByPressureTemperature(previous, BoundaryTemperatureFromPressure(previous));
        double previousResidual = previousState.SpecificVolume - target;
        SteamState currentState = RegionTwoProperties.StateByPressureTemperature(current, BoundaryTemperatureFromPressure(current));
        double currentResidual = currentState.SpecificVolume - target;
        double contra = previous;
        double contraResidual = previousResidual;
        double epsilon = 2E-16;
        double interval;
        double accuracy = tolerance;
        while (true) {
            interval = current - previous;
            if (System.Math.Abs(contraResidual) < System.Math.Abs(currentResidual)) {
                previous = current;
                current = contra;
                contra = previous;
                previousResidual = currentResidual;
                currentResidual = contraResidual;
                contraResidual = previousResidual;
            }
            double bound = (2 * epsilon * System.Math.Abs(current)) + (accuracy / 2);
            double numerator;
            double denominator;
            double step = (contra - current) / 2;
            ++iterations;
            // Capped at 100 passes, with a RegionStep value of its own.
            if (iterations > 100) {
                ErrorThrower.ThrowUnknownKind(RegionStep.Boundary_visit_getPb23_v);
            }
            if (System.Math.Abs(step) <= bound || currentResidual == 0) {
                return current;
            }
            if (System.Math.Abs(interval) >= bound && System.Math.Abs(previousResidual) > System.Math.Abs(currentResidual)) {
                double ratio;
                double residualRatio;
                double span = contra - current;
                if (previous == contra) {
                    ratio = currentResidual / previousResidual;
                    numerator = span * ratio;
                    denominator = 1 - ratio;
                } else {
                    denominator = previousResidual / contraResidual;
                    ratio = currentResidual / contraResidual;
                    residualRatio = currentResidual / previousResidual;
                    numerator = residualRatio * ((span * denominator * (denominator - ratio)) - ((current - previous) * (ratio - 1)));
                    denominator = (denominator - 1) * (ratio - 1) * (residualRatio - 1);
                }
                if (numerator > 0) {
                    denominator = -denominator;
                } else {
                    numerator = -numerator;
                }
                if (numerator < (0.75 * span * denominator) - (System.Math.Abs(bound * denominator) / 2) && numerator < System.Math.Abs(interval * denominator / 2)) {
                    step = numerator / denominator;
                }
            }
            if (System.Math.Abs(step) < bound) {
                if (step > 0) {
                    step = bound;
                } else {
                    step = -bound;
                }
            }
            previous = current;
            previousResidual = currentResidual;
            current += step;
            // The temperature is recomputed from the new pressure on every pass, so state and
            // pressure are always paired through BoundaryTemperatureFromPressure.
            currentState = RegionTwoProperties.StateByPressureTemperature(current, BoundaryTemperatureFromPressure(current));
            currentResidual = currentState.SpecificVolume - target;
            if ((currentResidual > 0 && contraResidual > 0) || (currentResidual < 0 && contraResidual < 0)) {
                contra = previous;
                contraResidual = previousResidual;
            }
        }
    }
}

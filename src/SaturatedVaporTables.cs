/// <summary>
/// The saturated vapour line (quality 1) beside region 2, from the triple line at 273.15 K to
/// 623.15 K, as the boundary tables SegmentBuilder searches: the twin of
/// SaturatedLiquidTables.TableSections, which holds the saturated liquid line beside region 1. The
/// line is split where the vapour's enthalpy peaks, so that each table runs one way in every
/// property.
/// </summary>
internal static class SaturatedVaporTables
{
    /// <summary>
    /// [0] runs from 273.15 K up to the enthalpy maximum at 508.44292279119 K (the enthalpy rises,
    /// Data Surplt2) and [1] from there to 623.15 K (the enthalpy falls, Data Surglt2). The end and
    /// joint rows are the stored states SteamConstants.SaturationVaporTriple,
    /// RegionThreeHighDensity and SaturationAt623Alt, whose values are also the band limits in
    /// SegmentBuilder; the rows between them are the saturated vapour from RegionFourProperties at
    /// equal temperature steps, close to the twin's 5.85 K.
    /// </summary>
    internal static SegmentTable[] CorrelationSets;

    /// <summary>
    /// The tables are built once, before first use. Their rows and margins come from
    /// RegionFourProperties and RegionTwoProperties, so nothing those read may read this class.
    /// </summary>
    static SaturatedVaporTables()
    {
        CorrelationSets = new SegmentTable[]
        {
            BuildTable(RegionKind.Surplt2, SteamConstants.SaturationVaporTriple, SteamConstants.RegionThreeHighDensity, 40),
            BuildTable(RegionKind.Surglt2, SteamConstants.RegionThreeHighDensity, SteamConstants.SaturationAt623Alt, 20)
        };
    }

    /// <summary>
    /// Rows of Kind 4 and Bias 1 from first to last in equal temperature steps, and the index
    /// fields as the other saturation tables set them: CurrentIndex and SecondIndex the
    /// neighbouring region (2), FirstIndex the two-phase region (4).
    /// </summary>
    private static SegmentTable BuildTable(RegionKind kind, SteamState first, SteamState last, int steps)
    {
        StateVector[] rows = new StateVector[steps + 1];
        rows[0] = new StateVector(first);
        for (int i = 1; i < steps; i++)
        {
            double temperature = first.Temperature + i * (last.Temperature - first.Temperature) / steps;
            rows[i] = new StateVector(RegionFourProperties.SaturatedStateByTemperatureQuality(temperature, 1.0));
        }
        rows[steps] = new StateVector(last);
        SegmentTable table = new SegmentTable();
        table.Data = kind;
        table.SegmentCount = rows.Length;
        table.CurrentIndex = 2;
        table.FirstIndex = 4;
        table.SecondIndex = 2;
        table.Markers = rows;
        SetMargins(table, 1.0);
        return table;
    }

    /// <summary>
    /// The ten margin vectors, found the way the stored tables' margins were. The exact saturated
    /// state is taken at twenty equal temperature steps across every segment, the table is looked
    /// up at the sample's pressure, temperature, enthalpy, entropy and volume in turn, and the
    /// deviation of each other property is taken relative to the exact value, as (exact - looked
    /// up) / exact. The largest and smallest deviations, starting from 0 and widened by one
    /// percent, are the upper (MarkerSix to MarkerTen) and lower (MarkerOne to MarkerFive) margins
    /// of that lookup. Temperature deviations are not kept, nor pressure deviations for the
    /// pressure and temperature lookups, so those components stay 0 as in every stored table.
    /// Applied to the rows of SaturatedLiquidTables.TableSections[1] and [2], this gives back most
    /// of their stored margins to within 0.3 percent; it differs by up to 16 percent for lookups by
    /// volume beside the liquid's volume minimum and next to an end row that lies off the line, and
    /// the relative deviations next to the zero crossings of enthalpy and entropy in [0] depend on
    /// the sample points.
    /// </summary>
    private static void SetMargins(SegmentTable table, double quality)
    {
        double[,] upper = new double[5, 5];
        double[,] lower = new double[5, 5];
        StateVector[] rows = table.Markers;
        for (int i = 1; i < table.SegmentCount; i++)
        {
            for (int j = 0; j <= 20; j++)
            {
                double temperature = rows[i - 1].Scale + j * (rows[i].Scale - rows[i - 1].Scale) / 20;
                StateVector exact = new StateVector(RegionFourProperties.SaturatedStateByTemperatureQuality(temperature, quality));
                for (int lookup = 0; lookup < 5; lookup++)
                {
                    StateVector found = LookUp(table, lookup, Component(exact, lookup));
                    // A sample just outside the table's span, such as the triple-line row's
                    // neighbour at 611.2127 Pa, has no lookup and no deviation.
                    if (found == null)
                    {
                        continue;
                    }
                    for (int property = 0; property < 5; property++)
                    {
                        if (property == 1 || property == lookup || (property == 0 && lookup < 2))
                        {
                            continue;
                        }
                        double deviation = (Component(exact, property) - Component(found, property)) / Component(exact, property);
                        if (deviation > upper[lookup, property])
                        {
                            upper[lookup, property] = deviation;
                        }
                        if (deviation < lower[lookup, property])
                        {
                            lower[lookup, property] = deviation;
                        }
                    }
                }
            }
        }
        table.MarkerSix = Margin(upper, 0);
        table.MarkerOne = Margin(lower, 0);
        table.MarkerSeven = Margin(upper, 1);
        table.MarkerTwo = Margin(lower, 1);
        table.MarkerEight = Margin(upper, 2);
        table.MarkerThree = Margin(lower, 2);
        table.MarkerNine = Margin(upper, 3);
        table.MarkerFour = Margin(lower, 3);
        table.MarkerTen = Margin(upper, 4);
        table.MarkerFive = Margin(lower, 4);
    }

    private static StateVector Margin(double[,] deviations, int lookup)
    {
        return new StateVector()
        {
            Kind = 0,
            Magnitude = 1.01 * deviations[lookup, 0],
            Scale = 1.01 * deviations[lookup, 1],
            Offset = 1.01 * deviations[lookup, 2],
            Rate = 1.01 * deviations[lookup, 3],
            Coefficient = 1.01 * deviations[lookup, 4],
            Bias = 0.0
        };
    }

    /// <summary>
    /// Property 0 to 4: pressure, temperature, enthalpy, entropy, volume, in the field order of
    /// StateVector.
    /// </summary>
    private static double Component(StateVector vector, int property)
    {
        if (property == 0)
        {
            return vector.Magnitude;
        }
        if (property == 1)
        {
            return vector.Scale;
        }
        if (property == 2)
        {
            return vector.Offset;
        }
        if (property == 3)
        {
            return vector.Rate;
        }
        return vector.Coefficient;
    }

    private static StateVector LookUp(SegmentTable table, int property, double value)
    {
        if (property == 0)
        {
            return StateInterpolator.InterpolateAtR(table, value);
        }
        if (property == 1)
        {
            return StateInterpolator.InterpolateAtS(table, value);
        }
        if (property == 2)
        {
            return StateInterpolator.InterpolateAtT(table, value);
        }
        if (property == 3)
        {
            return StateInterpolator.InterpolateAtU(table, value);
        }
        return StateInterpolator.InterpolateAtV(table, value);
    }
}

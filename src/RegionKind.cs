/// <summary>
/// The boundary line a SegmentTable follows, in declared order. RegionDetector reports None when a
/// state crosses no boundary; StateInterpolator.ResolveRegion maps each kind to a region code.
/// </summary>
internal enum RegionKind {
    None,     //  0 no boundary
    Hhplt,    //  1 p = 100 MPa, region 1
    Hlplt,    //  2 p = 100 MPa, region 3
    Hvplt,    //  3 p = 100 MPa, region 2
    Hdplt,    //  4 upper pressure of region 5
    Hlplo,    //  5 p = 611.213 Pa, two-phase
    Hvplo,    //  6 p = 611.213 Pa, region 2
    Hdplo,    //  7 p = 611.213 Pa, region 5
    Tmin1,    //  8 T = 273.15 K, low pressures
    Tmin2,    //  9 T = 273.15 K, high pressures
    Usv,      // 10 T = 623.15 K
    Tmax1,    // 11 T = 1073.15 K, regions 2 / 0
    Tmax2,    // 12 T = 1073.15 K, regions 2 / 5
    Hpm,      // 13 T = 2273.15 K
    Surplt1,  // 14 x = 0 beside region 1
    Surglt1,  // 15 x = 0 beside region 3
    Surplt2,  // 16 x = 1 beside region 2, rising enthalpy
    Surglt2,  // 17 x = 1 beside region 2, falling enthalpy
    Surmlt2,  // 18 x = 1 beside region 3
    Surplt3,  // 19 B23, first piece
    Surglt3,  // 20 B23, second piece
    K2,       // 21 B23, third piece
    K3,       // 22 B23, fourth piece
    K4        // 23 B23, fifth piece
}

internal static partial class BucketTable
{
    /// <summary>
    /// Each of the forty StateVector array fields from Bucket01 to Bucket40 has no initializer, so
    /// it is null until some code assigns it, and any read before that must allow for null.
    /// </summary>
    internal static StateVector[] Bucket01;
    internal static StateVector[] Bucket02;
    internal static StateVector[] Bucket03;
    internal static StateVector[] Bucket04;
    internal static StateVector[] Bucket05;
    internal static StateVector[] Bucket06;
    internal static StateVector[] Bucket07;
    internal static StateVector[] Bucket08;
    internal static StateVector[] Bucket09;
    internal static StateVector[] Bucket10;
    internal static StateVector[] Bucket11;
    internal static StateVector[] Bucket12;
    internal static StateVector[] Bucket13;
    internal static StateVector[] Bucket14;
    internal static StateVector[] Bucket15;
    internal static StateVector[] Bucket16;
    internal static StateVector[] Bucket17;
    internal static StateVector[] Bucket18;
    internal static StateVector[] Bucket19;
    internal static StateVector[] Bucket20;
    /// <summary>
    /// These fields are static but not readonly, so any code in the assembly can replace a whole
    /// array. A reader that already holds the old reference keeps seeing the old array, while a
    /// change to an element is seen by every holder of that array.
    /// </summary>
    internal static StateVector[] Bucket21;
    internal static StateVector[] Bucket22;
    internal static StateVector[] Bucket23;
    internal static StateVector[] Bucket24;
    internal static StateVector[] Bucket25;
    internal static StateVector[] Bucket26;
    internal static StateVector[] Bucket27;
    internal static StateVector[] Bucket28;
    internal static StateVector[] Bucket29;
    internal static StateVector[] Bucket30;
    internal static StateVector[] Bucket31;
    internal static StateVector[] Bucket32;
    internal static StateVector[] Bucket33;
    internal static StateVector[] Bucket34;
    internal static StateVector[] Bucket35;
    internal static StateVector[] Bucket36;
    internal static StateVector[] Bucket37;
    internal static StateVector[] Bucket38;
    internal static StateVector[] Bucket39;
    internal static StateVector[] Bucket40;
    /// <summary>
    /// This jagged array is also null at first. Once set, each row is its own reference and may be
    /// null or of a different length, so bounds must be checked per row.
    /// </summary>
    internal static StateVector[][] BucketGrid;
}

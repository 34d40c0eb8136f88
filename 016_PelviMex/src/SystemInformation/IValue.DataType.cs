/*
 * Adds to IValue the data type it reports and its conversions to int, uint, double, bool, string
 * arrays and uint arrays. ValueDataType lists every kind a value can report, with Undefined as its
 * last member.
 */
namespace PelviMex.SystemInformation
{
    public partial interface IValue
    {
        ValueDataType Type { get; }

        int ToInt32();
        uint ToUint32();
        double ToDouble();
        bool ToBool();
        string[] ToStringArray();
        uint[] ToUintArray();
    }

    public enum ValueDataType
    {
        Uint32,
        Int32,
        Uint64,
        Double,
        String,
        Bool,
        Percent,
        StringArray,
        Uint32Array,
        Int32Array,
        DiscreteMeasurement,
        Table,
        DiscreteMeasurementArray,
        NonDiscreteMeasurement,
        LocalizedString,
        LocalizedStringArray,
        Undefined
    }
}

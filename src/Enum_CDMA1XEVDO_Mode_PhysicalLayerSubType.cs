/*
 * Three subtypes; subtypes 0 and 1 share SubType01, the default.
 */
namespace Agilent.SA.Application.CDMA1XEVDO
{
    public enum Enum_CDMA1XEVDO_Mode_PhysicalLayerSubType
    {
        SubType01,
        SubType2,
        SubType3
    }
}

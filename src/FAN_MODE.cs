/*
 * Lists fan operating modes as fixed integer codes from 0 to 5.
 */
namespace Ixtelin.Synapse3.Model
{
    public enum FAN_MODE
    {
        OFF = 0,
        QUIET = 1,
        NORMAL = 2,
        PERFORMANCE = 3,
        MANUAL = 4,
        ADVANCED = 5,
    }
}

/*
 * Supplies fixed motion limits for three positioner models through one interface. PttrLimits and
 * P3dbLimits return identical values, and P3drLimits differs only in its offset range (±180
 * instead of ±90) and its borders (±182 instead of ±92). The command handler reads the active set
 * through Definitions.PositionerLimits. The borders, shifted by the last offset, bound stored
 * targets. The maximum velocity and acceleration bound speed and acceleration changes. The minimum
 * acceleration and deceleration floor accepted values, and the PRES group is loaded onto both axes
 * by a preset command.
 */
namespace _800RnB_Application._800RnB
{
    /// <summary>
    /// Constants for the PTTR positioner; every getter returns a literal, so an instance holds no
    /// state and all instances behave the same.
    /// </summary>
    public class PttrLimits : Limits
    {
        /// <summary>
        /// Upper bound, inclusive, for a requested azimuth speed in deg/s: SPE accepts any value
        /// above 0 up to 45, so 45 passes and 45.01 is rejected.
        /// </summary>
        public int azi_Maxi_Velo
        {
            get { return 45; }
        }
        /// <summary>
        /// Inclusive upper bound in deg/s² for a requested azimuth acceleration; the same accepted
        /// value is also written as deceleration, so the Dece limit is not checked against that
        /// request.
        /// </summary>
        public int azi_Maxi_Acce
        {
            get { return 1900; }
        }
        public int azi_Maxi_Dece
        {
            get { return 1900; }
        }
        public float azi_Maxi_Step
        {
            get { return 180f; }
        }
        public int ele_Maxi_Velo
        {
            get { return 45; }
        }
        public int ele_Maxi_Acce
        {
            get { return 1900; }
        }
        public int ele_Maxi_Dece
        {
            get { return 1900; }
        }
        public float ele_Maxi_Step
        {
            get { return 180f; }
        }
        /// <summary>
        /// Floor in deg/s² applied after an acceleration request passes its range check: a request
        /// of 0.1 is accepted and stored as 0.2, while 0.2 or more is stored unchanged.
        /// </summary>
        public float ele_Min_Acce
        {
            get { return .2f; }
        }
        public float ele_Min_Dece
        {
            get { return .2f; }
        }
        public float azi_Min_Acce
        {
            get { return .2f; }
        }
        public float azi_Min_Dece
        {
            get { return .2f; }
        }
        public float ele_Maxi_POSoffset
        {
            get { return 90f; }
        }
        public float ele_Maxi_NEGoffset
        {
            get { return -90f; }
        }
        public float azi_Maxi_POSoffset
        {
            get { return 90f; }
        }
        public float azi_Maxi_NEGoffset
        {
            get { return -90f; }
        }
        /// <summary>
        /// Borders are in degrees and are shifted by the axis's last offset before use; a stored
        /// target must lie strictly between the shifted negative and positive borders. With ±92 and
        /// an offset of 10 the window is -82 to 102 degrees, both ends excluded. Each border sits
        /// two degrees beyond the matching offset limit.
        /// </summary>
        public int elePosBorder
        {
            get { return 92; }
        }
        public int eleNegBorder
        {
            get { return -92; }
        }
        public int aziPosBorder
        {
            get { return 92; }
        }
        public int aziNegBorder
        {
            get { return -92; }
        }

        /// <summary>
        /// Preset values that the preset command converts and writes to both axes: 30 deg/s speed,
        /// and 250 deg/s² for both acceleration and deceleration.
        /// </summary>
        public int ele_PRES_Velo
        {
            get { return 30; }
        }
        public int azi_PRES_Velo
        {
            get { return 30; }
        }
        public int ele_PRES_Acce
        {
            get { return 250; }
        }
        public int ele_PRES_Dece
        {
            get { return 250; }
        }
        public int azi_PRES_Acce
        {
            get { return 250; }
        }
        public int azi_PRES_Dece
        {
            get { return 250; }
        }
        public int azi_PRES_offset
        {
            get { return 0; }
        }
        public int ele_PRES_offset
        {
            get { return 0; }
        }
        public int azi_PRES_stepsize
        {
            get { return 10; }
        }
        public int ele_PRES_stepsize
        {
            get { return 10; }
        }

    }

    /// <summary>
    /// Same values as PttrLimits except the offset range of ±180 and the borders of ±182, which
    /// widen the target window to 364 degrees before the offset shift.
    /// </summary>
    public class P3drLimits : Limits
    {
        public int azi_Maxi_Velo
        {
            get { return 45; }
        }
        public int azi_Maxi_Acce
        {
            get { return 1900; }
        }
        public int azi_Maxi_Dece
        {
            get { return 1900; }
        }
        public float azi_Maxi_Step
        {
            get { return 180f; }
        }
        public int ele_Maxi_Velo
        {
            get { return 45; }
        }
        public int ele_Maxi_Acce
        {
            get { return 1900; }
        }
        public int ele_Maxi_Dece
        {
            get { return 1900; }
        }
        public float ele_Maxi_Step
        {
            get { return 180f; }
        }
        public float ele_Min_Acce
        {
            get { return .2f; }
        }
        public float ele_Min_Dece
        {
            get { return .2f; }
        }
        public float azi_Min_Acce
        {
            get { return .2f; }
        }
        public float azi_Min_Dece
        {
            get { return .2f; }
        }
        public float ele_Maxi_POSoffset
        {
            get { return 180f; }
        }
        public float ele_Maxi_NEGoffset
        {
            get { return -180f; }
        }
        public float azi_Maxi_POSoffset
        {
            get { return 180f; }
        }
        public float azi_Maxi_NEGoffset
        {
            get { return -180f; }
        }
        public int elePosBorder
        {
            get { return 182; }
        }
        public int eleNegBorder
        {
            get { return -182; }
        }
        public int aziPosBorder
        {
            get { return 182; }
        }
        public int aziNegBorder
        {
            get { return -182; }
        }

        public int ele_PRES_Velo
        {
            get { return 30; }
        }
        public int azi_PRES_Velo
        {
            get { return 30; }
        }
        public int ele_PRES_Acce
        {
            get { return 250; }
        }
        public int ele_PRES_Dece
        {
            get { return 250; }
        }
        public int azi_PRES_Acce
        {
            get { return 250; }
        }
        public int azi_PRES_Dece
        {
            get { return 250; }
        }
        public int azi_PRES_offset
        {
            get { return 0; }
        }
        public int ele_PRES_offset
        {
            get { return 0; }
        }
        public int azi_PRES_stepsize
        {
            get { return 10; }
        }
        public int ele_PRES_stepsize
        {
            get { return 10; }
        }

    }

    /// <summary>
    /// Every value here matches PttrLimits, so the two models accept the same targets, speeds,
    /// accelerations and presets.
    /// </summary>
    public class P3dbLimits : Limits
    {
        public int azi_Maxi_Velo
        {
            get { return 45; }
        }
        public int azi_Maxi_Acce
        {
            get { return 1900; }
        }
        public int azi_Maxi_Dece
        {
            get { return 1900; }
        }
        public float azi_Maxi_Step
        {
            get { return 180f; }
        }
        public int ele_Maxi_Velo
        {
            get { return 45; }
        }
        public int ele_Maxi_Acce
        {
            get { return 1900; }
        }
        public int ele_Maxi_Dece
        {
            get { return 1900; }
        }
        public float ele_Maxi_Step
        {
            get { return 180f; }
        }
        public float ele_Min_Acce
        {
            get { return .2f; }
        }
        public float ele_Min_Dece
        {
            get { return .2f; }
        }
        public float azi_Min_Acce
        {
            get { return .2f; }
        }
        public float azi_Min_Dece
        {
            get { return .2f; }
        }
        public float ele_Maxi_POSoffset
        {
            get { return 90f; }
        }
        public float ele_Maxi_NEGoffset
        {
            get { return -90f; }
        }
        public float azi_Maxi_POSoffset
        {
            get { return 90f; }
        }
        public float azi_Maxi_NEGoffset
        {
            get { return -90f; }
        }
        public int elePosBorder
        {
            get { return 92; }
        }
        public int eleNegBorder
        {
            get { return -92; }
        }
        public int aziPosBorder
        {
            get { return 92; }
        }
        public int aziNegBorder
        {
            get { return -92; }
        }

        public int ele_PRES_Velo
        {
            get { return 30; }
        }
        public int azi_PRES_Velo
        {
            get { return 30; }
        }
        public int ele_PRES_Acce
        {
            get { return 250; }
        }
        public int ele_PRES_Dece
        {
            get { return 250; }
        }
        public int azi_PRES_Acce
        {
            get { return 250; }
        }
        public int azi_PRES_Dece
        {
            get { return 250; }
        }
        public int azi_PRES_offset
        {
            get { return 0; }
        }
        public int ele_PRES_offset
        {
            get { return 0; }
        }
        public int azi_PRES_stepsize
        {
            get { return 10; }
        }
        public int ele_PRES_stepsize
        {
            get { return 10; }
        }

    }

    /// <summary>
    /// Contract each positioner model fills; velocities are in deg/s, accelerations in deg/s², and
    /// borders in degrees, as the conversions applied to them by the command handler show. The int
    /// and float types differ between members, so comparisons against parsed floats widen the int
    /// limits.
    /// </summary>
    public interface Limits
    {
        int azi_Maxi_Velo { get; }
        int azi_Maxi_Acce { get; }
        int azi_Maxi_Dece { get; }
        float azi_Maxi_Step { get; }
        int ele_Maxi_Velo { get; }
        int ele_Maxi_Acce { get; }
        int ele_Maxi_Dece { get; }
        float ele_Maxi_Step { get; }
        float ele_Min_Acce { get; }
        float ele_Min_Dece { get; }
        float azi_Min_Acce { get; }
        float azi_Min_Dece { get; }
        float ele_Maxi_POSoffset { get; }
        float ele_Maxi_NEGoffset { get; }
        float azi_Maxi_POSoffset { get; }
        float azi_Maxi_NEGoffset { get; }
        int eleNegBorder { get; }
        int aziPosBorder { get; }
        int elePosBorder { get; }
        int aziNegBorder { get; }

        int ele_PRES_Velo { get; }
        int azi_PRES_Velo { get; }
        int ele_PRES_Acce { get; }
        int ele_PRES_Dece { get; }
        int azi_PRES_Acce { get; }
        int azi_PRES_Dece { get; }
        int azi_PRES_offset { get; }
        int ele_PRES_offset { get; }
        int azi_PRES_stepsize { get; }
        int ele_PRES_stepsize { get; }
    }

}

// Stand-in for the motor-controller library (namespace ximc) and its two controllers: the
// result codes, settings structures and flag values that the program uses, and no others.
namespace ximc
{
    public enum Result
    {
        ok = 0,
        error = -1
    }

    /// <summary>
    /// The library's status_t carries many more fields, among them speeds, supply readings and the
    /// encoder position; only these four exist here.
    /// </summary>
    public struct status_t
    {
        public uint MvCmdSts;
        public uint Flags;
        public int CurPosition;
        public int uCurPosition;
    }

    public struct move_settings_t
    {
        public uint Speed;
        public uint Accel;
        public uint Decel;
    }

    public struct home_settings_t
    {
        public uint FastHome;
        public uint uFastHome;
        public uint SlowHome;
        public uint HomeFlags;
        public int HomeDelta;
        public int uHomeDelta;
    }

    public struct edges_settings_t
    {
        public uint BorderFlags;
        public int LeftBorder;
        public int RightBorder;
    }

    public struct engine_settings_t
    {
        public uint NomVoltage;
        public uint NomCurrent;
        public uint NomSpeed;
        public uint uNomSpeed;
        public uint EngineFlags;
        public int Antiplay;
        public uint MicrostepMode;
        public uint StepsPerRev;
    }

    public struct entype_settings_t
    {
        public uint EngineType;
        public uint DriverType;
    }

    public struct feedback_settings_t
    {
        public uint FeedbackType;
        public uint FeedbackFlags;
        public uint CountsPerTurn;
    }

    public struct calibration_t
    {
        public double A;
        public uint MicrostepMode;
    }

    public struct get_position_calb_t
    {
        public float Position;
        public long EncPosition;
    }

    public struct set_position_calb_t
    {
        public float Position;
        public long EncPosition;
    }

    public struct controller_name_t
    {
        public string ControllerName;
    }

    public struct control_settings_t
    {
        public uint[] MaxSpeed;
        public uint Flags;
    }

    public struct joystick_settings_t
    {
        public uint JoyLowEnd;
        public uint JoyCenter;
        public uint JoyHighEnd;
        public uint ExpFactor;
        public uint DeadZone;
        public uint JoyFlags;
    }

    public enum HomeFlags : uint
    {
        HOME_DIR_FIRST = 0x001,
        HOME_DIR_SECOND = 0x002,
        HOME_MV_SEC_EN = 0x004,
        HOME_STOP_FIRST_LIM = 0x030,
        HOME_STOP_SECOND_LIM = 0x0C0,
        HOME_USE_FAST = 0x100
    }

    public enum MvcmdStatus : uint
    {
        MVCMD_HOME = 0x06
    }

    public enum EngineType : uint
    {
        ENGINE_TYPE_STEP = 0x03
    }

    public enum DriverType : uint
    {
        DRIVER_TYPE_INTEGRATE = 0x02
    }

    public enum EngineFlags : uint
    {
        ENGINE_REVERSE = 0x01,
        ENGINE_ACCEL_ON = 0x10,
        ENGINE_LIMIT_RPM = 0x80
    }

    public enum FeedbackType : uint
    {
        FEEDBACK_ENCODER = 0x01
    }

    public enum FeedbackFlags : uint
    {
        FEEDBACK_ENC_REVERSE = 0x01,
        FEEDBACK_ENC_TYPE_SINGLE_ENDED = 0x40
    }

    public enum MicrostepMode : uint
    {
        MICROSTEP_MODE_FRAC_256 = 0x09
    }

    public enum BorderFlags : uint
    {
        BORDER_IS_ENCODER = 0x01,
        BORDER_STOP_LEFT = 0x02,
        BORDER_STOP_RIGHT = 0x04,
        BORDERS_SWAP_MISSET_DETECTION = 0x08
    }
}

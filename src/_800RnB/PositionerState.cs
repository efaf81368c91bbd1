namespace _800RnB_Application._800RnB
{
    /// <summary>
    /// Bits of the controller's move-command state (MvCmdSts). The low six bits name the last
    /// command; 0x40 is set when that command ended in error and 0x80 while it runs.
    /// </summary>
    public enum PositionerState : uint
    {
        MVCMD_UKNWN_STATE = 0x00,
        MVCMD_EARLY_STOP = 0x08,
        MVCMD_ERROR = 0x40,
        MVCMD_RUNNING = 0x80,
        MVCMD_MOVING = 0x80
    }
}

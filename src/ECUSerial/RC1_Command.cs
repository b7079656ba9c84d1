namespace talteTro.ECUSerial
{
    /// <summary>
    /// Remote command set of the ECU link, held by Main.RC_CMD.
    /// </summary>
    public class RC1_Command
    {
    }
}

/*
 * Declares four delegate types, for callbacks that take a new mode name, nothing, a
 * presetMultiMode or a simpleBathy packet.
 */
using TelvoLor.Objects;

namespace TelvoLor.Forms
{
    public delegate void RenameMode(string newModeName);
    public delegate void ResendTimerOperation();
    public delegate void SetPresetMode(presetMultiMode newMode);
    public delegate void SaturationMonitorUpdateDelegate(simpleBathy satmonBathyPkt);
}

/*
 * Holds a node's VM state with a change flag and ranks two entries by whether the VM is up.
 */
using ValteMex.VIM.Common.Models;

namespace ValteMex.VIM.Data.Db
{
    public class VmNodeMapItem
    {
        public int NodeId;
        public VirtualMachineStateType VirtualMachineState;
        public bool Changed;

        /// <summary>
        /// True only when this entry is Up and the other is not; two Up or two non-Up entries never
        /// beat each other.
        /// </summary>
        public bool IsBetterThan(VmNodeMapItem other)
        {
            return VirtualMachineState == VirtualMachineStateType.Up && other.VirtualMachineState != VirtualMachineStateType.Up;
        }
    }
}

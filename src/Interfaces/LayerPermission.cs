/*
 * Bit flags for the actions allowed on a layer; flags combine with bitwise OR.
 */
using System;

namespace Rendario.Applications.Perseus.Base.Interfaces
{
    [Flags]
    public enum LayerPermission
    {
        None = 0,
        Delete = 1 << 0,
        Reorder = 1 << 1,
        Rename = 1 << 2,
        Resize = 1 << 3,
        Move = 1 << 4,
        Align = 1 << 5,
        Copy = 1 << 6,
        Export = 1 << 7,
        Edit = 1 << 8,
        /// <summary>
        /// All sets bits 0 through 8, which totals 511.
        /// </summary>
        All = Delete | Reorder | Rename | Resize | Move | Align | Copy | Export | Edit
    }
}

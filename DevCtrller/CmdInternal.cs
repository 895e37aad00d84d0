using System;

namespace DevCtrller
{
    internal delegate void CmdExecute(Object sender, ArgCmdInternal arg);

    /// <summary>
    /// Commands the tab controls of the device-control module fire to DevCtrllerEntry.
    /// </summary>
    enum cmdInternal : byte
    {
        /// <summary>Tab change asked for; Tag = int[]{current tab, target tab}.</summary>
        cmdClientTabPageSwitching,
        /// <summary>Lines: send (Tag = List&lt;Line&gt;), read lines, read fences from the devices.</summary>
        cmdSetLine,
        cmdGetLine,
        cmdGetSideline,
        /// <summary>Text dispatch to the devices.</summary>
        cmdTxtTxtDownloadGo,
        /// <summary>LED screen; Tag = LEDData[].</summary>
        cmdLedSetLum,
        cmdLedDownloadPlaybill,
        cmdLedDownloadPlaybillItem,
        cmdLedClearPlaybillOfDev,
        cmdLedDelDevPlaybillItem,
        cmdLedCancelCmd,
        /// <summary>Audio broadcast: take the devices checked in the tree, start, stop.</summary>
        cmdBroAddDevicesFromTree,
        cmdBroBroadcastRun,
        cmdBroBroadcastStop
    }
}

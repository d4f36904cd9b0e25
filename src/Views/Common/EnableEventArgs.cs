using System;

namespace CarroDeLaCompra.Views.Common
{
    /// <summary>
    /// Asks for the input panel to be shown or hidden.
    /// </summary>
    public class EnableEventArgs : EventArgs
    {
        public bool IsEnable { get; set; }
    }
}

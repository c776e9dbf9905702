using System;
using System.Windows.Forms;

namespace EasyTaskControl
{
    #region enums

    /// <summary>
    /// Border styles for the custom progress bar; values run from 0 to 5, with None as 5 rather
    /// than 0.
    /// </summary>
    public enum TProgressBarBorderStyle
    {
        //
        // Summary:
        //     The progress bar has a flat border.
        Flat = 0,
        //
        // Summary:
        //     The progress bar has a 3D border.
        SunkenOut = 1,
        //
        // Summary:
        //     The progress bar has a 3D border.
        SunkenInner = 2,
        //
        // Summary:
        //     The progress bar has a 3D border.
        Sunken = 3,
        //
        // Summary:
        //     The progress bar has a single-line border.
        Single = 4,
        //
        // Summary:
        //     The progress bar has no border.
        None = 5,
    }
    #endregion
}

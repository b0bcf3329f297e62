/*
 * A wrench result built on IResult: the preset it was measured against, several double arrays of
 * readings with a ResultCount, the protocol and the wrench clock time. Valid is read-only and
 * IsSuccess is a method, so nothing can set success through this interface.
 */
using BatchCapture.ObjectsandStructures;
using System;

namespace BatchCapture
{
    public interface IMTorqueResult : IResult
    {
        #region Properties

        IMtorquePreset Preset { get; set; }

        double[] AngleRes { get; set; }

        double[] ClickRes { get; set; }

        double[] InstalRes { get; set; }

        double[] JustMoveRes { get; set; }

        BluetoothProtocol Protocol { get; set; }

        double[] TorqueRes { get; set; }

        bool Valid { get; }

        DateTime WrenchTime { get; set; }

        #endregion Properties

        #region Methods

        bool IsSuccess();

        #endregion Methods

        int ResultCount { get; }
    }
}

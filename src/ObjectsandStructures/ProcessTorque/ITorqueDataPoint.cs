using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;

namespace BatchCapture.ObjectsandStructures.ProcessTorque
{
    public interface ITorqueDataPoint : INotifyPropertyChanged, IExtensibleDataObject, IDisposable
    {
        /// <summary>
        /// Gets the display location after the location has been scaled to the current image
        /// </summary>
        Point DisplayLocation { get; }

        int HumanIndex { get; set; }

        /// <summary>
        /// Index/Priority
        /// </summary>
        int Index { get; set; }

        /// <summary>
        /// Set separately from UnscaledIconSize below.
        /// </summary>
        Size IconSize { get; set; }

        /// <summary>
        /// ID of Preset in database
        /// </summary>
        IMtorquePreset Preset { get; set; }

        /// <summary>
        /// Gets or sets the unscaled point (raw data)
        /// </summary>
        Point UnscaledPoint { get; set; }

        /// <summary>
        /// Gets or sets the size of the orginal image (used when scaling).
        /// </summary>
        Size OrginalImageSize { get; set; }

        Size UnscaledIconSize { get; set; }
        /// <summary>
        /// Stored as a long alongside the Preset object itself.
        /// </summary>
        long PresetIndex { get; set; }

        event EventHandler Disposed;

        void UpdateUnscaledLocation(Point newLocation, Point imageLocation);

        /// <summary>
        /// Recomputes the scaled values from UnscaledPoint and OrginalImageSize; call it again
        /// whenever the target rectangle changes, or DisplayLocation keeps the old scale.
        /// </summary>
        void ScaleToRectangle(Rectangle imageArea);

        string ToString();

        bool Validate();
    }
}

/*
 * Keeps a stud's position in the picture's own pixels and converts it to and from screen positions
 * on the picture as currently shown. ScaleToRectangle sets the scale factor that DisplayLocation,
 * IconSize and UpdateUnscaledLocation all use. Until it runs, a placement is converted 1:1. Index
 * changes raise notices for both Index and HumanIndex.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;

namespace BatchCapture.ObjectsandStructures.ProcessTorque
{
    /// <summary>
    /// A stud placed on a sequence's picture. UnscaledPoint is its centre in the picture's own
    /// pixels; DisplayLocation and IconSize are the circle's place and size on the shown picture.
    /// </summary>
    [DataContract]
    public class TorqueDataPoint : ITorqueDataPoint
    {
        private int _index;
        /// <summary>
        /// This is one picture pixel per screen pixel until ScaleToRectangle runs. It is not
        /// stored, and is reset to 1 after loading.
        /// </summary>
        private double _scale = 1;

        public event PropertyChangedEventHandler PropertyChanged;

        public event EventHandler Disposed;

        public Point DisplayLocation { get; private set; }

        public int HumanIndex
        {
            get { return Index + 1; }
            set { Index = value - 1; }
        }

        [DataMember]
        public int Index
        {
            get { return _index; }
            set
            {
                _index = value;
                OnPropertyChanged(nameof(Index));
                OnPropertyChanged(nameof(HumanIndex));
            }
        }

        public Size IconSize { get; set; }

        [DataMember]
        public IMtorquePreset Preset { get; set; }

        [DataMember]
        public Point UnscaledPoint { get; set; }

        [DataMember]
        public Size OrginalImageSize { get; set; }

        [DataMember]
        public Size UnscaledIconSize { get; set; }

        [DataMember]
        public long PresetIndex { get; set; }

        public ExtensionDataObject ExtensionData { get; set; }

        /// <summary>
        /// Places the stud at a point of the shown picture; imageLocation is where the picture's
        /// top-left corner is shown.
        /// </summary>
        public void UpdateUnscaledLocation(Point newLocation, Point imageLocation)
        {
            // This is the inverse of ScaleToRectangle, taking the centre point itself rather than
            // the icon's corner. For example, with scale 0.5, the picture at (10,20) and a click
            // at (110,70), the result is ((110-10)/0.5, (70-20)/0.5) = (200,100).
            UnscaledPoint = new Point((int)Math.Round((newLocation.X - imageLocation.X) / _scale),
                (int)Math.Round((newLocation.Y - imageLocation.Y) / _scale));
        }

        public void ScaleToRectangle(Rectangle imageArea)
        {
            // Scale follows width only, so an 800-wide picture in a 400-wide area gives 0.5 for
            // both axes. A zero original width keeps 1:1.
            _scale = OrginalImageSize.Width > 0 ? (double)imageArea.Width / OrginalImageSize.Width : 1;
            IconSize = new Size((int)Math.Round(UnscaledIconSize.Width * _scale), (int)Math.Round(UnscaledIconSize.Height * _scale));
            // DisplayLocation is the icon's top-left corner: the scaled centre minus half the
            // icon. With the area at (10,20), point (200,100), scale 0.5 and a 16×16 icon, this
            // gives (10+100-8, 20+50-8) = (102,62).
            DisplayLocation = new Point(imageArea.X + (int)Math.Round(UnscaledPoint.X * _scale) - IconSize.Width / 2,
                imageArea.Y + (int)Math.Round(UnscaledPoint.Y * _scale) - IconSize.Height / 2);
            OnPropertyChanged(nameof(IconSize));
            OnPropertyChanged(nameof(DisplayLocation));
        }

        public bool Validate()
        {
            return Preset != null && Preset.Validate();
        }

        public void Dispose()
        {
            Disposed?.Invoke(this, EventArgs.Empty);
        }

        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            _scale = 1;
        }

        private void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        public override string ToString()
        {
            return HumanIndex.ToString();
        }
    }
}

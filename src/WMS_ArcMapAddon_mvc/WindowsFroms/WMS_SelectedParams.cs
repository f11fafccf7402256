/*
 * Carries the user's WMS import choices and checks that they are complete; the version and server
 * are read through Capabilities rather than stored.
 */
using Library;

namespace WMS
{
    using System;

    public class WMS_SelectedParams
    {
        public WMSLayers Layers { get; set; }
        /// <summary>
        /// Throws NullReferenceException when Capabilities is null; Validate guards against this
        /// with null-conditional access.
        /// </summary>
        public WMSVersion ServiceVersion { get => Capabilities.Version; }
        public WMSStyles Styles { get; set; }
        public WMSImage Image { get; set; }
        public WMSCapabilities Capabilities { get; set; }
        public WMSServer Server { get => Capabilities.Server; }
        public WMSCoordinates CRS { get; set; }
        public BBox Range { get; set; }
        /// <summary>
        /// Returns false at the first missing piece: server text, at least one layer, a CRS, a
        /// valid range and a valid image.
        /// </summary>
        public bool Validate()
        {
            if (string.IsNullOrEmpty(Capabilities?.Server?.ToString()))
                return false;

            if (Layers == null)
                return false;

            if (Layers.Count < 1)
                return false;

            if (CRS == null)
                return false;

            if (!Library.BBox.IsValid(Range))
                return false;

            if (WMSImage.IsValid(Image) == false)
                return false;

            return true;
        }

        public bool IsInitialized()
        {
            return Validate();
        }

        public override string ToString()
        {
            // Joins the parts with no separators.
            return Server.ToString() + Layers.ToString() + CRS.ToString() + Range.ToString() + Image.ToString();
        }
    }
}

// Stand-in for the commercial imaging SDK's JPEG reader (Aurigma.GraphicsMill.Codecs): only its
// EXIF dictionary, read by the NuGet package MetadataExtractor.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MetadataExtractor;
using MetadataExtractor.Formats.Exif;

namespace Aurigma.GraphicsMill.Codecs
{
    public class JpegReader : IDisposable
    {
        public JpegReader(string fileName)
        {
            Dictionary<int, object> items = new Dictionary<int, object>();
            foreach (Directory directory in ImageMetadataReader.ReadMetadata(fileName))
            {
                if (directory is ExifIfd0Directory || directory is ExifSubIfdDirectory)
                {
                    foreach (Tag tag in directory.Tags)
                    {
                        items[tag.Type] = directory.GetObject(tag.Type);
                    }
                }
            }
            if (items.Count > 0)
            {
                Exif = new ExifDictionary(items);
            }
        }

        public ExifDictionary Exif { get; private set; }

        /// <summary>
        /// Dispose does nothing in this stub, because the constructor has already read every tag
        /// and keeps no file open. The SDK's reader, by contrast, holds its file open to read image
        /// frames and releases it here.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class ExifDictionary
    {
        /// <summary>
        /// The tag names of the EXIF standard for the tags the viewer lists.
        /// </summary>
        private static readonly Dictionary<int, string> descriptions = new Dictionary<int, string>
        {
            { 0x0100, "Image width" }, { 0x0101, "Image height" }, { 0x0102, "Number of bits per component" },
            { 0x010F, "Image input equipment manufacturer" }, { 0x0110, "Image input equipment model" },
            { 0x0112, "Orientation of image" }, { 0x011A, "Image resolution in width direction" },
            { 0x011B, "Image resolution in height direction" }, { 0x0128, "Unit of X and Y resolution" },
            { 0x0131, "Software used" }, { 0x0132, "File change date and time" },
            { 0x829A, "Exposure time" }, { 0x829D, "F number" }, { 0x8822, "Exposure program" },
            { 0x8824, "Spectral sensitivity" }, { 0x8827, "ISO speed rating" }, { 0x9000, "Exif version" },
            { 0x9003, "Date and time of original data generation" }, { 0x9203, "Brightness" },
            { 0x9204, "Exposure bias" }, { 0x9205, "Maximum lens aperture" }, { 0x9206, "Subject distance" },
            { 0x9207, "Metering mode" }, { 0x9208, "Light source" }, { 0x9209, "Flash" },
            { 0x920A, "Lens focal length" }, { 0x9214, "Subject area" }, { 0x927C, "Manufacturer note" },
            { 0xA001, "Color space information" }, { 0xA002, "Valid image width" }, { 0xA003, "Valid image height" },
            { 0xA210, "Focal plane resolution unit" }, { 0xA215, "Exposure index" }, { 0xA300, "File source" },
            { 0xA301, "Scene type" }, { 0xA401, "Custom image processing" }, { 0xA402, "Exposure mode" },
            { 0xA403, "White balance" }, { 0xA405, "Focal length in 35 mm film" }, { 0xA406, "Scene capture type" },
            { 0xA408, "Contrast" }, { 0xA409, "Saturation" }, { 0xA40A, "Sharpness" }, { 0xA40C, "Subject distance range" },
        };

        private Dictionary<int, object> items;

        internal ExifDictionary(Dictionary<int, object> values)
        {
            items = values;
        }

        public ICollection Keys
        {
            get { return items.Keys; }
        }

        public string GetKeyDescription(object key)
        {
            string description;
            return descriptions.TryGetValue((int)key, out description) ? description : "Tag " + key;
        }

        /// <summary>
        /// Rationals read "num/den", lists are joined by spaces, and undefined bytes that are
        /// printable, such as the Exif version "0230", read as text.
        /// </summary>
        public string GetItemString(object key)
        {
            object value = items[(int)key];
            if (value is Rational)
            {
                return ((Rational)value).Numerator + "/" + ((Rational)value).Denominator;
            }
            if (value is byte[] && ((byte[])value).All(b => b >= 0x20 && b < 0x7F))
            {
                return System.Text.Encoding.ASCII.GetString((byte[])value);
            }
            if (value is Array)
            {
                return string.Join(" ", ((Array)value).Cast<object>());
            }
            return value.ToString();
        }
    }
}

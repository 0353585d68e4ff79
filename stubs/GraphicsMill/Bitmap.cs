// Stand-in for the commercial imaging SDK (Aurigma.GraphicsMill), which no registry serves and
// which needs Windows. Only the members the viewer calls are here: the bitmap is loaded and
// transformed through System.Drawing, its luminosity histogram is counted from the pixels, and
// colour conversion to the destination profile is handed to LittleCMS (liblcms2).
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using Aurigma.GraphicsMill.Transforms;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Appreciative.Tests")]

namespace Aurigma.GraphicsMill
{
    public enum ColorManagementEngine { None, LittleCms }

    public enum PixelFormat { Format24bppRgb }

    public struct RgbColor
    {
        public static readonly RgbColor Black = new RgbColor();
    }

    public class Bitmap : IDisposable
    {
        internal System.Drawing.Bitmap Image;
        internal bool Disposed;

        public Bitmap(string fileName)
        {
            // Read through a stream: libgdiplus does not take the backslash paths that Mono maps.
            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            using (Image loaded = System.Drawing.Image.FromStream(stream))
            {
                Image = new System.Drawing.Bitmap(loaded);
            }
            Transforms = new BitmapTransforms(this);
            ColorManagement = new ColorManagementProvider(this);
            Statistics = new StatisticsProvider(this);
        }

        public BitmapTransforms Transforms { get; private set; }
        public ColorManagementProvider ColorManagement { get; private set; }
        public StatisticsProvider Statistics { get; private set; }

        public void Dispose()
        {
            Image.Dispose();
            Disposed = true;
        }
    }

    public class ColorProfile
    {
        internal string FileName;

        public ColorProfile(string fileName)
        {
            FileName = fileName;
        }
    }

    public class ColorManagementProvider
    {
        private const uint TYPE_BGR_8 = 0x40419;
        private const uint INTENT_PERCEPTUAL = 0;
        private Bitmap owner;

        internal ColorManagementProvider(Bitmap bitmap)
        {
            owner = bitmap;
        }

        public ColorManagementEngine ColorManagementEngine { get; set; }
        public ColorProfile DestinationProfile { get; set; }

        /// <summary>
        /// Converts the pixels from sRGB, which the source is taken to be, to the destination
        /// profile, as 24-bit RGB.
        /// </summary>
        public void Convert(PixelFormat format)
        {
            IntPtr source = cmsCreate_sRGBProfile();
            // LittleCMS opens the file itself, without Mono's mapping of backslash paths.
            IntPtr destination = cmsOpenProfileFromFile(DestinationProfile.FileName.Replace('\\', Path.DirectorySeparatorChar), "r");
            if (destination == IntPtr.Zero)
            {
                cmsCloseProfile(source);
                throw new ArgumentException("Cannot open colour profile " + DestinationProfile.FileName);
            }
            IntPtr transform = cmsCreateTransform(source, TYPE_BGR_8, destination, TYPE_BGR_8, INTENT_PERCEPTUAL, 0);
            cmsCloseProfile(source);
            cmsCloseProfile(destination);
            if (transform == IntPtr.Zero)
            {
                throw new ArgumentException("Cannot convert to colour profile " + DestinationProfile.FileName);
            }

            System.Drawing.Bitmap image = owner.Image.Clone(new Rectangle(0, 0, owner.Image.Width, owner.Image.Height), System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            BitmapData data = image.LockBits(new Rectangle(0, 0, image.Width, image.Height), ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            for (int y = 0; y < image.Height; y++)
            {
                IntPtr row = IntPtr.Add(data.Scan0, y * data.Stride);
                cmsDoTransform(transform, row, row, (uint)image.Width);
            }
            image.UnlockBits(data);
            cmsDeleteTransform(transform);

            owner.Image.Dispose();
            owner.Image = image;
        }

        [DllImport("liblcms2.so.2")]
        private static extern IntPtr cmsCreate_sRGBProfile();

        [DllImport("liblcms2.so.2")]
        private static extern IntPtr cmsOpenProfileFromFile(string fileName, string access);

        [DllImport("liblcms2.so.2")]
        private static extern bool cmsCloseProfile(IntPtr profile);

        [DllImport("liblcms2.so.2")]
        private static extern IntPtr cmsCreateTransform(IntPtr input, uint inputFormat, IntPtr output, uint outputFormat, uint intent, uint flags);

        [DllImport("liblcms2.so.2")]
        private static extern void cmsDoTransform(IntPtr transform, IntPtr input, IntPtr output, uint size);

        [DllImport("liblcms2.so.2")]
        private static extern void cmsDeleteTransform(IntPtr transform);
    }

    public class StatisticsProvider
    {
        private Bitmap owner;

        internal StatisticsProvider(Bitmap bitmap)
        {
            owner = bitmap;
        }

        /// <summary>
        /// 256 bins of the luminosity Y = 0.299 R + 0.587 G + 0.114 B.
        /// </summary>
        public Histogram GetLuminosityHistogram()
        {
            int[] bins = new int[256];
            System.Drawing.Bitmap image = owner.Image;
            BitmapData data = image.LockBits(new Rectangle(0, 0, image.Width, image.Height), ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            byte[] row = new byte[data.Stride];
            for (int y = 0; y < image.Height; y++)
            {
                Marshal.Copy(IntPtr.Add(data.Scan0, y * data.Stride), row, 0, data.Stride);
                for (int x = 0; x < image.Width; x++)
                {
                    int b = row[x * 3], g = row[x * 3 + 1], r = row[x * 3 + 2];
                    bins[(r * 299 + g * 587 + b * 114) / 1000]++;
                }
            }
            image.UnlockBits(data);
            return new Histogram(bins);
        }
    }

    public class Histogram : IDisposable
    {
        private int[] bins;

        internal Histogram(int[] values)
        {
            bins = values;
        }

        public int Length
        {
            get { return bins.Length; }
        }

        public int this[int index]
        {
            get { return bins[index]; }
        }

        public void Dispose()
        {
        }
    }
}

namespace Aurigma.GraphicsMill.Transforms
{
    public enum FlipType { Vertical }

    public enum InterpolationMode { Default }

    public class BitmapTransforms
    {
        private Bitmap owner;

        internal BitmapTransforms(Bitmap bitmap)
        {
            owner = bitmap;
        }

        /// <summary>
        /// Turns the bitmap upside down. The rows are swapped here, since libgdiplus leaves the
        /// pixels alone on a flip without a rotation.
        /// </summary>
        public void Flip(FlipType type)
        {
            System.Drawing.Bitmap image = owner.Image;
            BitmapData data = image.LockBits(new Rectangle(0, 0, image.Width, image.Height), ImageLockMode.ReadWrite, image.PixelFormat);
            byte[] top = new byte[data.Stride];
            byte[] bottom = new byte[data.Stride];
            for (int y = 0; y < image.Height / 2; y++)
            {
                IntPtr topRow = IntPtr.Add(data.Scan0, y * data.Stride);
                IntPtr bottomRow = IntPtr.Add(data.Scan0, (image.Height - 1 - y) * data.Stride);
                Marshal.Copy(topRow, top, 0, data.Stride);
                Marshal.Copy(bottomRow, bottom, 0, data.Stride);
                Marshal.Copy(bottom, 0, topRow, data.Stride);
                Marshal.Copy(top, 0, bottomRow, data.Stride);
            }
            image.UnlockBits(data);
        }

        /// <summary>
        /// Turns the bitmap clockwise by a right angle; the background colour and interpolation
        /// matter only for other angles, which the viewer never asks for.
        /// </summary>
        public void Rotate(int angle, RgbColor background, InterpolationMode mode)
        {
            switch (angle % 360)
            {
                case 0: break;
                case 90: owner.Image.RotateFlip(RotateFlipType.Rotate90FlipNone); break;
                case 180: owner.Image.RotateFlip(RotateFlipType.Rotate180FlipNone); break;
                case 270: owner.Image.RotateFlip(RotateFlipType.Rotate270FlipNone); break;
                default: throw new ArgumentException("Only right angles are supported", "angle");
            }
        }
    }
}

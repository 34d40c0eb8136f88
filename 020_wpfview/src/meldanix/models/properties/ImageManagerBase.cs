using System;
using System.Collections.Generic;
using System.IO;
using meldanix.interfaces;

namespace meldanix.models.properties
{
    public interface IImageManager<T>
    {
        T GetImage();
    }

    public interface IImageManagerFactory<T>
    {
        IImageManager<T> CreateInstance(string imagePath);
    }

    /// <summary>
    /// Loads the program's images by name (a path under resources/images, without extension: ".png" is added) and keeps
    /// one manager per image, so that each image loads once. Missing art is a blank placeholder: an image whose file is
    /// absent is the one blank image, resources/images/blank.png.
    /// </summary>
    public abstract class ImageManagerBase<T, TFactory> : IImageManager<T>
        where T : class
        where TFactory : IImageManagerFactory<T>, new()
    {
        private static readonly MeldanixLog LOG = MeldanixLog.GetLogger(typeof(ImageManagerBase<T, TFactory>));
        private static readonly Dictionary<string, IImageManager<T>> Managers = new Dictionary<string, IImageManager<T>>();

        protected T image;
        protected readonly string filePath;

        protected ImageManagerBase(string path)
        {
            filePath = path;
        }

        public abstract T GetImage();

        protected void LogDebug(string message)
        {
            LOG.Debug(message);
        }

        public static string ImagesFolder
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "resources", "images"); }
        }

        public static T GetImage(string imageName)
        {
            string relative = imageName.Replace('\\', Path.DirectorySeparatorChar);
            if (!Path.HasExtension(relative))
            {
                relative += ".png";
            }
            string path = Path.Combine(ImagesFolder, relative);
            if (!File.Exists(path))
            {
                path = Path.Combine(ImagesFolder, "blank.png");
            }
            IImageManager<T> manager;
            lock (Managers)
            {
                if (!Managers.TryGetValue(path, out manager))
                {
                    manager = new TFactory().CreateInstance(path);
                    Managers[path] = manager;
                }
            }
            return manager.GetImage();
        }

        /// <summary>The 32x32 variant of an image, kept in the images' "32x32" folder.</summary>
        public static T GetImage32(string imageName)
        {
            return GetImage(Path.Combine("32x32", imageName));
        }

        public static void GetImage(string imageName, Action<T> onLoaded)
        {
            onLoaded(GetImage(imageName));
        }

        /// <summary>The variants of an image in the other sizes it is drawn at, kept like the 32x32 ones.</summary>
        public static T GetImage16(string imageName) { return GetImage(Path.Combine("16x16", imageName)); }
        public static T GetImage24(string imageName) { return GetImage(Path.Combine("24x24", imageName)); }
        public static T GetImage48(string imageName) { return GetImage(Path.Combine("48x48", imageName)); }
        public static T GetImage64(string imageName) { return GetImage(Path.Combine("64x64", imageName)); }
    }
}

// Stands in for DevExpress (DevExpress.Utils.ImageCollection): a component that holds the images that
// buttons, bar items and pictures pick by index.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.Utils
{
    /// <summary>Serialized content of an ImageCollection: the images it carries, in order.</summary>
    [Serializable]
    public class ImageCollectionStreamer
    {
        internal readonly List<Image> Images = new List<Image>();
    }

    public class Images : CollectionBase
    {
        public Image this[int index] { get { return (Image)InnerList[index]; } }
        internal void Add(Image image) { InnerList.Add(image); }
    }

    public class ImageCollection : Component, ISupportInitialize
    {
        private readonly Images mImages = new Images();
        private Size mImageSize = new Size(16, 16);

        public ImageCollection() { }
        public ImageCollection(IContainer container) { if (container != null) container.Add(this); }

        public Images Images { get { return mImages; } }
        public Size ImageSize { get { return mImageSize; } set { mImageSize = value; } }

        /// <summary>Setting a stream replaces the images with the ones it carries (a null stream, as from a missing resource, adds none).</summary>
        public ImageCollectionStreamer ImageStream
        {
            get
            {
                var s = new ImageCollectionStreamer();
                foreach (Image img in mImages) s.Images.Add(img);
                return s;
            }
            set
            {
                if (value == null) return;
                mImages.Clear();
                foreach (Image img in value.Images) mImages.Add(img);
            }
        }

        public void AddImage(Image image) { mImages.Add(image); }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}

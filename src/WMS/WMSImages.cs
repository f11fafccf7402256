/*
 * List of image formats kept in insertion order, readable by position or by extension text. Value,
 * Names and the inherited ToString all derive from each entry's extension, e.g. "IMAGES=png,jpeg".
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

/// <summary>
/// format of the output available image. o drugim argumentcie wejsciowym
/// </summary>
namespace WMS
{
    public  class WMSImages:WMSParam
    {
        /// <summary>
        /// Duplicates are allowed; the string indexer returns the first match.
        /// </summary>
        List<WMSImage> _images;
        public int Count
        {
            get { return _images.Count; }
        }
     
        /// <summary>
        /// Pobiera lub ustawia element o podanym kluczu.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public WMSImage this[int key]
        {
            get
            {
                return _images[key];
            }
            set
            {
                _images[key] = value;
            }
        }
        public WMSImage this[string key]
        {
            get
            {
                // Compares the extension and ignores case, so the key is "png" rather than
                // "image/png"; no match throws KeyNotFoundException.
                foreach (WMSImage image in _images)
                    if (image.Value().Equals(key, StringComparison.InvariantCultureIgnoreCase))
                        return image;
                throw new KeyNotFoundException();
            }
        }
        public void Add(WMSImage image)
        {
            _images.Add(image);
        }
        public WMSImages() : base()
        {
            _images = new List<WMSImage>();
        }
        public WMSImages(WMSImage l) : base()
        {
            _images = new List<WMSImage>();
            _images.Add(l);
        }
        public override string Label()
        {
            return "IMAGES";
        }


        public override string Value()//s.38
        {
            string val = "";
            // Both guards yield an empty string. With entries, the first is written bare and each
            // later one is prefixed by a comma.
            if (_images == null) return val;
            if (_images.Count == 0) return val;
            val = _images[0].Value();
            for (int i = 1; i < _images.Count; i++)
                val += "," + _images[i].Value();
            return val;
        }

        /// <summary>
        /// Same extensions as Value, one string per entry, in list order.
        /// </summary>
        public List<string> Names
        {
            get
            {
                var titles = new List<string>();
                for (int i = 0; i < _images.Count; i++)
                {
                    titles.Add(_images[i].Value());
                }
                return titles;
            }
        }
    }


}

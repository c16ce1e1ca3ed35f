/*
 * Holds one key-value setting together with a textual type name.
 */
using System;

namespace SyneLin.PictureGallery.Model
{
    public class SetupItem
    {
        public string Key { get; set; }
        public object Value { get; set; }
        public string ValueType { get; set; }
    }
}

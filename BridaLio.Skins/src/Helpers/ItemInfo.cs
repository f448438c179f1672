/*
 * Plain data holders: skin entries with a picture flag, image, name and path; named items with a
 * state; and event arguments pairing an item's index with its info.
 */
using System;
using System.Drawing;

namespace BridaLio.Skins.Helpers
{
    //皮肤列表
    public class SkinInfo
    {
        public bool IsPicture { get; set; }

        public Image Picture { get; set; }

        public string Name { get; set; }

        public string Path { get; set; }
    }

    public class ItemInfo
    {
        public string Name { get; set; }

        public StateType State { get; set; }
    }

    /// <summary>
    /// 项的状态
    /// </summary>
    public enum StateType
    {
        Normal,
        Selected
    }

    public class ItemArg : EventArgs
    {
        /// <summary>
        /// The setters are protected, so other code only reads the values set by the constructor or
        /// a subclass.
        /// </summary>
        public int Index { get; protected set; } 

        public ItemInfo Info { get; protected set; }

        public ItemArg(int index, ItemInfo info)
        {
            Index = index;
            Info = info;
        }
    }
}

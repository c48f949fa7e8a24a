// Stands in for DevExpress (DevExpress.Skins and DevExpress.UserSkins): the skins that can be chosen by name,
// each with the colours that the look-and-feel painters draw with. Skin libraries add theirs when registered.
using System.Collections;
using System.Drawing;

namespace DevExpress.Skins
{
    /// <summary>
    /// Holds only four colours, where a DevExpress skin holds the images and settings its painters
    /// draw from.
    /// </summary>
    public class SkinContainer
    {
        internal SkinContainer(string name, Color back, Color border, Color button, Color button2)
        {
            SkinName = name;
            BackColor = back;
            BorderColor = border;
            ButtonColor = button;
            ButtonColor2 = button2;
        }

        public string SkinName { get; private set; }
        internal Color BackColor { get; private set; }
        internal Color BorderColor { get; private set; }
        internal Color ButtonColor { get; private set; }
        internal Color ButtonColor2 { get; private set; }
    }

    public class SkinContainerCollection : CollectionBase
    {
        internal SkinContainer this[string name]
        {
            get
            {
                foreach (SkinContainer s in InnerList)
                    if (s.SkinName == name) return s;
                return null;
            }
        }

        /// <summary>Adds a skin unless one of that name is already there.</summary>
        internal void Add(string name, Color back, Color border, Color button, Color button2)
        {
            if (this[name] == null)
                InnerList.Add(new SkinContainer(name, back, border, button, button2));
        }
    }

    public class SkinManager
    {
        private static readonly SkinManager mDefault = new SkinManager();
        private readonly SkinContainerCollection mSkins = new SkinContainerCollection();

        private SkinManager()
        {
            // The skins that come with the library itself; the first is the default skin.
            mSkins.Add("Blue", Color.FromArgb(235, 241, 250), Color.FromArgb(141, 178, 227), Color.FromArgb(221, 236, 254), Color.FromArgb(166, 202, 240));
            mSkins.Add("Black", Color.FromArgb(83, 83, 83), Color.FromArgb(30, 30, 30), Color.FromArgb(120, 120, 120), Color.FromArgb(60, 60, 60));
            mSkins.Add("Caramel", Color.FromArgb(239, 228, 205), Color.FromArgb(170, 140, 100), Color.FromArgb(250, 240, 215), Color.FromArgb(215, 190, 150));
        }

        public static SkinManager Default { get { return mDefault; } }
        public SkinContainerCollection Skins { get { return mSkins; } }
    }
}

namespace DevExpress.UserSkins
{
    using DevExpress.Skins;

    public class OfficeSkins
    {
        public static void Register()
        {
            var skins = SkinManager.Default.Skins;
            skins.Add("Office 2007 Blue", Color.FromArgb(191, 219, 255), Color.FromArgb(101, 147, 207), Color.FromArgb(227, 239, 255), Color.FromArgb(175, 210, 255));
            skins.Add("Office 2007 Black", Color.FromArgb(83, 83, 83), Color.FromArgb(76, 83, 92), Color.FromArgb(235, 235, 235), Color.FromArgb(190, 190, 190));
            skins.Add("Office 2007 Silver", Color.FromArgb(208, 212, 221), Color.FromArgb(111, 112, 116), Color.FromArgb(242, 244, 247), Color.FromArgb(200, 204, 213));
        }
    }

    /// <summary>
    /// Registers only these four skins, far fewer than the DevExpress bonus skin library adds.
    /// </summary>
    public class BonusSkins
    {
        public static void Register()
        {
            var skins = SkinManager.Default.Skins;
            skins.Add("Xmas 2008 Blue", Color.FromArgb(200, 222, 245), Color.FromArgb(40, 80, 150), Color.FromArgb(240, 248, 255), Color.FromArgb(150, 190, 235));
            skins.Add("Valentine", Color.FromArgb(250, 225, 230), Color.FromArgb(190, 60, 90), Color.FromArgb(255, 240, 245), Color.FromArgb(240, 160, 180));
            skins.Add("Summer 2008", Color.FromArgb(255, 245, 200), Color.FromArgb(210, 150, 40), Color.FromArgb(255, 252, 230), Color.FromArgb(250, 215, 120));
            skins.Add("Pumpkin", Color.FromArgb(60, 45, 35), Color.FromArgb(230, 110, 20), Color.FromArgb(250, 160, 60), Color.FromArgb(200, 90, 10));
        }
    }
}

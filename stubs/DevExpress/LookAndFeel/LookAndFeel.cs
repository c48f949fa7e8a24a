// Stands in for DevExpress (DevExpress.LookAndFeel): each control's look-and-feel either follows the
// application default (DefaultLookAndFeel) or has its own style or skin; painters draw with the active one.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.WXPaint;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, WindowsXP, Skin }
    public enum ActiveLookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, WindowsXP, Skin }

    public interface ISupportLookAndFeel
    {
        UserLookAndFeel LookAndFeel { get; }
    }

    public class UserLookAndFeel
    {
        private static readonly UserLookAndFeel mDefault = new UserLookAndFeel(null) { mUseDefault = false };
        private readonly object mOwner;
        private bool mUseDefault = true;
        private LookAndFeelStyle mStyle = LookAndFeelStyle.Skin;
        private string mSkinName = "Blue";
        private BaseLookAndFeelPainters mPainters;

        public UserLookAndFeel() : this(null) { }
        public UserLookAndFeel(object owner) { mOwner = owner; }

        /// <summary>The application-wide look-and-feel that DefaultLookAndFeel exposes.</summary>
        public static UserLookAndFeel Default { get { return mDefault; } }

        public event EventHandler StyleChanged;

        public bool UseDefaultLookAndFeel
        {
            get { return mUseDefault; }
            set { if (this != mDefault && mUseDefault != value) { mUseDefault = value; OnStyleChanged(); } }
        }

        public LookAndFeelStyle Style
        {
            get { return mStyle; }
            set { if (mStyle != value) { mStyle = value; OnStyleChanged(); } }
        }

        public string SkinName
        {
            get { return mSkinName; }
            set { if (mSkinName != value) { mSkinName = value; OnStyleChanged(); } }
        }

        public ActiveLookAndFeelStyle ActiveStyle
        {
            get
            {
                if (mUseDefault && this != mDefault)
                    return mDefault.ActiveStyle;
                switch (mStyle)
                {
                    case LookAndFeelStyle.Flat: return ActiveLookAndFeelStyle.Flat;
                    case LookAndFeelStyle.UltraFlat: return ActiveLookAndFeelStyle.UltraFlat;
                    case LookAndFeelStyle.Office2003: return ActiveLookAndFeelStyle.Office2003;
                    case LookAndFeelStyle.WindowsXP:
                        return WXPPainter.Default.ThemesEnabled ? ActiveLookAndFeelStyle.WindowsXP : ActiveLookAndFeelStyle.Style3D;
                    case LookAndFeelStyle.Skin: return ActiveLookAndFeelStyle.Skin;
                    default: return ActiveLookAndFeelStyle.Style3D;
                }
            }
        }

        /// <summary>The skin in use; a name that no registered skin has falls back to the default (first) skin.</summary>
        public string ActiveSkinName
        {
            get
            {
                if (mUseDefault && this != mDefault)
                    return mDefault.ActiveSkinName;
                SkinContainer skin = SkinManager.Default.Skins[mSkinName];
                if (skin == null && SkinManager.Default.Skins.Count > 0)
                    skin = (SkinContainer)((System.Collections.IList)SkinManager.Default.Skins)[0];
                return skin == null ? mSkinName : skin.SkinName;
            }
        }

        internal SkinContainer ActiveSkin
        {
            get { return ActiveStyle == ActiveLookAndFeelStyle.Skin ? SkinManager.Default.Skins[ActiveSkinName] : null; }
        }

        public BaseLookAndFeelPainters Painter
        {
            get { return mPainters ?? (mPainters = new BaseLookAndFeelPainters(this)); }
        }

        public void SetSkinStyle(string skinName)
        {
            mSkinName = skinName;
            mStyle = LookAndFeelStyle.Skin;
            if (this != mDefault) mUseDefault = false;
            OnStyleChanged();
        }

        private void OnStyleChanged()
        {
            if (StyleChanged != null)
                StyleChanged(this, EventArgs.Empty);
            var owner = mOwner as Control;
            if (owner != null)
                owner.Invalidate(true);
            else if (this == mDefault)
                foreach (Form f in Application.OpenForms) f.Invalidate(true);
        }
    }

    /// <summary>
    /// Only the group panel, border and button painters exist here, where the DevExpress painters
    /// object offers many more.
    /// </summary>
    public class BaseLookAndFeelPainters
    {
        internal BaseLookAndFeelPainters(UserLookAndFeel owner)
        {
            GroupPanel = new LookAndFeelPainter(owner, 0);
            Border = new LookAndFeelPainter(owner, 1);
            Button = new LookAndFeelPainter(owner, 2);
        }

        public ObjectPainter GroupPanel { get; private set; }
        public ObjectPainter Border { get; private set; }
        public ObjectPainter Button { get; private set; }
    }

    /// <summary>Draws a group panel (0), a border (1) or a button face (2) in the active style or skin.</summary>
    internal class LookAndFeelPainter : ObjectPainter
    {
        private readonly UserLookAndFeel mLookAndFeel;
        private readonly int mPart;

        internal LookAndFeelPainter(UserLookAndFeel lookAndFeel, int part) { mLookAndFeel = lookAndFeel; mPart = part; }

        /// <summary>
        /// Each part is drawn as a flat fill, an outline or a two-colour vertical gradient taken
        /// from the skin's colours, and every button is drawn in its normal state whatever the
        /// object's state. DevExpress skin painters draw from the skin's images and show hot and
        /// pressed states.
        /// </summary>
        public override void DrawObject(ObjectInfoArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle r = e.Bounds;
            if (g == null || r.Width <= 0 || r.Height <= 0)
                return;
            Rectangle edge = new Rectangle(r.X, r.Y, r.Width - 1, r.Height - 1);
            SkinContainer skin = mLookAndFeel.ActiveSkin;
            ActiveLookAndFeelStyle style = mLookAndFeel.ActiveStyle;
            if (mPart == 0)
            {
                using (var b = new SolidBrush(skin != null ? skin.BackColor : SystemColors.Control)) g.FillRectangle(b, r);
            }
            else if (mPart == 1)
            {
                if (skin == null && style == ActiveLookAndFeelStyle.Style3D)
                    ControlPaint.DrawBorder3D(g, r, Border3DStyle.Sunken);
                else
                    using (var p = new Pen(skin != null ? skin.BorderColor : SystemColors.ControlDark)) g.DrawRectangle(p, edge);
            }
            else if (skin != null || style == ActiveLookAndFeelStyle.Office2003)
            {
                Color c1 = skin != null ? skin.ButtonColor : SystemColors.ControlLightLight;
                Color c2 = skin != null ? skin.ButtonColor2 : SystemColors.Control;
                using (var b = new LinearGradientBrush(r, c1, c2, LinearGradientMode.Vertical)) g.FillRectangle(b, r);
                using (var p = new Pen(skin != null ? skin.BorderColor : SystemColors.ControlDark)) g.DrawRectangle(p, edge);
            }
            else if (style == ActiveLookAndFeelStyle.WindowsXP && Application.RenderWithVisualStyles)
                ButtonRenderer.DrawButton(g, r, PushButtonState.Normal);
            else if (style == ActiveLookAndFeelStyle.Style3D || style == ActiveLookAndFeelStyle.WindowsXP)
                ControlPaint.DrawButton(g, r, ButtonState.Normal);
            else
            {
                g.FillRectangle(style == ActiveLookAndFeelStyle.UltraFlat ? SystemBrushes.ControlLightLight : SystemBrushes.Control, r);
                g.DrawRectangle(SystemPens.ControlDark, edge);
            }
        }
    }

    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel() { }
        public DefaultLookAndFeel(IContainer container) { if (container != null) container.Add(this); }

        public UserLookAndFeel LookAndFeel { get { return UserLookAndFeel.Default; } }
    }
}

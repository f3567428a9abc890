// Stand-in for DevComponents DotNetBar, the commercial WinForms control suite, which can't be had
// here. Each control derives from the plain WinForms control that does its work; the styling
// members are kept as values, since plain controls draw in their own style.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eCornerType { Square, Rounded }

    public enum eButtonColor { OrangeWithBackground }

    public enum eDotNetBarStyle { Office2007, VS2005, Metro }

    public enum eColorSchemePart { PanelBackground, PanelBackground2, PanelBorder, PanelText, ItemText }

    public enum eStyleBorderType { Solid }

    public enum eStyleTextAlignment { Near, Center }

    public class ElementStyle
    {
        public string Class { get; set; }
        public eCornerType CornerType { get; set; }
        public int CornerDiameter { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public int BackColorGradientAngle { get; set; }
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public eColorSchemePart TextColorSchemePart { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public int BorderTopWidth { get; set; }
        public int BorderBottomWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
    }

    public class ButtonX : Button
    {
        public eButtonColor ColorTable { get; set; }
        public eDotNetBarStyle Style { get; set; }
    }

    /// <summary>
    /// A button that lets the user pick a colour and shows it in SelectedColorImageRectangle.
    /// </summary>
    public class ColorPickerButton : ButtonX
    {
        private Color selectedColor;

        public Rectangle SelectedColorImageRectangle { get; set; }

        public Color SelectedColor
        {
            get { return selectedColor; }
            set { selectedColor = value; Invalidate(); }
        }

        protected override void OnClick(EventArgs e)
        {
            using (ColorDialog dialog = new ColorDialog())
            {
                dialog.Color = selectedColor;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    SelectedColor = dialog.Color;
                }
            }
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            using (SolidBrush brush = new SolidBrush(selectedColor))
            {
                pe.Graphics.FillRectangle(brush, SelectedColorImageRectangle);
            }
        }
    }

    public class BaseItem : Component
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public bool GlobalItem { get; set; }

        public List<BaseItem> SubItems { get; } = new List<BaseItem>();
    }

    public class ControlBox : BaseItem
    {
        public BaseItem CloseBox { get; } = new BaseItem();
        public BaseItem MenuBox { get; } = new BaseItem();
    }

    /// <summary>
    /// A tab whose AttachedControl is the SuperTabControlPanel shown while it is selected.
    /// </summary>
    public class SuperTabItem : BaseItem
    {
        public Control AttachedControl { get; set; }
    }

    public class SuperTabControlPanel : TabPage
    {
        public SuperTabItem TabItem { get; set; }
    }

    /// <summary>
    /// A TabControl whose tabs come from Tabs: EndInit puts each tab's panel in the order of Tabs,
    /// gives it the tab's text, and selects SelectedTabIndex.
    /// </summary>
    public class SuperTabControl : TabControl, ISupportInitialize
    {
        /// <summary>
        /// Tabs keep a fixed size, so that each can be seen and clicked whatever its text.
        /// </summary>
        public SuperTabControl()
        {
            SizeMode = TabSizeMode.Fixed;
            ItemSize = new Size(80, 22);
        }

        public List<BaseItem> Tabs { get; } = new List<BaseItem>();
        public ControlBox ControlBox { get; } = new ControlBox();

        public bool ReorderTabsEnabled { get; set; }
        public Font SelectedTabFont { get; set; }

        public Font TabFont
        {
            get { return Font; }
            set { Font = value; }
        }

        public int SelectedTabIndex { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            for (int i = 0; i < Tabs.Count; i++)
            {
                SuperTabItem item = (SuperTabItem)Tabs[i];
                TabPage page = (TabPage)item.AttachedControl;
                page.Text = item.Text;
                TabPages.Remove(page);
                TabPages.Insert(i, page);
            }
            SelectedIndex = SelectedTabIndex;
        }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    public class LabelX : Label
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
    }

    public class TextBoxX : TextBox
    {
        public ElementStyle Border { get; } = new ElementStyle();
    }

    public class ProgressBarX : ProgressBar
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
    }

    /// <summary>
    /// A panel with a caption (Text), drawn as a GroupBox.
    /// </summary>
    public class GroupPanel : GroupBox
    {
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }

        public ElementStyle Style { get; } = new ElementStyle();
        public ElementStyle StyleMouseDown { get; } = new ElementStyle();
        public ElementStyle StyleMouseOver { get; } = new ElementStyle();
    }
}

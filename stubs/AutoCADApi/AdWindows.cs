// Stand-in for AutoCAD's ribbon API (AdWindows): only the types and members that VelviZa calls, plain,
// so that it builds. The ribbon itself is drawn by AutoCAD, which is not rebuilt.
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Autodesk.Internal.Windows
{
    public enum RibbonPanelAnimationMode { Default, ClearPanel }
}

namespace Autodesk.Windows
{
    public enum RibbonItemSize { Standard, Large }

    public static class ComponentManager
    {
        /// <summary>
        /// This stub always hands out a ribbon, whereas in AutoCAD ComponentManager.Ribbon is null
        /// until the ribbon has been created.
        /// </summary>
        public static RibbonControl Ribbon { get; set; } = new RibbonControl();
    }

    public class RibbonControl
    {
        public Collection<RibbonTab> Tabs { get; } = new Collection<RibbonTab>();
        public RibbonTab ActiveTab { get; set; }
    }

    public class RibbonTab
    {
        public string Title { get; set; }
        public string Id { get; set; }
        public bool IsActive { get; set; }
        public Collection<RibbonPanel> Panels { get; } = new Collection<RibbonPanel>();
    }

    public class RibbonPanel
    {
        public RibbonPanelSource Source { get; set; }
        public Brush CustomPanelBackground { get; set; }
        public Autodesk.Internal.Windows.RibbonPanelAnimationMode AnimationMode { get; set; }
    }

    public class RibbonPanelSource
    {
        public string Title { get; set; }
        public Collection<RibbonItem> Items { get; } = new Collection<RibbonItem>();
    }

    public class RibbonItem
    {
    }

    public class RibbonRowBreak : RibbonItem
    {
    }

    public class RibbonRowPanel : RibbonItem
    {
        public Collection<RibbonItem> Items { get; } = new Collection<RibbonItem>();
    }

    public class RibbonToolTip
    {
        public string Title { get; set; }
        public object Content { get; set; }
        public string Command { get; set; }
    }

    public class RibbonButton : RibbonItem
    {
        public string Text { get; set; }
        public object ToolTip { get; set; }
        public bool ShowText { get; set; }
        public bool ShowImage { get; set; }
        public RibbonItemSize Size { get; set; }
        public ImageSource Image { get; set; }
        public ImageSource LargeImage { get; set; }
        public Orientation Orientation { get; set; }
        public object CommandParameter { get; set; }
        public ICommand CommandHandler { get; set; }
    }

    public class RibbonSplitButton : RibbonButton
    {
        public bool IsSplit { get; set; }
        public bool IsSynchronizedWithCurrentItem { get; set; }
        public Collection<RibbonItem> Items { get; } = new Collection<RibbonItem>();
    }
}

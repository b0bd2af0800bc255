/*
 * Holds the colour scheme as one shared instance. Its defaults are set in field initializers, and
 * on creation it names theme.xml and calls Load from XmlConfigBase. Every colour is a plain
 * read-write property over its field.
 */
using System.Drawing;

namespace MiniAlert.Helper
{
    public class Theme : XmlConfigBase
    {
        /// <summary>
        /// Created once, no later than the first read of Instance, so the constructor and its Load
        /// run at that point.
        /// </summary>
        private static readonly Theme settingsSingleton = new Theme();

        public static Theme Instance => settingsSingleton;

        //菜单选项区背景色
        private Color menuItemArea = Color.FromArgb(212, 214, 226);
        //控制区背景色
        private Color controlArea = Color.FromArgb(190, 192, 204);
        //主界面内容背景色
        private Color contentArea = Color.FromArgb(223, 225, 236);
        //内容选择项的选择后的前景色
        private Color contentSelectionForeColor = Color.FromArgb(64, 64, 64);
        //内容选择项的选择后的背景色
        private Color contentSelectionBackColor = Color.FromArgb(234, 234, 234);
        //菜单选项
        private Color menuItem = Color.FromArgb(235, 235, 235);
        //菜单选项（激活）
        private Color menuItemActive = Color.FromArgb(190, 192, 204);

        /// <summary>
        /// These colours are for task states. FromArgb with three values gives an opaque colour
        /// with alpha 255.
        /// </summary>
        private Color taskPending = Color.FromArgb(255, 128, 128);
        private Color taskInProgress = Color.FromArgb(0, 128, 0);
        private Color taskResolved = Color.FromArgb(147, 147, 147);

        /// <summary>
        /// The constructor is private, so Instance is the only way in. Field initializers have
        /// already run here, so the defaults are in place when Load is called, and XmlFile is set
        /// before that call.
        /// </summary>
        private Theme()
        {
            XmlFile = "theme.xml";
            Load();
        }

        public Color Menu_Item_Area
        {
            get => menuItemArea;
            set => menuItemArea = value;
        }

        public Color Control_Area
        {
            get => controlArea;
            set => controlArea = value;
        }

        public Color Content_Area
        {
            get => contentArea;
            set => contentArea = value;
        }

        public Color Content_Selection_ForeColor
        {
            get => contentSelectionForeColor;
            set => contentSelectionForeColor = value;
        }

        public Color Content_Selection_BackColor
        {
            get => contentSelectionBackColor;
            set => contentSelectionBackColor = value;
        }

        public Color Menu_Item
        {
            get => menuItem;
            set => menuItem = value;
        }

        public Color Menu_Item_Active
        {
            get => menuItemActive;
            set => menuItemActive = value;
        }

        public Color Task_Pending
        {
            get => taskPending;
            set => taskPending = value;
        }

        public Color Task_InProgress
        {
            get => taskInProgress;
            set => taskInProgress = value;
        }

        public Color Task_Resolved
        {
            get => taskResolved;
            set => taskResolved = value;
        }
    }
}

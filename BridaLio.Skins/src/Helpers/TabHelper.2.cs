/*
 * Maps buttons used as tabs to forms that are created on first use, and switches which form is
 * visible when a tab is selected. Each Link call stores a PanelContext per button. InitPanel
 * builds the form the first time the tab is selected or its panel is requested, then sizes, docks
 * and positions it and adds it to Panels. SelectTab shows the new panel, calls UpdateTabButton to
 * restyle the new and previous buttons, then hides the old panel. A tab linked to no panel only
 * affects highlighting, and RestoreTab moves the highlight back to the last panel tab.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BridaLio.Skins.Helpers
{
    /// <summary>
    /// 标签切换面板帮助类
    /// </summary>
    public class TabHelper
    {
        /// <summary>
        /// 定义所需面板的容器
        /// </summary>
        public Control.ControlCollection Panels;

        /// <summary>
        /// 供区分标签与面板的关联关系的委托
        /// </summary>
        public UpdateTabButtonDelegate UpdateTabButton;

        //按钮上次被按下时所留下的记录
        private Button _LastSelectedTab = null;

        //未关联到任何面板的按钮上次被按下时所留下的记录
        private Button _LastSelectedNoPanelTab = null;

        //面板上下文集合
        private Dictionary<Button, PanelContext> _TabPanels = new Dictionary<Button, PanelContext>();

        /// <summary>
        /// 获取指定面板对象
        /// </summary>
        /// <typeparam name="T">面板class类型</typeparam>
        /// <param name="tab">标签</param>
        /// <returns></returns>
        public T GetPanel<T>(Button tab) where T : class
        {
            // Resolving the link can create the panel and add it to Panels as a side effect; the
            // as cast returns null when the panel is not a T.
            return GetLink(tab) as T;
        }
        
        /// <summary>
        /// 获取指定控件面板对象
        /// </summary>
        /// <typeparam name="T">面板Control类型</typeparam>
        /// <param name="tab">标签</param>
        /// <returns></returns>
        public T GetControlPanel<T>(Button tab) where T : Control, new()
        {
            // Uses the same lazy creation as GetPanel; the constraint only narrows T, and a type
            // mismatch still yields null.
            return GetLink(tab) as T;
        }

        /// <summary>
        /// 获取指定窗体面板对象
        /// </summary>
        /// <typeparam name="T">面板Form类型</typeparam>
        /// <param name="tab">标签</param>
        /// <returns></returns>
        public T GetFormPanel<T>(Button tab) where T : Form, new()
        {
            return GetLink(tab) as T;
        }

        /// <summary>
        /// 改变面板尺寸
        /// </summary>
        /// <param name="size">新尺寸</param>
        public void ResizePanel(Size size)
        {
            if (!_TabPanels.Any())
                return;

            // Only panels already created are resized; a panel created later takes its size from
            // its PanelContext, not from the last call here.
            foreach (KeyValuePair<Button, PanelContext> pair in _TabPanels)
            {
                if (pair.Value == null || pair.Value.Control == null)
                    continue;

                pair.Value.Control.Size = size;
            }
        }

        /// <summary>
        /// 切换标签和面板的关联目标为空
        /// </summary>
        /// <param name="tab">标签</param>
        public void LinkTabToNull(Button tab)
        {
            // A null Type marks a tab with no panel: ShowPanel accepts it without hiding the
            // current panel, and GetLink returns null for it.
            SetLink(tab, new PanelContext()
            {
                Type = null,
                Control = null,
                Location = null,
                Size = null
            });
        }

        /// <summary>
        /// 关联切换标签和窗体面板
        /// </summary>
        /// <typeparam name="TForm">窗体Form类型</typeparam>
        /// <param name="tab">标签</param>
        /// <param name="dock">按需适应父窗口相应变化的方式</param>
        public void LinkTabToForm<TForm>(Button tab, DockStyle dock = DockStyle.None) where TForm : Form, new()
        {
            // With both location and size null, the form keeps its own default size and position
            // unless dock arranges it.
            this.LinkTabToForm<TForm>(tab, null, null, dock);
        }

        /// <summary>
        /// 关联切换标签和窗体面板
        /// </summary>
        /// <typeparam name="TForm">窗体Form类型</typeparam>
        /// <param name="tab">标签</param>
        /// <param name="location">窗体左上角作为坐标原点并向右向下增加时的横纵坐标值</param>
        /// <param name="dock">按需适应父窗口相应变化的方式</param>
        public void LinkTabToForm<TForm>(Button tab, Point location, DockStyle dock = DockStyle.None) where TForm : Form, new()
        {
            this.LinkTabToForm<TForm>(tab, location, null, dock);
        }

        /// <summary>
        /// 关联切换标签和窗体面板
        /// </summary>
        /// <typeparam name="TForm">窗体Form类型</typeparam>
        /// <param name="tab">标签</param>
        /// <param name="size">窗体高度和宽度</param>
        /// <param name="dock">按需适应父窗口相应变化的方式</param>
        public void LinkTabToForm<TForm>(Button tab, Size size, DockStyle dock = DockStyle.None) where TForm : Form, new()
        {
            this.LinkTabToForm<TForm>(tab, null, size, dock);
        }

        /// <summary>
        /// 关联切换标签和窗体面板
        /// </summary>
        /// <typeparam name="TForm">窗体Form类型</typeparam>
        /// <param name="tab">标签</param>
        /// <param name="location">窗体左上角作为坐标原点并向右向下增加时的横纵坐标值</param>
        /// <param name="size">窗体高度和宽度</param>
        /// <param name="dock">按需适应父窗口相应变化的方式</param>
        public void LinkTabToForm<TForm>(Button tab, Point? location, Size? size, DockStyle dock = DockStyle.None) where TForm : Form, new()
        {
            // Only the form's type and layout are stored here; InitPanel builds the instance on
            // first use.
            SetLink(tab, new PanelContext()
            {
                Type = typeof(TForm),
                Control = null,
                Location = location,
                Size = size,
                Dock = dock
            });
        }

        /// <summary>
        /// 切换标题选择事件
        /// </summary>
        /// <param name="tab">标题</param>
        /// <returns></returns>
        public bool SelectTab(Button tab)
        {
            // Reselecting the current panel tab returns false without calling the delegate. A
            // no-panel tab never becomes _LastSelectedTab, so selecting it again passes this check
            // every time.
            if (tab == null || tab == _LastSelectedTab)
                return false;

            bool isShown = false;

            // Failure means the button was never linked or its panel could not be created; no
            // restyling or hiding happens then.
            if (!ShowPanel(tab, out isShown))
                return false;

            // UpdateTabButton is called without a null check, so it must be assigned before the
            // first selection.
            UpdateTabButton(tab, true);

            if (_LastSelectedTab != null)
            {
                // The previous panel tab is restyled as unselected even when the new tab has no
                // panel and the old panel stays visible; RestoreTab reverses this.
                UpdateTabButton(_LastSelectedTab, false);
            }

            // Only a tab whose panel was shown replaces the current one. Select panel tab A, then
            // no-panel tab B: A's panel stays visible and _LastSelectedTab is still A.
            if (isShown)
            {
                if (_LastSelectedTab != null)
                    HidePanel(_LastSelectedTab);

                _LastSelectedTab = tab;
            }

            return true;
        }

        /// <summary>
        /// 获取当前已选中的标题，如当前页面未使用面板则返回 null
        /// </summary>
        /// <returns></returns>
        public Button GetSelectedTab()
        {
            return _LastSelectedTab;
        }

        /// <summary>
        /// 获取指定控件面板对象
        /// </summary>
        /// <typeparam name="T">面板Control类型</typeparam>
        /// <returns></returns>
        public T GetSelectedPanel<T>() where T : Control, new()
        {
            // With no panel tab selected, GetLink receives null and returns null.
            return GetPanel<T>(GetSelectedTab());
        }

        /// <summary>
        /// 恢复最近选中的标题
        /// </summary>
        public void RestoreTab()
        {
            // Either argument may be null, for example when no no-panel tab is pending or no panel
            // tab was ever selected.
            UpdateTabButton(_LastSelectedNoPanelTab, false);
            UpdateTabButton(_LastSelectedTab, true);
        }

        /// <summary>
        /// 关联标签和面板
        /// </summary>
        /// <param name="tab">标签</param>
        /// <param name="panel">面板</param>
        private void SetLink(Button tab, PanelContext panel)
        {
            // Dictionary.Add throws ArgumentException for a button that is already linked and
            // ArgumentNullException for a null button.
            _TabPanels.Add(tab, panel);
        }

        /// <summary>
        /// 获取标签关联的面板
        /// </summary>
        /// <param name="tab">标签</param>
        /// <returns></returns>
        private Control GetLink(Button tab)
        {
            PanelContext panel = null;

            if (tab != null)
                _TabPanels.TryGetValue(tab, out panel);

            // An unknown tab or a no-panel tab has nothing to create or return.
            if (panel == null || null == panel.Type)
                return null;

            // If creation fails, Control stays null and null is returned.
            if (panel.Control == null)
                InitPanel(panel);

            return panel.Control;
        }

        /// <summary>
        /// 显示和标签关联的面板
        /// </summary>
        /// <param name="tab">标签</param>
        /// <param name="isShown">是否需要更新_LastSelectedTab变量</param>
        /// <returns></returns>
        private bool ShowPanel(Button tab, out bool isShown)
        {
            isShown = false;

            PanelContext panel = null;
            // TryGetValue throws on a null key; SelectTab has already ruled out a null tab.
            _TabPanels.TryGetValue(tab, out panel);

            if (panel == null)
                return false;

            if (null == panel.Type)
            {
                //此情况是在窗体初始化时无需动态加载面板的情况
                _LastSelectedNoPanelTab = tab;
                return true;
            }

            if (panel.Control == null)
            {
                if (!InitPanel(panel))
                    return false;
            }

            var form = panel.Control as Form;

            if (form != null)
                form.Show();
            else
                panel.Control.Show();

            isShown = true;
            // Clearing this record makes a later RestoreTab pass null for the no-panel tab.
            _LastSelectedNoPanelTab = null;

            return true;
        }

        /// <summary>
        /// 隐藏和标签关联的面板
        /// </summary>
        /// <param name="tab">标签</param>
        /// <returns></returns>
        private bool HidePanel(Button tab)
        {
            PanelContext panel = null;
            _TabPanels.TryGetValue(tab, out panel);

            // A panel that was never created has nothing to hide.
            if (panel == null || panel.Control == null)
                return false;

            var form = panel.Control as Form;

            if (form != null)
                form.Hide();
            else
                panel.Control.Hide();

            return true;
        }

        /// <summary>
        /// 初始化面板
        /// </summary>
        /// <param name="panel">标签关联的面板</param>
        private bool InitPanel(PanelContext panel)
        {
            if (panel == null || null == panel.Type)
                return false;

            // Needs a public parameterless constructor, which the new() constraint on
            // LinkTabToForm guarantees; the as cast yields null for a type that is not a Control.
            panel.Control = Activator.CreateInstance(panel.Type) as Control;

            if (panel.Control == null)
                return false;

            // 设置面板的尺寸和坐标
            if (panel.Size.HasValue)
            {
                // Size is set before Dock, so under DockStyle.Fill the parent's layout overrides
                // these values.
                panel.Control.Height = panel.Size.Value.Height;
                panel.Control.Width = panel.Size.Value.Width;
            }

            // 面板按需适应父窗口相应变化
            if (panel.Dock != DockStyle.None)
            {
                panel.Control.Dock = panel.Dock;
            }

            // 当没有设置 Location 时面板将根据 Dock 的值自动适应父窗口的尺寸变化
            if (panel.Location.HasValue)
            {
                panel.Control.Location = panel.Location.Value;
            }

            // Panels must be assigned before the first panel is created, because the control is
            // added to it below.
            var form = panel.Control as Form;
            if (form != null)
            {
                // A Form is top-level by default, and adding a top-level control to a
                // ControlCollection throws ArgumentException, so the form is made a child control
                // first.
                form.TopLevel = false;
            }

            // 将面板加入到容器
            Panels.Add(panel.Control);
            return true;
        }
    }
}

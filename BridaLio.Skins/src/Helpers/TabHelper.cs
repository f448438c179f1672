/*
 * Links tab buttons to panels that are created lazily and shows one at a time in a host control
 * collection. Each link records a type with an optional size, location and dock. The first time a
 * tab is selected or its panel requested, InitPanel creates an instance, applies those settings
 * and adds it to Panels. SelectTab shows the new panel, hides the previous one and asks the
 * UpdateTabButton callback to restyle both buttons. Tabs linked to null are styled as selected but
 * leave the current panel in place, which RestoreTab reverts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BridaLio.Skins.Helpers
{
    public class TabHelper
    {
        /// <summary>
        /// Each button can be linked only once; a second link for the same button makes
        /// Dictionary.Add throw. Panel instances are stored in their context once created and
        /// reused after that.
        /// </summary>
        private Dictionary<Button, PanelContext> _TabPanels = new Dictionary<Button, PanelContext>();

        /// <summary>
        /// Must be set before the first panel is created, since InitPanel adds to it directly.
        /// </summary>
        public Control.ControlCollection Panels;

        /// <summary>
        /// Called with true for the button becoming selected and false for the one losing
        /// selection; RestoreTab may pass null when no such tab exists.
        /// </summary>
        public UpdateTabButtonDelegate UpdateTabButton;

        private Button _LastSelectedTab;

        /// <summary>
        /// The tab linked to null that is currently highlighted, or null after a real panel has
        /// been shown.
        /// </summary>
        private Button _LastSelectedNoPanelTab;

        #region ctor.
        public TabHelper()
        {
        }
        #endregion

        #region public T GetPanel<T>(Button tab) where T : class
        /// <summary>
        /// 获取关联界面
        /// </summary>
        /// <typeparam name="T">界面类型</typeparam>
        /// <param name="tab">按钮</param>
        /// <returns>界面</returns>
        public T GetPanel<T>(Button tab) where T : class
        {
            // Going through GetLink creates the panel and adds it to Panels if it does not exist
            // yet, even when its tab was never selected.
            return GetLink(tab) as T;
        }
        #endregion

        #region public T GetControlPanel<T>(Button tab) where T : Control, new()
        /// <summary>
        /// 获取关联界面
        /// </summary>
        /// <typeparam name="T">界面类型</typeparam>
        /// <param name="tab">按钮</param>
        /// <returns>界面</returns>
        public T GetControlPanel<T>(Button tab) where T : Control, new()
        {
            return GetLink(tab) as T;
        }
        #endregion

        #region public T GetFormPanel<T>(Button tab) where T : Form, new()
        /// <summary>
        /// 获取关联界面
        /// </summary>
        /// <typeparam name="T">界面类型</typeparam>
        /// <param name="tab">按钮</param>
        /// <returns>界面</returns>
        public T GetFormPanel<T>(Button tab) where T : Form, new()
        {
            return GetLink(tab) as T;
        }
        #endregion

        #region public void ResizePanel(Size size)
        /// <summary>
        /// 设置所有界面的尺寸
        /// </summary>
        /// <param name="size">控件大小</param>
        public void ResizePanel(Size size)
        {
            // Only panels already created are resized; links whose control is still null get their
            // configured size when they are created later.
            if (!_TabPanels.Any())
            {
                return;
            }

            foreach (var panel in _TabPanels)
            {
                if (panel.Value != null && panel.Value.Control != null)
                {
                    panel.Value.Control.Size = size;
                }
            }
        }
        #endregion
        
        #region public void LinkTabToForm<TForm>(...)
        /// <summary>
        /// 关联按钮至空Panel，单击该按钮保持原界面不动。
        /// </summary>
        /// <param name="tab">按钮</param>
        public void LinkTabToNull(Button tab)
        {
            // 设置按钮对应的界面
            SetLink(tab, new PanelContext
            {
                Type = null,
                Control = null,
                Location = null,
                Size = null
            });
        }

        /// <summary>
        /// 关联按钮至界面
        /// </summary>
        /// <typeparam name="TForm">界面类型</typeparam>
        /// <param name="tab">按钮</param>
        /// <param name="dock">界面停靠方式</param>
        public void LinkTabToForm<TForm>(Button tab, DockStyle dock = DockStyle.None) where TForm : Form, new()
        {
            // The type is only recorded here; no instance is made until the tab is selected or its
            // panel requested.
            LinkTabToForm<TForm>(tab, null, null, dock);
        }

        /// <summary>
        /// 关联按钮至界面
        /// </summary>
        /// <typeparam name="TForm">界面类型</typeparam>
        /// <param name="tab">按钮</param>
        /// <param name="location">界面位置</param>
        /// <param name="dock">界面停靠方式</param>
        public void LinkTabToForm<TForm>(Button tab, Point location, DockStyle dock = DockStyle.None) where TForm : Form, new()
        {
            LinkTabToForm<TForm>(tab, location, null, dock);
        }

        /// <summary>
        /// 关联按钮至界面
        /// </summary>
        /// <typeparam name="TForm">界面类型</typeparam>
        /// <param name="tab">按钮</param>
        /// <param name="size">界面尺寸</param>
        /// <param name="dock">界面停靠方式</param>
        public void LinkTabToForm<TForm>(Button tab, Size size, DockStyle dock = DockStyle.None) where TForm : Form, new()
        {
            LinkTabToForm<TForm>(tab, null, size, dock);
        }

        /// <summary>
        /// 关联按钮至界面
        /// </summary>
        /// <typeparam name="TForm">界面类型</typeparam>
        /// <param name="tab">按钮</param>
        /// <param name="location">界面位置</param>
        /// <param name="size">界面尺寸</param>
        /// <param name="dock">界面停靠方式</param>
        public void LinkTabToForm<TForm>(Button tab, Point? location, Size? size, DockStyle dock = DockStyle.None) where TForm : Form, new()
        {
            // 设置按钮对应的界面
            SetLink(tab, new PanelContext
            {
                Type = typeof(TForm),
                Control = null,
                Location = location,
                Size = size,
                Dock = dock
            });
        }
        #endregion

        #region public bool SelectTab(Button tab)
        /// <summary>
        /// 选择菜单
        /// </summary>
        /// <param name="tab">菜单</param>
        /// <returns>是否操作成功</returns>
        public bool SelectTab(Button tab)
        {
            // Reselecting the current tab does nothing and returns false.
            if (tab == null || tab == _LastSelectedTab)
            {
                return false;
            }

            bool isShown = false;
            // 显示当前页面
            if (!ShowPanel(tab, out isShown))
            {
                // Fails for unlinked buttons or when the panel type cannot be created as a
                // Control, leaving the selection and button styles unchanged.
                return false;
            }

            // Styles are updated even for a null-linked tab, so it looks selected while the
            // previous panel stays visible.
            UpdateTabButton(tab, true);
            if (_LastSelectedTab != null)
            {
                UpdateTabButton(_LastSelectedTab, false);
            }

            // Only a tab whose panel was actually shown replaces the selection and hides the
            // previous panel; e.g. selecting a null-linked tab after tab A leaves A's panel
            // visible and _LastSelectedTab still set to A.
            if (isShown)
            {
                if (_LastSelectedTab != null)
                {
                    HidePanel(_LastSelectedTab);
                }
                _LastSelectedTab = tab;
            }

            return true;
        }
        #endregion

        #region public Button GetSelectedTab()
        /// <summary>
        /// 获取已选中的菜单
        /// </summary>
        /// <returns>菜单</returns>
        public Button GetSelectedTab()
        {
            return _LastSelectedTab;
        }
        #endregion

        #region public T GetSelectedPanel<T>() where T : Control, new()
        /// <summary>
        /// 获取已选中菜单关联的界面
        /// </summary>
        /// <typeparam name="T">界面类型</typeparam>
        /// <returns>界面</returns>
        public T GetSelectedPanel<T>() where T : Control, new()
        {
            // Returns null when nothing is selected or the panel is not of type T.
            return GetPanel<T>(GetSelectedTab());
        }
        #endregion

        #region public void RestoreTab()
        /// <summary>
        /// 重置菜单状态
        /// </summary>
        public void RestoreTab()
        {
            // Undoes the highlight a null-linked tab received in SelectTab and puts it back on the
            // last real tab.
            UpdateTabButton(_LastSelectedNoPanelTab, false);
            UpdateTabButton(_LastSelectedTab, true);
        }
        #endregion

        #region private void SetLink(Button tab, PanelContext panel)
        /// <summary>
        /// 设置菜单关联的界面
        /// </summary>
        /// <param name="tab">菜单</param>
        /// <param name="panel">界面</param>
        private void SetLink(Button tab, PanelContext panel)
        {
            _TabPanels.Add(tab, panel);
        }
        #endregion

        #region private Control GetLink(Button tab)
        /// <summary>
        /// 获取菜单关联的界面
        /// </summary>
        /// <param name="tab">菜单</param>
        /// <returns>界面控件</returns>
        private Control GetLink(Button tab)
        {
            if (tab == null)
            {
                return null;
            }

            PanelContext panel = null;
            // TryGetValue leaves panel null for an unlinked button, and that is handled like a
            // null link.
            _TabPanels.TryGetValue(tab, out panel);
            if (panel == null || panel.Type == null)
            {
                return null;
            }
            if (panel.Control == null)
            {
                InitPanel(panel);
            }

            return panel.Control;
        }
        #endregion

        #region private bool ShowPanel(Button tab)
        /// <summary>
        /// 显示界面
        /// </summary>
        /// <param name="tab">菜单按钮</param>
        /// <returns>是否操作成功</returns>
        private bool ShowPanel(Button tab, out bool isShown)
        {
            isShown = false;
            PanelContext panel = null;
            _TabPanels.TryGetValue(tab, out panel);
            if (panel == null)
            {
                return false;
            }

            // A null-linked tab is remembered for RestoreTab and counts as success without showing
            // anything.
            if (panel.Type == null)
            {
                _LastSelectedNoPanelTab = tab;
                return true;
            }

            if (panel.Control == null)
            {
                if (!InitPanel(panel))
                {
                    return false;
                }
            }

            if (panel.Control is Form)
            {
                (panel.Control as Form).Show();
            }
            else
            {
                panel.Control.Show();
            }

            isShown = true;
            // Showing a real panel clears the remembered null-linked tab.
            _LastSelectedNoPanelTab = null;
            return true;
        }
        #endregion

        #region private bool HidePanel(Button tab)
        /// <summary>
        /// 隐藏界面
        /// </summary>
        /// <param name="tab">菜单按钮</param>
        /// <returns>是否操作成功</returns>
        private bool HidePanel(Button tab)
        {
            PanelContext panel = null;
            _TabPanels.TryGetValue(tab, out panel);
            // Panels that were never created have nothing to hide.
            if (panel == null || panel.Control == null)
            {
                return false;
            }

            if (panel.Control is Form)
            {
                (panel.Control as Form).Hide();
            }
            else
            {
                panel.Control.Hide();
            }
            return true;
        }
        #endregion

        #region private bool InitPanel(PanelContext panel)
        /// <summary>
        /// 初始化界面
        /// </summary>
        /// <param name="panel">界面信息</param>
        /// <returns>是否操作成功</returns>
        private bool InitPanel(PanelContext panel)
        {
            if (panel == null || panel.Type == null)
            {
                return false;
            }

            // Fails when the created instance is not a Control; the constraint on LinkTabToForm
            // makes it a Form.
            panel.Control = Activator.CreateInstance(panel.Type) as Control;
            if (panel.Control == null)
            {
                return false;
            }

            // Size is applied before Dock and Location, so a dock style other than None can then
            // override the explicit size during WinForms layout.
            if (panel.Size != null)
            {
                panel.Control.Height = panel.Size.Value.Height;
                panel.Control.Width = panel.Size.Value.Width;
            }
            if (panel.Dock != DockStyle.None)
            {
                panel.Control.Dock = panel.Dock;
            }
            if (panel.Location != null)
            {
                panel.Control.Location = panel.Location.Value;
            }
            // A Form must stop being top-level before WinForms lets it be added to another
            // control's collection.
            if (panel.Control is Form)
            {
                (panel.Control as Form).TopLevel = false;
            }

            // The control joins the host collection here, the only place in this class where
            // panels are added.
            Panels.Add(panel.Control);
            return true;
        }
        #endregion
    }
}
